// The build's scenes, built in code: the plainest objects, tags and components that the scripts
// look up. 0 and 1 the menu, 2 the machine selection, 3-17 the levels.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// A public field that no line below sets is linked to the scene object of its own name, or of
	// the name given here.
	private static readonly Dictionary<string, string> aliases = new Dictionary<string, string>
	{
		{ "cam", "MainCamera" },
		{ "hcamera", "MainCamera" },
	};

	private static int placed;

	public static void Build(int level)
	{
		Scenes.placed = 0;
		if (level < 2)
		{
			Scenes.Menu();
		}
		else if (level == 2)
		{
			Scenes.Selection();
		}
		Scenes.Link();
	}

	private static void Menu()
	{
		Scenes.Add("MainCamera", typeof(Camera), typeof(mainmenu)).tag = "MainCamera";
		foreach (string button in new string[] { "play", "moreapps", "feedback", "exit" })
		{
			Scenes.Add(button, typeof(BoxCollider));
		}
	}

	private static void Selection()
	{
		Scenes.Add("MainCamera", typeof(Camera), typeof(excavatorselectionscript)).tag = "MainCamera";
		Scenes.Add("yellow", typeof(rotationexcavator));
		Scenes.Add("red", typeof(rotationexcavator));
		foreach (string button in new string[] { "left", "right", "select" })
		{
			Scenes.Add(button, typeof(BoxCollider));
		}
		foreach (string name in new string[] { "textLocked", "prizeObj", "three", "four" })
		{
			Scenes.Add(name);
		}
		Scenes.Add("prices", typeof(TextMesh));
		Scenes.Add("totalSCore", typeof(TextMesh));
	}

	/// <summary>
	/// Each object gets a place of its own, so that a tap on it meets its own collider.
	/// </summary>
	private static GameObject Add(string name, params Type[] components)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(2f * Scenes.placed++, 0f, 0f);
		foreach (Type type in components)
		{
			o.AddComponent(type);
		}
		return o;
	}

	private static void Link()
	{
		foreach (Component c in PlayerLoop.objects.SelectMany(o => o.components).ToList())
		{
			foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(c) == null))
			{
				string name;
				GameObject found = PlayerLoop.objects.FirstOrDefault(o => o.name == (Scenes.aliases.TryGetValue(field.Name, out name) ? name : field.Name));
				if (found != null && field.FieldType == typeof(GameObject))
				{
					field.SetValue(c, found);
				}
				else if (found != null && typeof(Component).IsAssignableFrom(field.FieldType))
				{
					field.SetValue(c, found.GetComponent(field.FieldType));
				}
			}
		}
	}
}
