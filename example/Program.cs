// The host's part, which the Unity player plays on a device: loads a build index, runs frames and
// passes typed commands on, one a line; prints what the engine and the scripts log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// Like the console's Collapse: a line already printed for this command is not printed again.
		HashSet<string> said = new HashSet<string>();
		// Set before Start, so the first frame's log also goes through the collapse.
		Debug.output = m =>
		{
			if (said.Add(m))
			{
				Console.WriteLine(m);
			}
		};
		Program.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Cleared per command, so a line a later command logs again is printed again.
			said.Clear();
			try
			{
				Program.Do(line);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			// Runs after failing commands too, since the catch comes first.
			PlayerPrefs.Save();
		}
	}

	public static void Start(int level)
	{
		Application.platform = RuntimePlatform.Android;
		PlayerLoop.scenes = Scenes.Build;
		Application.LoadLevel(level);
		PlayerLoop.Frame();
	}

	public static void Do(string line)
	{
		// At most three words, so the third keeps any further spaces, e.g. "send a b c" gives
		// "send", "a" and "b c". A word the command needs but does not get throws, and Main prints
		// the error.
		string[] word = line.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		switch (word.Length == 0 ? "" : word[0])
		{
			case "tap":
				Input.mousePosition = Program.Find(word[1]).transform.position;
				// The button is down for exactly one frame.
				Input.mouseButtonDown = true;
				PlayerLoop.Frame();
				Input.mouseButtonDown = false;
				break;
			case "key":
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), word[1]);
				Input.keysDown.Add(key);
				PlayerLoop.Frame();
				Input.keysDown.Clear();
				Input.keysUp.Add(key);
				PlayerLoop.Frame();
				Input.keysUp.Clear();
				break;
			case "wait":
				// Runs whole steps until t reaches SECONDS, so the time run is rounded up to a
				// multiple of step, and "wait 0" runs no frame.
				for (double t = 0.0; t < double.Parse(word[1], CultureInfo.InvariantCulture); t += PlayerLoop.step)
				{
					PlayerLoop.Frame();
				}
				break;
			case "touch":
				Program.Touch(Program.Find(word[1]), Program.Find(word[2]));
				PlayerLoop.Frame();
				break;
			case "axis":
				// No frame runs here; the value stays until set again.
				Input.axes[word[1]] = float.Parse(word[2], CultureInfo.InvariantCulture);
				break;
			case "send":
				Program.Find(word[1]).SendMessageUpwards(word[2]);
				PlayerLoop.Frame();
				break;
			case "show":
				Program.Show();
				break;
			default:
				Console.WriteLine("commands: tap NAME, key Escape, wait SECONDS, touch NAME OTHER, axis Horizontal VALUE, send NAME MESSAGE, show");
				break;
		}
	}

	private static GameObject Find(string name)
	{
		// The sort is stable and puts active objects first, so an active object wins over an
		// inactive one of the same name; otherwise scene order decides.
		GameObject found = PlayerLoop.objects.OrderBy(o => !o.activeInHierarchy).FirstOrDefault(o => o.name == name);
		if (found == null)
		{
			throw new ArgumentException("no " + name + " in this scene");
		}
		return found;
	}

	/// <summary>
	/// What physics reports when a's controller hits b, or a's collider enters b's trigger.
	/// </summary>
	private static void Touch(GameObject a, GameObject b)
	{
		Collider other = b.GetComponent<Collider>();
		if (!a.activeInHierarchy || !b.activeInHierarchy || other == null || !other.enabled)
		{
			Console.WriteLine(a.name + " can't meet " + b.name);
		}
		else if (a.GetComponent<CharacterController>() != null)
		{
			a.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = other }, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			a.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
		}
	}

	private static void Show()
	{
		Console.WriteLine("level " + Application.loadedLevel + ", timeScale " + Time.timeScale);
		foreach (GameObject o in PlayerLoop.objects.Where(o => o.activeInHierarchy))
		{
			TextMesh text = o.GetComponent<TextMesh>();
			IEnumerable<string> on = o.components.OfType<Behaviour>().Where(b => b.enabled).Select(b => b.GetType().Name);
			Console.WriteLine("  " + o.name + " " + o.transform.position + (text == null ? "" : " \"" + text.text + "\"") + " " + string.Join(" ", on));
		}
		Console.WriteLine("saved: " + string.Join(" ", PlayerPrefs.ints.Select(p => p.Key + "=" + p.Value)));
	}
}
