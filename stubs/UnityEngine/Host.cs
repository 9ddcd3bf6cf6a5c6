// The stand-in's own frame loop, in place of the Unity engine that hosts the scripts; its public
// members are the host's: run a frame, empty the scene, hold keys, click buttons, read labels, count objects, make prefabs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly HashSet<string> held = new HashSet<string>();
		internal static string clicked;
		static readonly Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float>();
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

		/// <summary>The texts of the labels shown in the last frame.</summary>
		public static readonly List<string> Labels = new List<string>();

		/// <summary>Empties the scene and sets time, keys, stored prefs and levels back to their start.</summary>
		public static void Clear()
		{
			scene.Clear();
			held.Clear();
			doomed.Clear();
			touching.Clear();
			Labels.Clear();
			PlayerPrefs.ints.Clear();
			clicked = null;
			Time.time = 0;
			Time.deltaTime = 0;
			Random.source = new System.Random(0);
			Application.levelToLoad = null;
			Application.loadedLevel = 0;
		}

		public static void Hold(string key) { held.Add(key); }

		public static void Release(string key) { held.Remove(key); }

		/// <summary>The button of that text is pressed in the next frame.</summary>
		public static void Click(string text) { clicked = text; }

		/// <summary>How many live objects of the scene bear that name.</summary>
		public static int Count(string name) { return scene.Count(o => o.name == name); }

		/// <summary>An object kept out of the scene, only to be copied by Instantiate.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		/// <summary>Runs one frame of dt seconds.</summary>
		public static void Frame(float dt)
		{
			Time.time += dt;
			Time.deltaTime = dt;
			List<GameObject> live = scene.ToList();
			foreach (Behaviour b in Behaviours(live))
				if (b.enabled && !b.started) {
					b.started = true;
					Send(b, "Start", null);
				}
			// Velocity is applied once per frame of dt with no gravity or drag. Unity instead
			// integrates bodies at its fixed step and applies gravity by default.
			foreach (GameObject o in live)
				if (o.rigidbody != null)
					o.transform.position = o.transform.position + o.rigidbody.velocity * dt;
			Physics(live);
			foreach (Behaviour b in Behaviours(live))
				if (b.enabled)
					Send(b, "Update", null);
			Labels.Clear();
			// OnGUI is called once per frame here, whereas Unity calls it several times per frame,
			// once per GUI event.
			foreach (Behaviour b in Behaviours(live))
				if (b.enabled)
					Send(b, "OnGUI", null);
			clicked = null;
			foreach (GameObject o in doomed.Where(d => d.Value <= Time.time).Select(d => d.Key).ToList())
				Remove(o);
			if (Application.levelToLoad != null) {
				Application.loadedLevel = Application.levelToLoad.Value;
				Application.levelToLoad = null;
				foreach (GameObject o in scene.Where(o => !o.kept).ToList())
					Remove(o);
			}
		}

		static IEnumerable<Behaviour> Behaviours(List<GameObject> objects)
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());
		}

		/// <summary>
		/// Any two enabled colliders whose spheres overlap get trigger messages, with no Rigidbody
		/// or trigger flag needed. Unity sends trigger messages only when those are present.
		/// </summary>
		static void Physics(List<GameObject> live)
		{
			List<Collider> colliders = live.Select(o => o.collider).Where(c => c != null && c.enabled).ToList();
			HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if ((a.transform.position - b.transform.position).magnitude < a.radius + b.radius)
						now.Add((a.gameObject, b.gameObject));
				}
			foreach ((GameObject a, GameObject b) in now) {
				if (!touching.Contains((a, b)))
					Touch(a, b, "OnTriggerEnter");
				Touch(a, b, "OnTriggerStay");
			}
			foreach ((GameObject a, GameObject b) in touching)
				if (!now.Contains((a, b)) && !a.destroyed && !b.destroyed)
					Touch(a, b, "OnTriggerExit");
			touching = now;
		}

		static void Touch(GameObject a, GameObject b, string message)
		{
			foreach (MonoBehaviour m in a.components.OfType<MonoBehaviour>().ToList())
				Send(m, message, b.collider);
			foreach (MonoBehaviour m in b.components.OfType<MonoBehaviour>().ToList())
				Send(m, message, a.collider);
		}

		/// <summary>Calls the message method of that name at any access level; false where there is none.</summary>
		internal static bool Send(Component target, string message, object argument)
		{
			MethodInfo method;
			var key = (target.GetType(), message, argument == null);
			if (!methods.TryGetValue(key, out method))
				methods[key] = method = key.Item1.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == (argument == null ? 0 : 1));
			if (method == null)
				return false;
			try {
				method.Invoke(target, argument == null ? null : new[] { argument });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}

		/// <summary>
		/// Only the object itself is copied, not the objects parented to it. Unity's Instantiate
		/// copies the whole hierarchy.
		/// </summary>
		internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.components.Clear();
			MethodInfo clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (Component c in original.components) {
				Component d = (Component)clone.Invoke(c, null);
				d.gameObject = copy;
				copy.components.Add(d);
			}
			foreach (Component d in copy.components)
				for (Type t = d.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue(d);
						if (value == original)
							f.SetValue(d, copy);
						else if (value is Component c && c.gameObject == original)
							f.SetValue(d, copy.components[original.components.IndexOf(c)]);
					}
			copy.transform.parent = null;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Behaviour b in copy.components.OfType<Behaviour>())
				b.started = false;
			foreach (Component d in copy.components.ToList())
				Send(d, "Awake", null);
			return copy;
		}

		internal static void Destroy(GameObject obj, float t)
		{
			float when = Time.time + t;
			float earlier;
			if (!doomed.TryGetValue(obj, out earlier) || when < earlier)
				doomed[obj] = when;
		}

		static void Remove(GameObject obj)
		{
			obj.destroyed = true;
			scene.Remove(obj);
			doomed.Remove(obj);
		}
	}
}
