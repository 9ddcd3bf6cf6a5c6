// Plays one level, built in code as a scene would hold it, on the stand-in engine. Each line of
// standard input names the keys held for the next second (w a s d, space, f, b).
using System;
using UnityEngine;

static class Example
{
	/// <summary>
	/// Creates a scene object at (x, 0, z) with a sphere collider of the given radius, then adds
	/// each script in order. AddComponent sends Awake at once, so a script's Awake already sees the
	/// collider and the scripts added before it.
	/// </summary>
	static GameObject Make(string name, float x, float z, float radius, params Type[] scripts)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, 0, z);
		o.AddComponent<Collider>().radius = radius;
		foreach (Type t in scripts)
			o.AddComponent(t);
		return o;
	}

	/// <summary>
	/// Works like Make, but the object stays out of the scene and is only copied by Instantiate.
	/// Each copy is named with a (Clone) suffix, so copies never match a scene name such as Enemy.
	/// </summary>
	static GameObject Prefab(string name, float radius, params Type[] scripts)
	{
		GameObject o = Host.Prefab(name);
		o.AddComponent<Collider>().radius = radius;
		foreach (Type t in scripts)
			o.AddComponent(t);
		return o;
	}

	static void Main()
	{
		// At z -100 it is far from every other object, so its collider meets nothing. Stats keeps
		// this object across level loads, and the loop below finds it by name each second to print
		// the score.
		Make("ScoreController", 0, -100, 0.5f, typeof(Stats), typeof(ScoreWriter));

		GameObject ship = Make("Player", 0, 0, 0.5f, typeof(Player), typeof(WeaponDamage), typeof(CharacterMoveTranslate), typeof(FireControl));
		ship.GetComponent<Player>().GoTo = 2;
		ship.GetComponent<CharacterMoveTranslate>().speed = 5;
		ship.GetComponent<CharacterMoveTranslate>().LRspeed = 5;
		FireControl fire = ship.GetComponent<FireControl>();
		fire.pos = ship;
		fire.projectile = Prefab("Shot", 0.3f, typeof(MoveProjectile), typeof(HitEnemy));
		fire.bomb = Prefab("Bomb", 5, typeof(Bomb));
		fire.Flame = Make("Flame", 0, 2.5f, 2, typeof(Flame));
		// The flame is hidden and not colliding until FireControl's Update turns both on while f
		// is held.
		fire.Flame.AddComponent<Renderer>().enabled = false;
		fire.Flame.collider.enabled = false;
		// Parent is a plain field, so setting it keeps localPosition (0, 0, 2.5), which now counts
		// from the ship; the flame stays 2.5 units ahead and follows it.
		fire.Flame.transform.parent = ship.transform;
		Make("Graze", 0, 0, 2, typeof(ClippingHit)).transform.parent = ship.transform;

		// Trigger sets Cont once the player touches this zone. Each enemy below gets it as its
		// Enabler.
		GameObject enabler = Make("Enabler", 0, 4, 0.5f, typeof(Trigger));
		GameObject boom = Host.Prefab("Boom");

		// Enemies are named Enemy so that Host.Count in the loop counts only those still alive;
		// prefab copies carry the (Clone) suffix and are left out.
		GameObject chaser = Make("Enemy", 0, 14, 0.5f, typeof(LookAt), typeof(FindPlayer), typeof(Chaser));
		chaser.AddComponent<Rigidbody>();
		Chaser chase = chaser.GetComponent<Chaser>();
		chase.player = ship; chase.Enabler = enabler; chase.BOOM = boom; chase.EXP = boom; chase.Decay = 10; chase.moveSpeed = 250;

		GameObject spinner = Make("Enemy", -3, 10, 0.5f, typeof(SpinningShoot));
		SpinningShoot spin = spinner.GetComponent<SpinningShoot>();
		spin.player = ship; spin.Enabler = enabler; spin.BOOM = boom; spin.EXP = boom; spin.Decay = 10;
		spin.RotationSpeed = 90; spin.FireRate = 0.5f; spin.pos = spinner;
		spin.projectile = Prefab("EnemyShot", 0.3f, typeof(MoveProjectile), typeof(HitPlayer));
		spin.projectile.GetComponent<MoveProjectile>().moveSpeed = 5;

		GameObject asteroid = Make("Enemy", 4, 12, 0.5f, typeof(LookAt), typeof(FindPlayer), typeof(Asteroid));
		asteroid.AddComponent<Rigidbody>();
		Asteroid rock = asteroid.GetComponent<Asteroid>();
		rock.player = ship; rock.Enabler = enabler; rock.BOOM = boom; rock.EXP = boom; rock.Decay = 10; rock.Delay = 2; rock.moveSpeed = 250;

		string line;
		// Each input line is one second of play: its keys are held for 60 frames of 1/60 s, then
		// released, so no key carries over to the next line.
		while ((line = Console.ReadLine()) != null) {
			string[] keys = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			foreach (string key in keys)
				Host.Hold(key);
			// The level is read before the frames run. LoadLevel only takes effect at the end of a
			// host frame, so a change shows up in the printout as a loaded level.
			int level = Application.loadedLevel;
			for (int frame = 0; frame < 60; frame++)
				Host.Frame(1 / 60f);
			foreach (string key in keys)
				Host.Release(key);
			Player player = ship.GetComponent<Player>();
			Console.WriteLine("time {0:F0}s  score {1}  lives {2}  enemies {3}{4}", Time.time, GameObject.Find("ScoreController").GetComponent<Stats>().score,
				player.Lives, Host.Count("Enemy"), Application.loadedLevel != level ? "  level " + Application.loadedLevel + " loaded" : "");
		}
	}
}
