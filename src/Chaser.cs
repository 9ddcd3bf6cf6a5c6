/*
 * Runs a hazard that behaves like a repeating asteroid. While the Enabler's Trigger is off, its
 * self-destruct deadline keeps sliding Decay seconds ahead. Once active it holds y at 0 and pushes
 * forward every Delay seconds. It also takes burn, bomb and shot damage from the player's
 * WeaponDamage. At zero hit points it spawns BOOM, adds Value to the Stats score, and is
 * destroyed. Touching a Player flags it as hit.
 */
using UnityEngine;

public class Chaser : MonoBehaviour {

	public int HitPoints = 3;
	public bool OnFire;
	public double nextTicFire;
	public double burnRate = 0.5f;
	public bool BombHit;
	public double nextTicBomb;
	public double bombRate = 0.25f;
	public GameObject player;
	public double Decay = 3;
	public double boomTime;
	public bool HIT;
	public GameObject BOOM;
	public GameObject Enabler;
	public double Delay = 8;
	public double launch;
	public double moveSpeed = 1000;

	public int Value = 100;
	public GameObject ScoreHolder;
	public GameObject EXP;

	void Update () {
		bool yeah = true;
		Trigger enabler = (Trigger)Enabler.GetComponent(typeof(Trigger));

		if (enabler.Cont == false) {
			boomTime = Time.time + Decay;
		}
		else if (boomTime <= Time.time) {
			Destroy (gameObject);
		}

		if (enabler.Cont == yeah) {
		if (transform.localPosition.y > 0) {
			float temp = 0;
			Vector3 holder = transform.localPosition;
			holder.y = temp;
			transform.localPosition = holder;
		}
		}

		// launch starts at 0, so the first push happens on the first active frame. Later pushes
		// come every Delay seconds, 8 by default.
		if (Time.time >= launch && enabler.Cont == yeah) {
			rigidbody.velocity = rigidbody.velocity.normalized * 0;
			((LookAt)gameObject.GetComponent(typeof(LookAt))).enabled = false;
			rigidbody.AddRelativeForce (Vector3.forward * (float)moveSpeed);
			launch = Time.time + Delay;
		}

		// LookAt is switched off at launch and back on here in the same Update, so it is enabled
		// again in every frame after a launch.
		if (((LookAt)gameObject.GetComponent(typeof(LookAt))).enabled == false) {
			((LookAt)gameObject.GetComponent(typeof(LookAt))).enabled = true;
		}

		WeaponDamage Data = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));

		if (HitPoints <= 0) {
			Instantiate(BOOM, gameObject.transform.position, EXP.transform.rotation);
			ScoreHolder = GameObject.Find("ScoreController");
			Stats ScoreController = (Stats)ScoreHolder.GetComponent(typeof(Stats));
			ScoreController.score = ScoreController.score + Value;
			ScoreController.scoreChange = ScoreController.scoreChange + Value;
			Destroy(gameObject);
		}

		// Burn and bomb flags are both cleared each frame after their checks. Damage ticks at most
		// once per burnRate or bombRate while the flags keep being set.
		if (OnFire == yeah && Time.time > nextTicFire) {
			nextTicFire = Time.time + burnRate;
			HitPoints = HitPoints - Data.flameDam;
		}
		if (OnFire == yeah) {
			OnFire = false;
		}

		if (BombHit == yeah && Time.time > nextTicBomb) {
			nextTicBomb = Time.time + bombRate;
			HitPoints = HitPoints - Data.BombDam;
		}
		if (BombHit == yeah) {
			BombHit = false;
		}
	}

	void GotHit1() {
		WeaponDamage Data = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
		
		HitPoints = HitPoints - Data.ShotDam;
	}

	void OnTriggerEnter(Collider col) {
		
		if (col.GetComponent(typeof(Player)) != null) {
			Player Ship = (Player)col.GetComponent(typeof(Player));
			Ship.GotHit = true;
			Destroy (gameObject);
		}
	}
}
