// Plain stand-in for Unity 4's scene objects: GameObject, its components and MonoBehaviour.
// Only the members that the game's scripts and the host call; no renderer, no real physics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Takes effect at the end of the frame, as in Unity.
		/// </summary>
		public static void Destroy(Object obj)
		{
			PlayerLoop.destroyed.Add((GameObject)obj);
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";

		public bool activeSelf = true;

		public readonly List<Component> components = new List<Component>();

		public readonly Transform transform;

		/// <summary>
		/// A new object joins the loaded scene.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
		}

		public Animation animation
		{
			get { return this.GetComponent<Animation>(); }
		}

		public Rigidbody rigidbody
		{
			get { return this.GetComponent<Rigidbody>(); }
		}

		/// <summary>
		/// Switching an object off stops the coroutines of the behaviours on it and below it.
		/// </summary>
		public void SetActive(bool value)
		{
			this.activeSelf = value;
			PlayerLoop.coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)this.AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)this.GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return this.components.Find(type.IsInstanceOfType);
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			PlayerLoop.Message(new GameObject[] { this }, methodName, value, options);
		}

		/// <summary>
		/// Sends to this object and every parent above it.
		/// </summary>
		public void SendMessageUpwards(string methodName, object value = null)
		{
			List<GameObject> targets = new List<GameObject>();
			for (Transform t = this.transform; t != null; t = t.parent)
			{
				targets.Add(t.gameObject);
			}
			PlayerLoop.Message(targets, methodName, value, SendMessageOptions.RequireReceiver);
		}

		public static GameObject FindWithTag(string tag)
		{
			return PlayerLoop.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get { return this.gameObject.name; }
			set { this.gameObject.name = value; }
		}

		public string tag
		{
			get { return this.gameObject.tag; }
		}

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public Animation animation
		{
			get { return this.gameObject.animation; }
		}

		public T GetComponent<T>() where T : Component
		{
			return this.gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// A child keeps its offset from its parent, so it rides along; rotation stays its own.
	/// </summary>
	public class Transform : Component
	{
		public Quaternion rotation;

		public Vector3 localPosition;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		private Transform parentTransform;

		public Vector3 position
		{
			get { return this.parentTransform == null ? this.localPosition : this.parentTransform.position + this.localPosition; }
			set { this.localPosition = this.parentTransform == null ? value : value - this.parentTransform.position; }
		}

		public Transform parent
		{
			get { return this.parentTransform; }
			set
			{
				Vector3 keep = this.position;
				this.parentTransform = value;
				this.position = keep;
			}
		}

		public Vector3 forward
		{
			get
			{
				double yaw = this.rotation.eulerAngles.y * Math.PI / 180.0;
				return new Vector3((float)Math.Sin(yaw), 0f, (float)Math.Cos(yaw));
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			this.rotation.eulerAngles = this.rotation.eulerAngles + new Vector3(xAngle, yAngle, zAngle);
		}

		/// <summary>
		/// Turns about y to face the target.
		/// </summary>
		public void LookAt(Transform target)
		{
			Vector3 to = target.position - this.position;
			this.rotation.eulerAngles = new Vector3(0f, (float)(Math.Atan2(to.x, to.z) * 180.0 / Math.PI), 0f);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		/// <summary>
		/// Runs the named coroutine up to its first yield.
		/// </summary>
		public void StartCoroutine(string methodName, object value = null)
		{
			System.Reflection.MethodInfo method = PlayerLoop.Find(this.GetType(), methodName);
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
			PlayerLoop.Step(new Coroutine(this, (System.Collections.IEnumerator)method.Invoke(this, args)));
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
