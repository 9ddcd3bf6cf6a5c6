/*
 * Checks each enemy script by building it with Foe and then playing frames. Foe fills its empty
 * GameObject fields: player becomes the ship, Enabler the given trigger, pos fields the object
 * itself, and any other field a prefab named after that field. A count such as "projectile(Clone)"
 * therefore counts copies of the prefab Foe put in a field named projectile. Most tests keep the
 * enemy idle until Enter carries the ship through its enabler, so timings count from that point.
 */
using System;
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
	[Fact]
	public void EnemyTakesShotBurnAndBombDamageAndGoesAt0()
	{
		Ship();
		// With no enabler, the enemy is live at once. All three weapons overlap it at (5, 5), so
		// every kind of damage arrives in the first frame and must bring hit points to exactly 0.
		Enemy enemy = Foe<Enemy>(5, 5, null);
		foreach (Type weapon in new[] { typeof(HitEnemy), typeof(Flame), typeof(Bomb) })
			Make("Weapon", 5, 5, 1, weapon);
		Run(1 / 60.0);
		Assert.Equal(0, enemy.HitPoints);
		// Removal comes one frame after hit points reach 0, not in the same frame.
		Run(1 / 60.0);
		Assert.Equal(0, Host.Count("Enemy"));
	}

	[Fact]
	public void ChaserLungesGoesAfterDecayScoresWhenKilledAndRamsWithoutScoring()
	{
		Player ship = Ship().GetComponent<Player>();
		ScoreController();
		GameObject enabler = Enabler();
		// There are three chasers. The one at z = 100 is watched for its lunge. The one at x = 30
		// starts at 0 hit points so it is scored as a kill. The one at z = 0.5 overlaps the ship
		// and rams it.
		Chaser far = Foe<Chaser>(0, 100, enabler, typeof(LookAt), typeof(FindPlayer));
		Foe<Chaser>(30, 0, enabler, typeof(LookAt), typeof(FindPlayer)).HitPoints = 0;
		Foe<Chaser>(0, 0.5f, enabler, typeof(LookAt), typeof(FindPlayer));
		Enter(enabler);
		// Heading from z = 100 toward the ship at the origin, the far chaser's velocity points
		// down z at about 20 per second.
		Near(-20, far.rigidbody.velocity.z);
		// The ram costs one of three lives but scores nothing; the 100 in score and scoreChange
		// comes from the zero-hit-point chaser alone.
		Assert.Equal(2, ship.Lives);
		Assert.Equal(100, Score.score);
		Assert.Equal(100, Score.scoreChange);
		Assert.Equal(1, Host.Count("BOOM(Clone)"));
		// The far chaser still exists about 2.9 s after entry and is gone by 3.1 s, which brackets
		// a decay of about 3 s.
		Run(2.9);
		Assert.Equal(1, Host.Count("Enemy"));
		Run(0.2);
		Assert.Equal(0, Host.Count("Enemy"));
	}

	[Fact]
	public void ChaserShooterFiresAndTurnsByARandomAngle()
	{
		Ship();
		GameObject enabler = Enabler();
		ChaserShooter chaser = Foe<ChaserShooter>(0, 100, enabler, typeof(LookAt), typeof(FindPlayer));
		Enter(enabler);
		Vector3 lunge = chaser.rigidbody.velocity;
		Near(20, lunge.magnitude);
		// A straight lunge from (0, 100) would have x = 0. Requiring |x| between 0.3 and 10 at
		// speed 20 means the heading was turned by roughly 0.9 to 30 degrees.
		Assert.InRange(Math.Abs(lunge.x), 0.3f, 10);
		Run(0.5);
		// The 5 to 7 range absorbs frame rounding over half a second of firing.
		Assert.InRange(Host.Count("projectile(Clone)"), 5, 7);
	}

	[Fact]
	public void AsteroidLaunchesOnceAfterDelay()
	{
		Ship();
		GameObject enabler = Enabler();
		Asteroid rock = Foe<Asteroid>(0, 100, enabler, typeof(LookAt), typeof(FindPlayer));
		Enter(enabler);
		// There is no launch at 0.4 s but one by 0.6 s, so the delay falls between the two.
		Run(0.4);
		Assert.Equal(Vector3.zero, rock.rigidbody.velocity);
		Run(0.2);
		Near(-20, rock.rigidbody.velocity.z);
		// Velocity is zeroed and another second is run; the velocity must stay zero, showing there
		// is no second launch.
		rock.rigidbody.velocity = Vector3.zero;
		Run(1);
		Assert.Equal(Vector3.zero, rock.rigidbody.velocity);
	}

	[Fact]
	public void DelayedChaseLungesEveryDelay()
	{
		Ship();
		GameObject enabler = Enabler();
		DelayedChase chaser = Foe<DelayedChase>(0, 100, enabler, typeof(LookAt), typeof(FindPlayer));
		// With Delay = 1, the first lunge comes at entry. After velocity is zeroed, no new lunge
		// may appear by 0.9 s, but one must appear by 1.1 s.
		chaser.Delay = 1;
		Enter(enabler);
		Near(-20, chaser.rigidbody.velocity.z);
		chaser.rigidbody.velocity = Vector3.zero;
		Run(0.9);
		Assert.Equal(Vector3.zero, chaser.rigidbody.velocity);
		Run(0.2);
		Near(-20, chaser.rigidbody.velocity.z);
	}

	[Fact]
	public void TargetingShootsAimsThroughLookAtThenLaunchesOnceAndSwitchesItselfOff()
	{
		Ship();
		// There is no enabler. From (10, 10), facing the ship at the origin means the direction
		// (-0.707, 0, -0.707).
		TargetingShoots shot = Foe<TargetingShoots>(10, 10, null, typeof(LookAt), typeof(FindPlayer));
		Run(0.9);
		Vector3 facing = shot.transform.rotation * Vector3.forward;
		Near(-0.707, facing.x);
		Near(-0.707, facing.z);
		Assert.Equal(Vector3.zero, shot.rigidbody.velocity);
		Run(0.2);
		// The expected launch speed is 20 along that facing, so the z velocity is 20 × -0.707 ≈
		// -14.14.
		Near(-14.14, shot.rigidbody.velocity.z);
		Assert.False(shot.enabled || shot.GetComponent<LookAt>().enabled);
	}

	[Fact]
	public void SpinningShootSpinsFiresAndScores()
	{
		Ship();
		ScoreController();
		GameObject enabler = Enabler();
		SpinningShoot spinner = Foe<SpinningShoot>(0, 20, enabler);
		Enter(enabler);
		Run(1);
		// The spinner must have turned during the second so that forward has an x component of
		// about 0.42. The 10 or 11 shots leave room for frame rounding.
		Near(0.42, (spinner.transform.rotation * Vector3.forward).x);
		Assert.InRange(Host.Count("projectile(Clone)"), 10, 11);
		spinner.HitPoints = 0;
		Run(1 / 60.0);
		// The sum is 100 when the kill scores 100 and the spinner is gone in that frame.
		Assert.Equal(100, Score.score + Host.Count("Enemy"));
		Assert.Equal(100, Score.scoreChange);
	}

	[Fact]
	public void PulseShootFiresSixShotsAVolley()
	{
		Ship();
		GameObject enabler = Enabler();
		Foe<PulseShoot>(0, 20, enabler);
		Enter(enabler);
		// The whole six-shot volley must appear within Enter's two frames.
		Assert.Equal(6, Host.Count("projectile(Clone)"));
	}

	[Fact]
	public void TrapLowersToTheGroundAndKilledFiresOneLastShotAndScores()
	{
		Ship();
		ScoreController();
		GameObject enabler = Enabler();
		Trap trap = Foe<Trap>(5, 20, enabler);
		// The trap is raised to y = 4 and must be exactly at y = 0 after Enter's two frames.
		trap.transform.position = new Vector3(5, 4, 20);
		Enter(enabler);
		Assert.Equal(0, trap.transform.position.y);
		// With one hit point left, the overlapping bomb kills it. The death must leave exactly one
		// projectile and score 100.
		trap.HitPoints = 1;
		Make("Bomb", 5, 20, 1, typeof(Bomb));
		Run(0.1);
		Assert.Equal(1, Host.Count("projectile(Clone)"));
		Assert.Equal(100, Score.score + Host.Count("Enemy"));
	}

	[Fact]
	public void StraferAdvancesAndTurnsBetweenItsLimitsUntilItsDisablerWakesThenGoes()
	{
		Ship();
		GameObject enabler = Enabler();
		Strafer strafer = Foe<Strafer>(0, 20, enabler);
		// The strafer is turned to face -z, with LRSpeed -2 and limits of ±1. Over 3 s it must
		// reach exactly x = -1 and 1 and advance from z = 20 to about 17.
		strafer.transform.Rotate(0, 180, 0);
		strafer.LRSpeed = -2;
		strafer.leftLimit = -1;
		strafer.rightLimit = 1;
		strafer.Disabler = Enabler(-50);
		Enter(enabler);
		var range = Sweep(strafer.transform, 3);
		Near(-1, range.left);
		Near(1, range.right);
		Near(17, range.down);
		// The Disabler sits at z = -50, away from the ship, until Enter takes the ship there.
		Enter(strafer.Disabler);
		Assert.Equal(0, Host.Count("Enemy"));
	}

	[Fact]
	public void SpinnerMoverStopsAtForwardLimit()
	{
		Ship();
		GameObject enabler = Enabler();
		SpinnerMover mover = Foe<SpinnerMover>(0, 5, enabler);
		mover.transform.Rotate(0, 180, 0);
		// Facing -z from z = 5, the mover must halt exactly at forwardLimit 3 rather than pass it.
		mover.forwardLimit = 3;
		Enter(enabler);
		Run(3);
		Assert.Equal(3, mover.transform.position.z);
	}

	[Fact]
	public void SimpleEmiterFiresEveryFireRateUntilItsDisablerWakes()
	{
		Ship();
		GameObject enabler = Enabler();
		SimpleEmiter emiter = Foe<SimpleEmiter>(0, 20, enabler);
		emiter.Disabler = Enabler(-50);
		// Nothing fires before the enabler is entered.
		Run(0.5);
		Assert.Equal(0, Host.Count("projectile1(Clone)"));
		Enter(enabler);
		// After 1.7 s there are exactly two shots. Once the disabler is entered, the count must
		// stay at two.
		Run(1.7);
		Assert.Equal(2, Host.Count("projectile1(Clone)"));
		Enter(emiter.Disabler);
		Run(2);
		Assert.Equal(2, Host.Count("projectile1(Clone)"));
	}

	[Fact]
	public void Level2MinibossSpinsFiresAndKilledRaisesItsBossEnableByOne()
	{
		Ship();
		GameObject enabler = Enabler();
		// The boss has no enabler and its enable counter is set to 0. The miniboss's Boss field is
		// then pointed at it.
		BossControls2 boss = Foe<BossControls2>(20, 20, null);
		boss.enable = 0;
		Level2Miniboss miniboss = Foe<Level2Miniboss>(0, 20, enabler);
		miniboss.Boss = boss.gameObject;
		Enter(enabler);
		Run(0.5);
		// A negative forward z shows the miniboss turned more than 90 degrees from +z within 0.5
		// s.
		Assert.True((miniboss.transform.rotation * Vector3.forward).z < 0);
		Assert.Equal(2, Host.Count("projectile(Clone)"));
		miniboss.HitPoints = 0;
		Run(1 / 60.0);
		// The kill raises enable from 0 to 1 and removes only the miniboss; the boss is still
		// counted as Enemy.
		Assert.Equal(1, boss.enable);
		Assert.Equal(1, Host.Count("Enemy"));
	}
}
