/*
 * Runs a three-phase boss whose phase comes from HitPoints compared with Stage2 and Stage3. When
 * enable is 2 it advances until local z passes forwardLimit, snaps back to it and sets
 * StopForward. From then on it spins and fires every FireRate seconds from pos. Burn and bomb
 * flags deal timed damage through GotHit2 and GotHit3, and GotHit1 deals shot damage. All damage
 * comes from the player's WeaponDamage. At or below Stage3 it stops spinning and enables
 * LeftToRight2 and UpDown.
 */
using UnityEngine;

public class BossControls2 : MonoBehaviour {

public int HitPoints = 300; 

public int Stage2 = 200; 

public int Stage3 = 100;

public GameObject player;
	
public bool OnFire;
public double nextTic;
public double burnRate = 0.5f;

public bool BombHit;
public double nextTicBomb;
public double bombRate = 0.25f;
	
public double ForwardSpeed = 1;
public double forwardLimit;
public bool StopForward = false;

public int enable = 2;
	
public double RotationSpeed = 25;
public double Stage2Speed  = 90;
public double NextFire;
public double FireRate = 0.1f;
public double Stage2FireRate = 0.75f;
public double Stage3FireRate = 0.25f;
public GameObject projectile1;
public GameObject projectile2;
public GameObject projectile3;
public GameObject pos;

public GameObject BOOM;

void Update ()

{
		bool yes = true;

	if (HitPoints <= 0) {
		Instantiate (BOOM, gameObject.transform.position, gameObject.transform.rotation);
		Destroy (gameObject);
	}

	// OnFire is cleared every frame after this check, so burn damage needs the flag set again each
	// frame. It ticks at most once per burnRate.
	if (OnFire == yes && Time.time > nextTic) {
			nextTic = Time.time + burnRate;
			GotHit2();
		}
		if (OnFire == yes) {
			OnFire = false;
		}

		if (BombHit == yes && Time.time > nextTicBomb) {
			nextTicBomb = Time.time + bombRate;
			GotHit3();
		}
		if (BombHit == yes) {
			BombHit = false;
		}

		if (enable == 2) {

			if (transform.localPosition.y > 2) {
				float temp = 2;
				Vector3 holder = transform.localPosition;
				holder.y = temp;
				transform.localPosition = holder;
			}

			if (transform.localPosition.z <= forwardLimit && StopForward == false) {
				transform.Translate (0, 0, (float)(ForwardSpeed * Time.deltaTime));
			} 
			else {
				// The boss is snapped and held at forwardLimit only while HP is above Stage3. In
				// the last phase this branch does nothing.
				if (HitPoints > Stage3)
				{if (transform.localPosition.z > forwardLimit) {
					double temp = forwardLimit;
					Vector3 holder = transform.localPosition;
					holder.z = ((float)temp);
					transform.localPosition = holder;
					StopForward = true;
				}
				}
			}
		}

		if (StopForward == yes) {
			transform.Rotate (0,(float)(RotationSpeed * Time.deltaTime),0);
		}

		if (StopForward == yes && NextFire <= Time.time) {
			NextFire = Time.time + FireRate;
			// With the defaults 300/200/100, HP 250 fires projectile1, HP 150 fires projectile2,
			// and HP 100 or less fires projectile3.
			if (HitPoints > Stage2)
			{Instantiate (projectile1, pos.transform.position, pos.transform.rotation);}
			else if (HitPoints <= Stage2 && HitPoints > Stage3)
			{Instantiate (projectile2, pos.transform.position, pos.transform.rotation);}
			else
			{Instantiate (projectile3, pos.transform.position, pos.transform.rotation);
			}
		}

	// These phase values are rewritten every frame, not once. A FireRate change applies from the
	// next shot, because NextFire was already scheduled.
	if (HitPoints <= Stage2 && HitPoints > Stage3) {
		RotationSpeed = Stage2Speed;
		FireRate = Stage2FireRate;
		}
	else if (HitPoints <= Stage3) {
		RotationSpeed = 0;
		FireRate = Stage3FireRate;
		transform.rotation = Quaternion.identity;
		((LeftToRight2)gameObject.GetComponent(typeof(LeftToRight2))).enabled = true;
		((UpDown)gameObject.GetComponent(typeof(UpDown))).enabled = true;
	}
}

	void GotHit1() {
		WeaponDamage Data = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
		
		HitPoints = HitPoints - Data.ShotDam;
	}
	
	void GotHit2() {
		WeaponDamage Data = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
		
		HitPoints = HitPoints - Data.flameDam;
	}

	void GotHit3() {
		WeaponDamage Data = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
		
		HitPoints = HitPoints - Data.BombDam;
	}
}
