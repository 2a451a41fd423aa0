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
		{ "target", "player" },
		{ "moveControl", "controls" },
		{ "gamecontrol", "controls" },
		{ "gamecontrols", "controls" },
		{ "dog", "police" },
	};

	// Behaviours that a script switches on.
	private static readonly Type[] offAtStart = { typeof(TimeController), typeof(LevelStart), typeof(LevelStart2), typeof(CharterScript1), typeof(CharterScript), typeof(CarController), typeof(Detection2), typeof(Rotation) };

	private static int placed;

	public static void Build(int level)
	{
		// Reset so that every scene's positions start again at x = 0.
		Scenes.placed = 0;
		// Both 0 and 1 build the menu.
		if (level < 2)
		{
			Scenes.Menu();
		}
		else if (level == 2)
		{
			Scenes.Selection();
		}
		else
		{
			Scenes.Level(level);
		}
		// Runs last, since a field can only be linked to an object already added, including
		// components added outside Add, like VehicleController.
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
	/// What every level holds, then one of four layouts in turn: the chase at 3, 7, 11, 15, the van
	/// chase at 4, 8, 12, 16, the pizza boy at 5, 9, 13, 17 and the excavator at 6, 10, 14.
	/// </summary>
	private static void Level(int level)
	{
		GameObject cam = Scenes.Add("MainCamera", typeof(Camera), typeof(AudioListener), typeof(TimeController), typeof(LevelStart), typeof(LevelStart2), typeof(GameDialogs), typeof(targetflow));
		cam.tag = "MainCamera";
		Scenes.Add("buttonPaused", typeof(BoxCollider)).tag = "pause";
		// Starts off, so the pause button can't be tapped before the level has begun.
		Scenes.Obj("buttonPaused").GetComponent<Collider>().enabled = false;
		Scenes.Many(false, "MD", "Loading", "controls", "failedDialog", "successDialog", "timesUpDialog", "pausedDialog", "carControls", "ArrowTruck");
		// As a child of MD, LSB leaves the hierarchy whenever MD is hidden.
		Scenes.Add("LSB", typeof(BoxCollider)).transform.parent = Scenes.Obj("MD").transform;
		Scenes.Add("timeTM", typeof(TextMesh));
		Scenes.Add("tmCash", typeof(TextMesh));
		Scenes.Many(true, "Target", "backpart", "greenLiteFirst", "lionArrow", "parkingRef2");
		GameObject player = Scenes.Add("player", typeof(CharacterController), typeof(Animation), typeof(CollisionDetection));
		Scenes.Add("lion", typeof(Animation));
		Scenes.Add("parking2", typeof(BoxCollider)).SetActive(false);
		foreach (string tag in new string[] { "bomb", "enemy", "destination", "fail" })
		{
			Scenes.Add(tag, typeof(BoxCollider)).tag = tag;
		}
		Scenes.Obj("enemy").AddComponent<Animation>();
		Scenes.Obj("enemy").AddComponent<CharterScript1>();
		GameObject vehicle = Scenes.Add("Player", typeof(BoxCollider), typeof(CarController), typeof(Detection2), typeof(Rotation));
		vehicle.tag = "Player";
		targetflow flow = cam.GetComponent<targetflow>();
		flow.tar = player.transform;
		// For example, level 9 gives 6 % 4 = 2, the pizza boy, and level 14 gives 11 % 4 = 3, the
		// excavator.
		switch ((level - 3) % 4)
		{
			case 0:
				Scenes.Add("intro", typeof(enemyruning), typeof(MainEffect));
				Scenes.Add("door", typeof(Animation)).tag = "door";
				Scenes.Add("gangster", typeof(Animation), typeof(CharterScript1));
				Scenes.Add("police", typeof(Animation), typeof(CharterScript1));
				Scenes.Mute("door", "gangster", "police");
				break;
			case 1:
				Scenes.Add("intro", typeof(enemyrunning2));
				Scenes.Add("van", typeof(CharterScript));
				Scenes.Add("gangster", typeof(Animation), typeof(CharterScript1)).transform.parent = Scenes.Obj("van").transform;
				Scenes.Add("vandoor", typeof(Animation)).tag = "vandoor";
				Scenes.Mute("gangster", "vandoor");
				Scenes.Add("s", typeof(AudioSource), typeof(s));
				// shift is checked to read these same eleven materials.
				Scenes.Add("t", typeof(Renderer)).GetComponent<Renderer>().materials = Enumerable.Range(0, 11).Select(i => new Material()).ToArray();
				Scenes.Add("shift", typeof(shift));
				Scenes.Add("asdasdasd", typeof(BoxCollider), typeof(asdasdasd));
				Scenes.Add("water");
				Scenes.Add("waterfall").SetActive(false);
				break;
			case 2:
				Scenes.Add("intro", typeof(bombtime));
				Scenes.Add("pizzaboy", typeof(pizaboywalk));
				Scenes.Add("delivery", typeof(pizzaboy1));
				Scenes.Add("pizzaboyBox");
				Scenes.Add("pizza").SetActive(false);
				Scenes.Add("animationBaba", typeof(Animation));
				// In this layout the camera follows the vehicle through both targets.
				flow.tar = vehicle.transform;
				flow.tar2 = vehicle.transform;
				break;
			default:
				Scenes.Add("intro", typeof(bombtime));
				GameObject crane = Scenes.Add("mycrane", typeof(Rigidbody), typeof(CarController), typeof(Detection2), typeof(Rotation));
				crane.rigidbody.isKinematic = true;
				Scenes.Add("roof", typeof(Rigidbody)).transform.parent = crane.transform;
				Scenes.Obj("roof").rigidbody.useGravity = false;
				Scenes.Add("fixCrane", typeof(BoxCollider));
				Scenes.Add("fixAnim", typeof(Animation));
				Scenes.Add("diggerIcon", typeof(BoxCollider));
				Scenes.Many(true, "wallCrane", "wallCrane2");
				flow.tar2 = crane.transform;
				Sprite forward = new Sprite { name = "joyForward" };
				Sprite reverse = new Sprite { name = "joyReverse" };
				foreach (string name in new string[] { "excavator1", "excavator2" })
				{
					GameObject machine = Scenes.Add(name, typeof(Animation), typeof(excavatormovement), typeof(CarController), typeof(Rotation));
					machine.animation.clips["Take 001"] = 5f;
					machine.GetComponent<excavatormovement>().joyForward = forward;
					machine.GetComponent<excavatormovement>().joyReverse = reverse;
				}
				// Added only after both excavators exist, so exc holds both.
				cam.AddComponent<VehicleController>().exc = new GameObject[] { Scenes.Obj("excavator1"), Scenes.Obj("excavator2") };
				GameObject dumper = Scenes.Add("dumper", typeof(Rigidbody), typeof(CarController), typeof(Rotation));
				dumper.rigidbody.isKinematic = true;
				flow.changeTar = dumper.transform;
				Scenes.Add("tyre1", typeof(tyrerotate)).transform.parent = dumper.transform;
				Scenes.Add("tyre2", typeof(tyrerotate)).transform.parent = dumper.transform;
				Scenes.Add("joystick", typeof(BoxCollider), typeof(SpriteRenderer));
				Scenes.Many(true, "excavatorbody", "sandpar");
				Scenes.Many(false, "dumperArrow", "excavatorinsand", "sandindumper", "fillAgainTextMesh");
				// The brake button's wiring sends ApplyBreaks up to VehicleController.
				Scenes.Add("brake").transform.parent = cam.transform;
				break;
		}
	}

	private static GameObject Obj(string name)
	{
		// First throws when no object has the name, so it is called only for names already added;
		// with duplicates, the earliest wins.
		return PlayerLoop.objects.First(o => o.name == name);
	}

	private static void Many(bool active, params string[] names)
	{
		foreach (string name in names)
		{
			Scenes.Add(name).SetActive(active);
		}
	}

	private static void Mute(params string[] names)
	{
		foreach (string name in names)
		{
			Scenes.Obj(name).animation.enabled = false;
		}
	}

	/// <summary>
	/// Each object gets a place of its own, so that a tap on it meets its own collider.
	/// </summary>
	private static GameObject Add(string name, params Type[] components)
	{
		GameObject o = new GameObject(name);
		// Post-increment: the first object sits at x = 0, the third at x = 4.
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
			// Exact type match, so a subclass of a listed type stays on. This runs before linking,
			// on the snapshot of every component.
			if (Scenes.offAtStart.Contains(c.GetType()))
			{
				((Behaviour)c).enabled = false;
			}
			// Only public instance fields still null are linked. A field set in Level, such as
			// flow.tar, keeps its value, and a value-type field never matches.
			foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(c) == null))
			{
				string name;
				// An alias wins over the field's own name. The first object of that name in scene
				// order is taken, inactive ones included.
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
