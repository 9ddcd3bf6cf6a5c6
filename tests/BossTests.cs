/*
 * xUnit tests that set up a few objects for each boss script, run the host's frames and check the
 * outcome. They check where the boss moves, how many numbered projectile clones it has spawned,
 * its hit points and whether its parts are shown. Clones are counted by name, since Instantiate
 * names each copy after its prefab with a (Clone) suffix.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class BossTests : SceneTest
{
	/// <summary>
	/// Counts live clones of six consecutively numbered projectiles. For example, Fired(7) adds up
	/// the clones of projectile7 to projectile12.
	/// </summary>
	static int Fired(int firstProjectile)
	{
		return Enumerable.Range(firstProjectile, 6).Sum(i => Host.Count("projectile" + i + "(Clone)"));
	}

	[Fact]
	public void BossControls1AdvancesToForwardLimitAndStrafesBetweenItsLimits()
	{
		Ship();
		GameObject enabler = Enabler();
		BossControls1 boss = Foe<BossControls1>(0, 5, enabler);
		boss.transform.Rotate(0, 180, 0);
		boss.forwardLimit = 3;
		boss.LRSpeed = -2;
		boss.leftLimit = -1;
		boss.rightLimit = 1;
		Enter(enabler);
		var range = Sweep(boss.transform, 4);
		Assert.Equal(3, boss.transform.position.z);
		Near(-1, range.left);
		Near(1, range.right);
	}

	[Fact]
	public void BossControls2FiresByItsHitPointsBandTurnsFasterInTheSecondPhaseAndBurnsAndTakesBombs()
	{
		Ship();
		BossControls2 boss = Foe<BossControls2>(20, 0, null);
		boss.StopForward = true;
		// Gives the heading in degrees of the boss's forward axis in the x-z plane: 0 along +z, 90
		// along +x.
		Func<double> yaw = () => { Vector3 f = boss.transform.rotation * Vector3.forward; return Math.Atan2(f.x, f.z) * 180 / Math.PI; };
		Run(1);
		Near(25, yaw());
		Assert.InRange(Host.Count("projectile1(Clone)"), 9, 10);
		boss.HitPoints = 150;
		Run(1);
		Assert.InRange(yaw(), 112, 116);
		Assert.Equal(2, Host.Count("projectile2(Clone)"));
		// Both are placed on the boss at (20, 0), so their spheres overlap it for the whole next
		// run.
		Make("Flame", 20, 0, 1, typeof(Flame));
		Make("Bomb", 20, 0, 1, typeof(Bomb));
		Run(0.9);
		Assert.Equal(144, boss.HitPoints);
	}

	[Fact]
	public void BossControls3ShowsAndHidesItsLaserSpendsItsAmmoFromPos1AndPos2AndMovesBetweenItsLimits()
	{
		Ship();
		GameObject enabler = Enabler();
		BossControls3 boss = Foe<BossControls3>(0, 10, enabler);
		boss.forwardLimit = 12;
		boss.backwardLimit = 8;
		boss.sideLimit = 2;
		// At z -50 the laser's sphere is far from the ship and the boss. Only its renderer and
		// collider flags are checked.
		boss.Laser = Make("Laser", 0, -50, 1);
		Renderer laser = boss.Laser.AddComponent<Renderer>();
		boss.pos1 = Make("Gun1", 30, 30, 0.1f);
		boss.pos2 = Make("Gun2", -30, 30, 0.1f);
		boss.Ammo1 = 2;
		boss.Ammo3 = 1;
		boss.FireRate1 = 0.5;
		Enter(enabler);
		Run(0.6);
		Assert.Equal(2, Host.Count("projectile1(Clone)"));
		// Assert.Equal compares the struct fields exactly, so the clone must sit precisely at the
		// gun's point.
		Assert.Equal(new Vector3(-30, 0, 30), GameObject.Find("projectile1(Clone)").transform.position);
		Assert.Equal(new Vector3(30, 0, 30), GameObject.Find("projectile3(Clone)").transform.position);
		bool shown = false, hidden = false;
		// The callback records that the laser was shown at some point and, after that, was hidden
		// with its collider off as well.
		var range = Sweep(boss.transform, 25, () => { shown |= laser.enabled; hidden |= shown && !laser.enabled && !boss.Laser.collider.enabled; });
		Assert.True(shown && hidden);
		Near(-2, range.left);
		Near(2, range.right);
		Near(8, range.down);
		Near(12, range.up);
	}

	[Fact]
	public void SpawnLaunchersWaitsFiresItsEmittersStaggeredSwitchesSetsByStageBurnsAndExplodesAt0()
	{
		Ship();
		GameObject enabler = Enabler();
		SpawnLaunchers boss = Foe<SpawnLaunchers>(0, 20, enabler);
		boss.forwardLimit = 20;
		boss.FireRate = 0.5;
		boss.ResetRate = 3;
		Run(1);
		// Nothing has been fired yet, because the enabler has not been entered.
		Assert.Equal(0, Fired(1));
		Enter(enabler);
		Run(0.75);
		Assert.Equal(1, Host.Count("projectile1(Clone)"));
		Assert.Equal(1, Fired(1));
		Run(2.6);
		Assert.Equal(6, Fired(1));
		boss.HitPoints = 150;
		Run(3);
		Assert.Equal(6, Fired(7));
		boss.HitPoints = 50;
		Run(3);
		Assert.Equal(6, Fired(13));
		Assert.Equal(6, Fired(1));
		Make("Flame", 0, 20, 1, typeof(Flame));
		Run(0.9);
		Assert.Equal(48, boss.HitPoints);
		boss.HitPoints = 0;
		Run(1 / 60.0);
		// The two counts add up to 1, so exactly one of a BOOM clone or an Enemy is present after
		// this frame.
		Assert.Equal(1, Host.Count("BOOM(Clone)") + Host.Count("Enemy"));
	}

	[Fact]
	public void BossHitpoints1ShowsASegmentOnlyWhileItsTriggerIsOnAndTheBossReachesHPpoint()
	{
		Ship();
		SpawnLaunchers boss = Foe<SpawnLaunchers>(0, 20, Enabler(-50));
		BossHitpoints1 segment = Make("Segment", 30, 30, 0.1f, typeof(BossHitpoints1)).GetComponent<BossHitpoints1>();
		Renderer shown = segment.gameObject.AddComponent<Renderer>();
		segment.Boss = boss.gameObject;
		segment.Enabler = Enabler();
		segment.HPpoint = 200;
		Run(0.1);
		Assert.False(shown.enabled);
		Enter(segment.Enabler);
		Assert.True(shown.enabled);
		boss.HitPoints = 150;
		Run(1 / 60.0);
		Assert.False(shown.enabled);
	}

	[Fact]
	public void BossTrackResetSendsHolderToPosWhenAWallTouchesIt()
	{
		BossTrackReset reset = Make("Reset", 20, 20, 0.5f, typeof(BossTrackReset)).GetComponent<BossTrackReset>();
		reset.Holder = Make("Holder", 5, 5, 0.1f);
		reset.pos = Make("Start", -5, -5, 0.1f);
		// The post's sphere overlaps the reset's (centres 0.5 apart, radii summing to 1), but it
		// has no Wall script, so the holder must stay put.
		Make("Post", 20, 20.5f, 0.5f);
		Run(0.1);
		Assert.Equal(new Vector3(5, 0, 5), reset.Holder.transform.position);
		// This object overlaps the reset the same way and does carry Wall.
		Make("Wall", 20, 19.5f, 0.5f, typeof(Wall));
		Run(1 / 60.0);
		Assert.Equal(new Vector3(-5, 0, -5), reset.Holder.transform.position);
	}
}
