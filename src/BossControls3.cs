/*
 * Runs a boss that, while the Enabler's Trigger reports Cont, caps y at 2 and patrols z between
 * backwardLimit and forwardLimit and x within ±sideLimit. Three timers drive its attacks. The
 * laser timer shows and hides Laser. The center and blaster timers add shots to ammo pools Ammo1,
 * Ammo2 and Ammo3. Each pool is then fired one projectile per its own FireRate from pos2 or pos1.
 * Bomb ticks and shots lower HitPoints using the player's WeaponDamage, and at zero it spawns BOOM
 * and is destroyed.
 */
using UnityEngine;

public class BossControls3 : MonoBehaviour {
	
	public int HitPoints = 300;

	public GameObject player;

	public bool BombHit;
	public double nextTicBomb;
	public double bombRate = 0.25f;

	public double NextLaser;
	public double LaserRate = 15;
	public double LaserDuration;
	public double LaserLength = 5;
	public double ForwardSpeed = 1;
	public double BackwardSpeed = 1;
	public double SidewaysSpeed = 1;
	public double forwardLimit;
	public double backwardLimit;
	public double sideLimit;

	public bool forward;
	public bool Left;

	public GameObject Enabler;

	public GameObject Laser;

	public int CenterRand;
	public double NextCenter;
	public double CenterTime1;
	public double CenterTime2;
	public double CenterTime3;

	public int BlasterRand;
	public double NextBlaster;
	public double BlasterTime1;
	public double BlasterTime2;
	public double Delay = 5;

	public int Ammo1;
	public int Ammo2;
	public int Ammo3;

	public double Fire1;
	public double Fire2;
	public double Fire3;

	public double FireRate1;
	public double FireRate2;
	public double FireRate3;

	public GameObject projectile1;
	public GameObject projectile2;
	public GameObject projectile3;
	public GameObject projectile4;

	public GameObject pos1;
	public GameObject pos2;

	public bool SetUp;

	public GameObject BOOM;

	void Update () {

		bool yeah = true;

		Trigger enabler = (Trigger)Enabler.GetComponent(typeof(Trigger));

		if (HitPoints <= 0) {
			Instantiate (BOOM, gameObject.transform.position, gameObject.transform.rotation);
			Destroy (gameObject);
		}

		if (BombHit == yeah && Time.time > nextTicBomb) {
			nextTicBomb = Time.time + bombRate;
			GotHit2();
		}
		if (BombHit == yeah) {
			BombHit = false;
		}

		// While inactive, every attack timer stays one second ahead, so none of the attack checks
		// below can fire before activation.
		if (enabler.Cont == false) {
			NextLaser = Time.time + 1;
			NextCenter = Time.time + 1;
			NextBlaster = Time.time + 1;
		}

		if (enabler.Cont == true) {

			if (transform.localPosition.y > 2) {
				float temp = 2; 
				Vector3 holder = transform.localPosition;
				holder.y = temp;
				transform.localPosition = holder;
			}
			
			// forward moves toward positive z and flips once z reaches forwardLimit; that assumes
			// forwardLimit is above backwardLimit.
			if (transform.localPosition.z >= forwardLimit && forward == yeah) {
				forward = false; 
			}
			else if (transform.localPosition.z <= backwardLimit && forward == false) {
				forward = true; 
			}
			
			if (forward == yeah) {
				transform.Translate (0, 0, (float)(ForwardSpeed * Time.deltaTime));
			} 
			else if (forward == false) {
				transform.Translate (0, 0, (float)(-BackwardSpeed * Time.deltaTime)); 
			}
			
			// Bounces between -sideLimit and sideLimit.
			if (transform.localPosition.x <= -sideLimit && Left == yeah) {
				Left = false;
			} 
			else if (transform.localPosition.x >= sideLimit && Left == false) {
				Left = true;
			}
			
			if (Left == yeah) {
				transform.Translate ((float)(-SidewaysSpeed * Time.deltaTime),0 , 0);
			}
			else if (Left == false) {
				transform.Translate ((float)(SidewaysSpeed * Time.deltaTime), 0, 0);
			}
		}

		// This runs once, on the first active frame. Random.Range with int bounds excludes the
		// maximum, so each timer gets Delay plus 0–8 s, and each roll is 1 or 2.
		if (enabler.Cont == yeah && SetUp == false) {
			NextLaser = Time.time + Delay + Random.Range(0,9);
			NextCenter = Time.time + Delay + Random.Range(0,9);
			NextBlaster = Time.time + Delay + Random.Range(0,9);
			CenterRand = Random.Range (1,3);
			BlasterRand = Random.Range (1,3);
			SetUp = true;
		}
		
		if (NextLaser < Time.time) {
			// Random.Range(-1,2) yields -1, 0 or 1, so with LaserRate 15 the next laser comes
			// 14–16 s later. With LaserLength 5 plus -2..2, it stays on for 3–7 s.
			NextLaser = Time.time + LaserRate + Random.Range(-1,2);
			LaserDuration = Time.time + LaserLength + Random.Range(-2,3);
			Laser.gameObject.renderer.enabled = true;
			Laser.gameObject.collider.enabled = true;
		}
		
		// The laser stays hidden whenever its duration has lapsed, including before the first
		// laser, when LaserDuration is still 0.
		if (LaserDuration < Time.time) {
			Laser.gameObject.renderer.enabled = false;
			Laser.gameObject.collider.enabled = false;
		}

		// A roll of 1 queues 3 projectile1 shots and waits CenterTime1. A roll of 2 queues 1
		// projectile2 shot and waits CenterTime2. The re-roll always gives 1 or 2, so one branch
		// runs next time.
		if (NextCenter < Time.time) {
			if (CenterRand==1) {
				Ammo1 = Ammo1 + 3;
				NextCenter = Time.time + CenterTime1;
			}
			if (CenterRand==2) {
				Ammo2 = Ammo2 + 1;
				NextCenter = Time.time + CenterTime2;
			}
			CenterRand = Random.Range (1,3);
		}

		// Either roll feeds Ammo3: 5 shots then wait BlasterTime1, or 15 shots then wait
		// BlasterTime2.
		if (NextBlaster < Time.time) {
			if (BlasterRand==1) {
				Ammo3 = Ammo3 + 5;
				NextBlaster = Time.time + BlasterTime1;
			}
			if (BlasterRand==2) {
				Ammo3 = Ammo3 + 15;
				NextBlaster = Time.time + BlasterTime2;
			}
			BlasterRand = Random.Range (1,3);
		}

		// Pools drain one shot per FireRate, so queued bursts play out over time. A pool can build
		// up if refills outpace firing.
		if (Ammo1 > 0 && Fire1 < Time.time) {
			Ammo1--;
			Fire1 = Time.time + FireRate1;
			Instantiate (projectile1, pos2.transform.position, pos2.transform.rotation);
		}

		if (Ammo2 > 0 && Fire2 < Time.time) {
			Ammo2--;
			Fire2 = Time.time + FireRate2;
			Instantiate (projectile2, pos2.transform.position, pos2.transform.rotation);
		}

		if (Ammo3 > 0 && Fire3 < Time.time) {
			Ammo3--;
			Fire3 = Time.time + FireRate3;
			Instantiate (projectile3, pos1.transform.position, pos1.transform.rotation);
		}
	}

	void GotHit1() {
		WeaponDamage Data = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
		
		HitPoints = HitPoints - Data.ShotDam;
	}
	
	void GotHit2() {
		WeaponDamage Data = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
		
		HitPoints = HitPoints - Data.BombDam;
	}
}
