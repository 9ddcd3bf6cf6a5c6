// Stand-in for the Unity engine's objects and components: just what the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// The original must be a GameObject. Passing a component throws an invalid cast, whereas
		/// Unity clones that component's object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Host.Copy((GameObject)original, position, rotation);
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		/// <summary>
		/// Called with a component, this stub throws an invalid cast, whereas Unity removes just
		/// that component.
		/// </summary>
		public static void Destroy(Object obj, float t) { Host.Destroy((GameObject)obj, t); }

		/// <summary>
		/// A component argument throws an invalid cast here, whereas Unity keeps the component's
		/// object across loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, destroyed;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			if (inScene)
				Host.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public static GameObject Find(string name)
		{
			return Host.scene.Find(o => !o.destroyed && o.name == name);
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Host.Send(component, "Awake", null);
			return component;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
				received |= Host.Send(component, methodName, null);
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException(name, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour { }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	/// <summary>A sphere around its object's position.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		/// <summary>The stand-in's own: the sphere's radius.</summary>
		public float radius = 0.5f;
	}

	public class Rigidbody : Component
	{
		/// <summary>The engine's fixed step, with a mass of 1.</summary>
		const float Step = 0.02f;

		public Vector3 velocity;

		public void AddForce(Vector3 force) { velocity = velocity + force * Step; }

		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }

		public void AddRelativeForce(Vector3 force) { AddForce(transform.rotation * force); }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Transform parent;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : parent.rotation.Inverse() * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : parent.rotation.Inverse() * value; }
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }

		/// <summary>Turns by Euler degrees about the object's own axes.</summary>
		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }

		/// <summary>Turns +z toward the target.</summary>
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d.magnitude < 1e-5f)
				return;
			double degrees = 180 / Math.PI;
			rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * degrees), (float)(Math.Atan2(d.x, d.z) * degrees), 0);
		}
	}
}
