using System;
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

	protected static Stats Score { get { return GameObject.Find("ScoreController").GetComponent<Stats>(); } }

	protected static void Run(double seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60); i++)
			Host.Frame(1 / 60f);
	}

	protected static void Hold(string key, double seconds)
	{
		Host.Hold(key);
		Run(seconds);
		Host.Release(key);
	}
}
