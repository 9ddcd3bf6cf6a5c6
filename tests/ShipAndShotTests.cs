/*
 * Checks ship movement, projectile flight and the ways hostile shots end: hitting the ship, being
 * cleared by a bomb or Pulsate, decaying, or touching the ship's fire control. It also covers
 * graze scoring and bomb damage over time. Shots built with Foe are named Enemy, so the Enemy
 * count shows when they are removed.
 */
using System;
using UnityEngine;
using Xunit;

public class ShipAndShotTests : SceneTest
{
	[Fact]
	public void CharacterMoveTranslateMovesOnWasdAndStopsAtItsBounds()
	{
		Transform ship = Ship().transform;
		ship.gameObject.AddComponent<CharacterMoveTranslate>();
		// One second of w moves z by 1, about 1 unit per second.
		Hold("w", 1);
		Assert.InRange(ship.position.z, 0.99f, 1.01f);
		// From (22.5, 18.5), a second of w and d must stop the ship near x = 23 and z = 19, its
		// upper bounds.
		ship.position = new Vector3(22.5f, 0, 18.5f);
		Host.Hold("w");
		Hold("d", 1);
		Host.Release("w");
		Assert.InRange(ship.position.x, 23, 23.06f);
		Assert.InRange(ship.position.z, 19, 19.02f);
		// From (-22.5, -17), x stops near -23, and z moves only to about -17.5 instead of -18,
		// which places the lower z bound there.
		ship.position = new Vector3(-22.5f, 0, -17);
		Host.Hold("s");
		Hold("a", 1);
		Host.Release("s");
		Assert.InRange(ship.position.x, -23.06f, -23);
		Assert.InRange(ship.position.z, -17.52f, -17.5f);
	}

	[Fact]
	public void CharacterMoveForcePushesTheRigidbody()
	{
		GameObject ship = Ship();
		Rigidbody body = ship.AddComponent<Rigidbody>();
		ship.AddComponent<CharacterMoveForce>();
		Host.Hold("w");
		Hold("a", 1);
		// One second of w and a leaves a velocity of about 0.02 along z and -0.06 along x.
		Assert.InRange(body.velocity.z, 0.019f, 0.021f);
		Assert.InRange(body.velocity.x, -0.061f, -0.059f);
	}

	[Fact]
	public void MoveProjectileFliesAlongItsFacing()
	{
		GameObject shot = Make("Shot", 0, 10, 0.1f, typeof(MoveProjectile));
		shot.transform.Rotate(0, 90, 0);
		Run(1);
		// Turned 90 degrees to face +x, the shot covers 20 units in one second while z stays at
		// 10.
		Assert.InRange(shot.transform.position.x, 19.9f, 20.1f);
		Assert.InRange(shot.transform.position.z, 9.9f, 10.1f);
	}

	[Theory]
	[InlineData(typeof(HitPlayer))]
	[InlineData(typeof(HitPlayerDecay))]
	[InlineData(typeof(HitPlayerDecayBoom))]
	[InlineData(typeof(ExplodeShoot))]
	public void AHostileShotFlagsTheShipAndIsRemoved(Type shot)
	{
		Player ship = Ship().GetComponent<Player>();
		Foe(0, 0, null, shot);
		Run(0.1);
		// Every shot type overlapping the ship takes one of its three lives and is removed.
		Assert.Equal(2, ship.Lives);
		Assert.Equal(0, Host.Count("Enemy"));
	}

	[Theory]
	[InlineData(typeof(HitPlayer), typeof(Bomb), 50)]
	[InlineData(typeof(HitPlayer), typeof(Pulsate), 50)]
	[InlineData(typeof(HitPlayerDecay), typeof(Bomb), 50)]
	[InlineData(typeof(ExplodeShoot), typeof(Pulsate), 75)]
	[InlineData(typeof(HitPlayerDecayBoom), typeof(Bomb), 0)]
	public void AHostileShotIsClearedForItsScoreByABombOrPulsate(Type shot, Type clearer, int score)
	{
		ScoreController();
		Make("Clearer", 5, 5, 1, clearer);
		Foe(5, 5, null, shot);
		Run(0.1);
		Assert.Equal(0, Host.Count("Enemy"));
		// The cleared score depends on the pair: 50 for most, 75 for ExplodeShoot under Pulsate,
		// and 0 for HitPlayerDecayBoom. In no case may a BOOM clone be left.
		Assert.Equal(score, Score.score);
		Assert.Equal(0, Host.Count("BOOM(Clone)"));
	}

	[Theory]
	[InlineData(typeof(HitPlayerDecay), 3, null)]
	[InlineData(typeof(HitPlayerDecayBoom), 3, "BOOM(Clone)")]
	[InlineData(typeof(ExplodeShoot), 3, "Explode(Clone)")]
	[InlineData(typeof(Enemyshot), 8, null)]
	public void AShotGoesAfterDecayAndSpawnsWhatItLeaves(Type shot, double decay, string left)
	{
		Foe(5, 5, null, shot);
		// Each shot exists 0.1 s before its decay and is gone 0.1 s after. Any leftover clone must
		// appear at the shot's position (5, 0, 5).
		Run(decay - 0.1);
		Assert.Equal(1, Host.Count("Enemy"));
		Run(0.2);
		Assert.Equal(0, Host.Count("Enemy"));
		if (left != null)
			Assert.Equal(new Vector3(5, 0, 5), GameObject.Find(left).transform.position);
	}

	[Fact]
	public void EnemyshotGoesOnTouchingFireControl()
	{
		// The flame sits far off at (50, 50). The shot at z = 0.5 overlaps the ship carrying
		// FireControl and must be gone after one frame.
		Ship().AddComponent<FireControl>().Flame = Make("Flame", 50, 50, 1);
		GameObject.Find("Flame").AddComponent<Renderer>();
		Make("Shot", 0, 0.5f, 0.1f, typeof(Enemyshot));
		Run(1 / 60.0);
		Assert.Equal(0, Host.Count("Shot"));
	}

	[Fact]
	public void ObsticleFlagsAHitOnEveryEntryAndStays()
	{
		GameObject ship = Ship();
		Make("Rock", 0, 0, 0.5f, typeof(Obsticle));
		Run(0.1);
		ship.transform.position = new Vector3(10, 0, 0);
		Run(0.1);
		ship.transform.position = Vector3.zero;
		// Leaving and re-entering counts as a second hit, taking lives from 3 to 1, and the rock
		// is never removed.
		Run(0.1);
		Assert.Equal(1, ship.GetComponent<Player>().Lives);
		Assert.Equal(1, Host.Count("Rock"));
	}

	[Theory]
	[InlineData(typeof(HitPlayer))]
	[InlineData(typeof(HitPlayerDecay))]
	[InlineData(typeof(Chaser))]
	public void ClippingHitGives500OnceForAHostileThatLeavesTheGrazeZoneWithoutHitting(Type hostile)
	{
		Ship();
		ScoreController();
		Make("Graze", 10, 10, 2, typeof(ClippingHit));
		// The hostile starts at (10, 11), inside the graze zone of radius 2 but clear of the ship.
		// It moves out to z = 20 twice, yet only 500 may be scored.
		Transform foe = Foe(10, 11, Enabler(), typeof(LookAt), typeof(FindPlayer), hostile).transform;
		for (int pass = 0; pass < 2; pass++) {
			foe.position = new Vector3(10, 0, 11);
			Run(0.1);
			foe.position = new Vector3(10, 0, 20);
			Run(0.1);
		}
		Assert.Equal(500, Score.score);
	}

	[Fact]
	public void ABombMarksTheEnemyItOverlapsWhichLosesBombDamEveryBombRate()
	{
		Ship().GetComponent<WeaponDamage>().BombDam = 2;
		Asteroid rock = Foe<Asteroid>(5, 5, Enabler(), typeof(LookAt), typeof(FindPlayer));
		rock.HitPoints = 20;
		GameObject bomb = Make("Bomb", 5, 6, 1, typeof(Bomb));
		// With BombDam 2, 20 hit points fall to 12 in one second, four applications of 2. After
		// the bomb is destroyed, the hit points stay at 12.
		Run(1);
		Assert.Equal(12, rock.HitPoints);
		UnityEngine.Object.Destroy(bomb);
		Run(1);
		Assert.Equal(12, rock.HitPoints);
	}
}
