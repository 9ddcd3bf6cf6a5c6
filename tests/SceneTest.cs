using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds objects as a scene holds them and plays frames of 1/60 s on the stand-in host.</summary>
public abstract class SceneTest
{
	protected SceneTest() { Host.Clear(); }

	/// <summary>A scene object at (x, 0, z) with a collider of that radius and the given scripts.</summary>
	protected static GameObject Make(string name, float x, float z, float radius, params Type[] scripts)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, 0, z);
		o.AddComponent<Collider>().radius = radius;
		foreach (Type t in scripts)
			o.AddComponent(t);
		return o;
	}

	/// <summary>A prefab carrying a collider and the given scripts.</summary>
	protected static GameObject Prefab(string name, params Type[] scripts)
	{
		GameObject o = Host.Prefab(name);
		o.AddComponent<Collider>();
		foreach (Type t in scripts)
			o.AddComponent(t);
		return o;
	}

	/// <summary>The ship, named Player, with its Player and WeaponDamage.</summary>
	protected static GameObject Ship(float x = 0, float z = 0)
	{
		return Make("Player", x, z, 0.5f, typeof(Player), typeof(WeaponDamage));
	}

	protected static GameObject ScoreController()
	{
		return Make("ScoreController", 100, 100, 0.5f, typeof(Stats), typeof(ScoreWriter));
	}

	/// <summary>A Trigger at (0, 0, z), away from the ship unless it is taken there.</summary>
	protected static GameObject Enabler(float z = 50)
	{
		return Make("Enabler", 0, z, 0.5f, typeof(Trigger));
	}

	/// <summary>Plays a frame, then takes the ship through the trigger in the next, as flying through it would.</summary>
	protected static void Enter(GameObject trigger)
	{
		Transform ship = GameObject.Find("Player").transform;
		Vector3 at = ship.position;
		Run(1 / 60.0);
		ship.position = trigger.transform.position;
		Run(1 / 60.0);
		ship.position = at;
	}

	/// <summary>
	/// An object named Enemy with a rigidbody and the scripts, their empty GameObject fields set as
	/// a scene would: player the ship, Enabler the given trigger, pos fields the object itself, and
	/// every other one a prefab named after the field.
	/// </summary>
	protected static GameObject Foe(float x, float z, GameObject enabler, params Type[] scripts)
	{
		GameObject o = Make("Enemy", x, z, 0.5f, scripts);
		o.AddComponent<Rigidbody>();
		foreach (Type t in scripts)
			foreach (FieldInfo f in t.GetFields())
				if (f.FieldType == typeof(GameObject) && f.GetValue(o.GetComponent(t)) == null)
					f.SetValue(o.GetComponent(t), f.Name == "player" ? GameObject.Find("Player") : f.Name == "Enabler" ? enabler : f.Name.StartsWith("pos") ? o : Host.Prefab(f.Name));
		return o;
	}

	protected static T Foe<T>(float x, float z, GameObject enabler, params Type[] scripts) where T : Component
	{
		return Foe(x, z, enabler, scripts.Append(typeof(T)).ToArray()).GetComponent<T>();
	}

	protected static Stats Score { get { return GameObject.Find("ScoreController").GetComponent<Stats>(); } }

	protected static void Run(double seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60); i++)
			Host.Frame(1 / 60f);
	}

	/// <summary>Plays the seconds and gives the least and greatest x and z that t passed through.</summary>
	protected static (float left, float right, float down, float up) Sweep(Transform t, double seconds, Action eachFrame = null)
	{
		var range = (left: float.MaxValue, right: float.MinValue, down: float.MaxValue, up: float.MinValue);
		for (int i = 0; i < Math.Round(seconds * 60); i++) {
			Host.Frame(1 / 60f);
			range = (Math.Min(range.left, t.position.x), Math.Max(range.right, t.position.x), Math.Min(range.down, t.position.z), Math.Max(range.up, t.position.z));
			eachFrame?.Invoke();
		}
		return range;
	}

	protected static void Near(double expected, double actual)
	{
		Assert.InRange(actual, expected - 0.1, expected + 0.1);
	}

	protected static void Hold(string key, double seconds)
	{
		Host.Hold(key);
		Run(seconds);
		Host.Release(key);
	}
}
