using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the example at a build index, as a new process would, and types commands into it.
/// </summary>
public static class Host
{
	public static List<string> Play(int level, params string[] commands)
	{
		List<string> log = new List<string>();
		Debug.output = log.Add;
		Time.timeScale = 1f;
		Input.axes.Clear();
		Program.Start(level);
		foreach (string command in commands)
		{
			Program.Do(command);
		}
		return log;
	}

	public static GameObject Obj(string name)
	{
		return PlayerLoop.objects.First(o => o.name == name);
	}

	public static string Text(string name)
	{
		return Host.Obj(name).GetComponent<TextMesh>().text;
	}
}
