using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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

	/// <summary>
	/// Past any level's intro, the start button tapped and the timer running.
	/// </summary>
	public static List<string> Begin(int level, params string[] commands)
	{
		return Host.Play(level, new string[] { "wait 10", "tap LSB", "wait 3.1" }.Concat(commands).ToArray());
	}

	public static T Get<T>(string name) where T : Component
	{
		return Host.Obj(name).GetComponent<T>();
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
