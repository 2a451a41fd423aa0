// Plain stand-in for the Unity 4 components and assets that the game's scripts use: state only,
// no rendering, sound or physics. An animation or an audio source prints what it plays.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>
		/// The active camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				GameObject found = GameObject.FindWithTag("MainCamera");
				return found == null ? null : found.GetComponent<Camera>();
			}
		}

		/// <summary>
		/// The ray goes straight into the scene from the screen point, which is a point of the world.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = position };
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class CharacterController : Collider
	{
	}

	public class ControllerColliderHit
	{
		public Collider collider;
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;

		public bool isKinematic;
	}

	public class AnimationState
	{
		public float length;
	}

	public class Animation : Behaviour
	{
		/// <summary>
		/// Clip lengths in seconds, by name.
		/// </summary>
		public readonly Dictionary<string, float> clips = new Dictionary<string, float>();

		public AnimationState this[string name]
		{
			get { return new AnimationState { length = this.clips[name] }; }
		}

		public void Play()
		{
			Debug.Log(this.name + " plays its animation");
		}

		public void Play(string animation)
		{
			Debug.Log(this.name + " plays " + animation);
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			Debug.Log(this.name + " plays its audio");
			this.isPlaying = true;
		}
	}

	public class AudioListener : Behaviour
	{
	}

	public class Renderer : Component
	{
		public Material[] materials;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color;

		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public static Color white
		{
			get { return new Color { r = 1f, g = 1f, b = 1f, a = 1f }; }
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public float magnitude
		{
			get { return (float)System.Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z); }
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 to = target - current;
			float distance = to.magnitude;
			return distance <= maxDistanceDelta || distance == 0f ? target : current + to * (maxDistanceDelta / distance);
		}

		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", this.x, this.y, this.z);
		}
	}

	/// <summary>
	/// Kept as Euler angles in degrees.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}
}
