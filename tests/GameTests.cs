/*
 * Plays whole-game scenarios with scripts wired by hand rather than through Foe: flying into a
 * trigger, lives lost to hits, the high-score table, the player's weapons, and the final phase of
 * the second boss. Each test builds only what it needs, then drives frames with Run, Hold or
 * Sweep. It reads results from components, PlayerPrefs, Application.loadedLevel and Host.
 */
using System;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
	[Fact]
	public void AnEnemyWakesOnlyAfterTheShipEntersItsTrigger()
	{
		GameObject ship = Ship();
		ship.AddComponent<CharacterMoveTranslate>();
		// The trigger is at z = 3. At about 1 unit per second, 2.5 s of w brings the ship to z ≈
		// 2.5, close enough for the two 0.5 radii to overlap.
		GameObject enabler = Enabler(3);
		SpinningShoot spinner = Make("Spinner", 0, 20, 0.5f, typeof(SpinningShoot)).GetComponent<SpinningShoot>();
		spinner.Enabler = enabler;
		spinner.pos = spinner.gameObject;
		spinner.projectile = Prefab("Shot", typeof(HitPlayer));
		Run(1);
		// Before the ship moves, the trigger stays off and the spinner fires nothing.
		Assert.False(enabler.GetComponent<Trigger>().Cont);
		Assert.Equal(0, Host.Count("Shot(Clone)"));
		Hold("w", 2.5);
		Run(0.5);
		Assert.True(enabler.GetComponent<Trigger>().Cont);
		Assert.True(Host.Count("Shot(Clone)") > 0);
	}

	[Fact]
	public void HitsCostLivesAndTheLastLoadsGoTo()
	{
		GameObject ship = Ship();
		Player player = ship.GetComponent<Player>();
		// GoTo = 5 is the level that must be loaded when the third hit takes the last life. After
		// that hit the Player object no longer exists.
		player.GoTo = 5;
		for (int hit = 1; hit <= 3; hit++) {
			Make("Shot", 0, 0, 0.5f, typeof(HitPlayer));
			Run(0.1);
			// Each shot must be removed on hitting the ship, and each hit lowers lives by one,
			// from 3 down to 0.
			Assert.Equal(0, Host.Count("Shot"));
			Assert.Equal(3 - hit, player.Lives);
		}
		Assert.Equal(5, Application.loadedLevel);
		Assert.Null(GameObject.Find("Player"));
	}

	[Fact]
	public void ScoreWriterRecordsAFinishedGameInOrderAndAnEmptiedTableStaysEmpty()
	{
		// Seeds keys 1 to 5 with 500, 400, 300, 200 and 100. A finished score of 350 must land
		// third and push the 100 out.
		for (int i = 1; i <= 5; i++)
			PlayerPrefs.SetInt("BulletHellScore" + i, 600 - 100 * i);
		ScoreController();
		Score.score = 350;
		Score.scoreChange = 350;
		Make("Final", 50, 50, 0.5f, typeof(FinalScoreDisplay));
		Run(0.1);
		Assert.Equal("1. 500\n2. 400\n3. 350\n4. 300\n5. 200", Host.Labels[0]);
		Assert.Equal(350, PlayerPrefs.GetInt("BulletHellScore3"));
		// Recording the game resets both score and scoreChange to 0.
		Assert.Equal(0, Score.score + Score.scoreChange);

		Make("Menu", 60, 60, 0.5f, typeof(DisplayScore));
		// Confirming Clear data zeroes all five entries. The menu's label is the second label
		// drawn, so its index is 1.
		Host.Click("Clear data");
		Run(0.1);
		Host.Click("Yes");
		Run(0.1);
		Assert.Equal("1. 0\n2. 0\n3. 0\n4. 0\n5. 0", Host.Labels[1]);
	}

	[Theory]
	[InlineData("space")]
	[InlineData("f")]
	[InlineData("b")]
	public void EachWeaponTakesHitPointsFromItsKey(string key)
	{
		GameObject ship = Ship();
		// The flame's collider starts disabled. With no key held, the enemy at z = 3 must keep its
		// 3 hit points through the first second.
		FireControl fire = ship.AddComponent<FireControl>();
		fire.pos = ship;
		fire.projectile = Prefab("PlayerShot", typeof(MoveProjectile), typeof(HitEnemy));
		fire.bomb = Prefab("Bomb", typeof(Bomb));
		fire.bomb.collider.radius = 3;
		fire.Flame = Make("Flame", 0, 2, 1, typeof(Flame));
		fire.Flame.AddComponent<Renderer>();
		fire.Flame.collider.enabled = false;
		fire.Flame.transform.parent = ship.transform;
		Enemy enemy = Make("Enemy", 0, 3, 0.5f, typeof(Enemy)).GetComponent<Enemy>();
		enemy.player = ship;
		Run(1);
		Assert.Equal(3, enemy.HitPoints);
		// Holding any one of the three keys for 0.6 s must cost the enemy at least one hit point.
		Hold(key, 0.6);
		Assert.InRange(enemy.HitPoints, 0, 2);
	}

	[Fact]
	public void BossControls2HandsItsLastPhaseToLeftToRight2AndUpDownWhichTurnAtTheirLimits()
	{
		// Both movers start disabled and the boss is turned 40 degrees. Over five seconds,
		// BossControls2 must enable both movers, restore identity rotation and fire Shot3 clones.
		// Meanwhile the boss must sweep exactly from -1 to 1 on both x and z.
		GameObject ship = Ship(0, -10);
		GameObject boss = Make("Boss", 0, 0, 1, typeof(BossControls2), typeof(LeftToRight2), typeof(UpDown));
		BossControls2 controls = boss.GetComponent<BossControls2>();
		controls.player = ship;
		controls.HitPoints = 100;
		controls.StopForward = true;
		controls.pos = boss;
		controls.projectile3 = Prefab("Shot3");
		boss.transform.Rotate(0, 40, 0);
		LeftToRight2 sideways = boss.GetComponent<LeftToRight2>();
		UpDown upDown = boss.GetComponent<UpDown>();
		sideways.enabled = upDown.enabled = false;
		sideways.leftLimit = -1;
		sideways.rightLimit = 1;
		upDown.downLimit = -1;
		upDown.upLimit = 1;
		var range = Sweep(boss.transform, 5);
		Assert.True(sideways.enabled && upDown.enabled);
		Assert.Equal(Quaternion.identity, boss.transform.rotation);
		Near(-1, range.left);
		Near(1, range.right);
		Near(-1, range.down);
		Near(1, range.up);
		Assert.True(Host.Count("Shot3(Clone)") > 0);
	}
}
