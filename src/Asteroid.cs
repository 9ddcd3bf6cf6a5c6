/*
 * Runs a single-launch hazard controlled by the Trigger on Enabler. While Cont is false it waits.
 * Once Cont is true it holds y at 0, pushes forward once after Delay seconds, and destroys itself
 * Decay seconds after activation. Shots (GotHit1) and bomb ticks subtract damage read from the
 * player's WeaponDamage. At zero hit points it spawns BOOM, adds Value to the score in Stats, and
 * is destroyed. Touching a Player flags it as hit.
 */
using UnityEngine;

public class Asteroid : MonoBehaviour {

	public int HitPoints = 3;
	public bool BombHit;
	public double nextTicBomb;
	public double bombRate = 0.25f;
	public GameObject player;
	public double Decay = 3;
	public double Delay = 0.5f;
	public double DelayFire;
	public double boomTime;
	public bool HIT;
	public GameObject BOOM;
	public GameObject Enabler;

	public bool Launched = false;
	public double moveSpeed = 1000;

	public int Value = 100;
	public GameObject ScoreHolder;
	public GameObject EXP;
	
	void Update () {

		bool yeah = true;
		Trigger enabler = (Trigger)Enabler.GetComponent(typeof(Trigger));

	if (enabler.Cont == false) {
			// Both deadlines keep sliding forward while inactive, so they count from the frame
			// Cont turns true. For example, with Delay 0.5 and Decay 3, launch comes at +0.5 s and
			// self-destruct at +3 s.
			boomTime = Time.time + Decay;
			DelayFire = Delay + Time.time;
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
		
		if (Launched==false && enabler.Cont == yeah && Time.time>=DelayFire) {
			// Zeroing the velocity first means the launch speed comes only from the one forward
			// force.
			rigidbody.velocity = rigidbody.velocity.normalized * 0;
			((LookAt)gameObject.GetComponent(typeof(LookAt))).enabled = false;
			rigidbody.AddRelativeForce (Vector3.forward * (float)moveSpeed);
			Launched = true;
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

		// BombHit is cleared each frame, so it must be set again every frame to keep dealing
		// damage. Ticks land at most once per bombRate.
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
