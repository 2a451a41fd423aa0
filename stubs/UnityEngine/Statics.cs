// Plain stand-in for Unity 4's static services: time, input that the host feeds, the application,
// the log, saved ints, a raycast and the screen; and the Java bridge, whose calls are printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape
	}

	public enum RuntimePlatform
	{
		WindowsEditor,
		Android
	}

	public static class Time
	{
		public static float deltaTime;

		public static float timeScale = 1f;
	}

	/// <summary>
	/// The host sets what is pressed for a frame, and the axes that are held.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;

		public static bool mouseButtonDown;

		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Input.mouseButtonDown;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Input.keysDown.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return Input.keysUp.Contains(key);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			Input.axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public static class Application
	{
		public static RuntimePlatform platform;

		public static int loadedLevel;

		/// <summary>
		/// The scene changes after the current frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			PlayerLoop.levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static Action<string> output = Console.WriteLine;

		public static void Log(object message)
		{
			Debug.output(message == null ? "Null" : message.ToString());
		}

		public static void LogError(object message)
		{
			Debug.output("Error: " + message);
		}
	}

	/// <summary>
	/// Saved ints, kept in a plain file in the working folder when the host saves.
	/// </summary>
	public static class PlayerPrefs
	{
		private const string file = "PlayerPrefs.txt";

		public static readonly Dictionary<string, int> ints = File.Exists(PlayerPrefs.file) ? File.ReadAllLines(PlayerPrefs.file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			PlayerPrefs.ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.ints[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(PlayerPrefs.file, PlayerPrefs.ints.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Physics
	{
		/// <summary>
		/// Hits the nearest active, enabled collider whose unit square holds the ray's x and y.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject o in PlayerLoop.objects.Where(o => o.activeInHierarchy))
			{
				Collider c = o.GetComponent<Collider>();
				Vector3 p = o.transform.position;
				if (c != null && c.enabled && Math.Abs(p.x - ray.origin.x) <= 0.5f && Math.Abs(p.y - ray.origin.y) <= 0.5f && (hitInfo.collider == null || p.z < hitInfo.collider.transform.position.z))
				{
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Screen
	{
		public static int width = 800;

		public static int height = 480;
	}

	/// <summary>
	/// A Java object of a device's plug-in: it can't run here, so each call is printed.
	/// </summary>
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			Debug.Log("Java " + this.className + "." + methodName + "()");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Debug.Log("Java " + this.className + "." + methodName + "()");
			return (T)(object)new AndroidJavaObject(this.className);
		}
	}
}
