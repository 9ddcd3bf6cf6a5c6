/*
 * Drives an enemy that waits for its Enabler's Trigger to report Cont, then advances to
 * forwardLimit, sweeps between leftLimit and rightLimit, and fires from six launch points on
 * staggered timers. Until Cont is set, the six fire times are pushed ahead every frame to
 * startTime plus one to six FireRate steps, so the stagger counts from the moment the trigger
 * turns on; after firing, each slot repeats every ResetRate seconds. HitPoints picks the
 * projectile set, and damage comes from GotHit1, from flame ticks through OnFire and from bomb
 * ticks through BombHit, each reading its amount from the player's WeaponDamage.
 */
using UnityEngine;

public class SpawnLaunchers : MonoBehaviour {

	/// <summary>
	/// Step along local z each frame until z reaches forwardLimit.
	/// </summary>
	public double ForwardSpeed = 1;
	public double rightLimit;
	public double leftLimit;
	public double forwardLimit;
	public bool right = true;
	public bool left;
	public bool StopForward;
	public double LRSpeed= 2;
	public double force = 1;
	public GameObject Enabler;
	/// <summary>
	/// With the defaults 300, 200 and 100, the first set fires at 201 to 300 HitPoints, the second
	/// at 101 to 200, the third at 100 and below, and the object dies at 0 or less.
	/// </summary>
	public int HitPoints = 300;
	public int Stage2=200;
	public int Stage3= 100;
	public GameObject player;
	public bool OnFire;
	public double nextTic;
	/// <summary>
	/// Seconds between flame ticks; 0.5 allows at most two ticks per second.
	/// </summary>
	public double burnRate = 0.5f;
	public bool BombHit;
	public double nextTicBomb;
	/// <summary>
	/// Seconds between bomb ticks; 0.25 allows at most four per second.
	/// </summary>
	public double bombRate = 0.25f;



	public GameObject projectile1;
	public GameObject pos1;
	public GameObject projectile2;
	public GameObject pos2;
	public GameObject projectile3;
	public GameObject pos3;
	public GameObject projectile4;
	public GameObject pos4;
	public GameObject projectile5;
	public GameObject pos5;
	public GameObject projectile6;
	public GameObject pos6;
	public GameObject projectile7;
	public GameObject pos7;
	public GameObject projectile8;
	public GameObject pos8;
	public GameObject projectile9;
	public GameObject pos9;
	public GameObject projectile10;
	public GameObject pos10;
	public GameObject projectile11;
	public GameObject pos11;
	public GameObject projectile12;
	public GameObject pos12;

	public GameObject projectile13;
	public GameObject pos13;
	public GameObject projectile14;
	public GameObject pos14;
	public GameObject projectile15;
	public GameObject pos15;
	public GameObject projectile16;
	public GameObject pos16;
	public GameObject projectile17;
	public GameObject pos17;
	public GameObject projectile18;
	public GameObject pos18;
	/// <summary>
	/// Extra delay before the first shot once the trigger turns on.
	/// </summary>
	public double startTime;
	public double FireRate;
	public double NextFire1;
	public double NextFire2;
	public double NextFire3;
	public double NextFire4;
	public double NextFire5;
	public double NextFire6;
	/// <summary>
	/// Wait after each shot; all six slots share it, so the spacing set by FireRate roughly carries
	/// over into later volleys.
	/// </summary>
	public double ResetRate;
	
	public GameObject BOOM;
	
	// Update is called once per frame
	
	public void Update () {
		
		
		
		// b is just true, so comparisons with it are plain flag tests.
		bool b = true;
		
		// Enabler must hold a Trigger; it is fetched again every frame.
		Trigger trigger = (Trigger)Enabler.GetComponent (typeof(Trigger));
		
		// Destroy takes effect at the end of the frame, so the rest of Update still runs this
		// frame, firing included.
		if (HitPoints <= 0) 
		{
			
			Instantiate (BOOM, gameObject.transform.position, gameObject.transform.rotation);
			Destroy (gameObject);
			
		}
		// Example: with startTime 2 and FireRate 0.5 at Time.time 10, the times become 12.5, 13,
		// 13.5, 14, 14.5 and 15; they keep sliding forward until Cont turns true, and the last
		// values set then stand.
		if (!trigger.Cont) {
			

			
			NextFire1 = Time.time + startTime + FireRate;
			NextFire2 = Time.time + startTime + FireRate * 2;
			NextFire3 = Time.time + startTime + FireRate * 3;
			NextFire4 = Time.time + startTime + FireRate * 4;
			NextFire5 = Time.time + startTime + FireRate * 5;
			NextFire6 = Time.time + startTime + FireRate * 6;

		}
		
		
		
		// Flame damage ticks every burnRate seconds while Flame keeps setting OnFire, which is
		// cleared each frame.
		if (OnFire == b) {
			if (Time.time > nextTic) {
				nextTic = Time.time + burnRate;
				GotHit2 ();
			}
		}
		
		if (OnFire == b) {
			OnFire = false;
		}
		
		// Bomb damage follows the same pattern as flame: the flag must be set again each frame,
		// and damage lands at most every bombRate seconds.
		if (BombHit == b) {
			if (Time.time > nextTicBomb) {
				nextTicBomb = Time.time + bombRate;
				GotHit3 ();
			}
		}
		
		if (BombHit == b) {
			BombHit = false;
		}	
		
		if (trigger.Cont == b) {
			
			
			// Advances only while StopForward is false; once z has been snapped to forwardLimit,
			// StopForward stays true and the advance never resumes.
			if (transform.localPosition.z > forwardLimit) {
				
				if (StopForward) {
					
				} else {
					
					transform.Translate (0, 0, (float)(ForwardSpeed * Time.deltaTime));
				}
				
				
				
				
				
				
				
				
			} else if (transform.localPosition.z <= forwardLimit) {
				
				// Snaps z onto forwardLimit so an overshoot from the last step does not remain.
				double stop = forwardLimit;
				Vector3 Position = transform.localPosition;
				Position.z = (float)stop;
				transform.localPosition = Position;
				
				StopForward = true;	
				
			}
			
			
			

			// The sideways push is both a force on the rigidbody, which adds velocity, and a
			// direct per-frame translation.
			if (transform.localPosition.x < rightLimit && right == b) {
				
				rigidbody.AddForce ((float)(force * Time.deltaTime), 0, 0);
				transform.Translate ((float)LRSpeed * Time.deltaTime, 0, 0);   
			} 


			
			if (transform.localPosition.x > leftLimit && left == b) {
				
				rigidbody.AddForce ((float)(-force * Time.deltaTime), 0, 0);
				
				transform.Translate (-(float)LRSpeed * Time.deltaTime, 0, 0);
				
				
				
				
			}
			
			
			// The direction flips after the move that reaches a limit: with rightLimit 5, x at
			// 4.98, LRSpeed 2 and dt 0.02, x reaches 5.02 and the next frame moves left.
			if (transform.localPosition.x >= rightLimit && right == b) {
				left = true;
				right = false;
			}
			
			
			if (transform.localPosition.x <= leftLimit && left == b) {

				left = false;
				right = true;
			}

			
		}

		
		
		// Firing is not gated on Cont; it waits only because the times are pushed ahead before
		// Cont, so startTime + FireRate must be above zero or slot 1 fires while waiting. Each
		// slot n spawns projectile and pos n, n+6 or n+12 by stage.
		if (NextFire1 <= Time.time) {
			NextFire1 = Time.time + ResetRate;
			
			if (HitPoints > Stage2) {
				
				Instantiate (projectile1, pos1.transform.position, pos1.transform.rotation);
				
			} 
			
			else if (HitPoints > Stage3) {
				
				Instantiate (projectile7, pos7.transform.position, pos7.transform.rotation);
				
				
			} else {
				
				
				Instantiate (projectile13, pos13.transform.position, pos13.transform.rotation);
				
				
				
			}
				
		}
		
		
		
		if (NextFire2 <= Time.time) {
			NextFire2 = Time.time + ResetRate;
			
			if (HitPoints > Stage2) {
				
				Instantiate (projectile2, pos2.transform.position, pos2.transform.rotation);
				
				
			} else if (HitPoints > Stage3) {
				
				Instantiate (projectile8, pos8.transform.position, pos8.transform.rotation);
				
				
			} else {
				
				
				Instantiate (projectile14, pos14.transform.position, pos14.transform.rotation);
				
				
				
			}
		}
		
		
		if (NextFire3 <= Time.time) {
			NextFire3 = Time.time + ResetRate;
			
			if (HitPoints > Stage2) {
				
				Instantiate (projectile3, pos3.transform.position, pos3.transform.rotation);			
				
			} else if (HitPoints > Stage3) {
				
				Instantiate (projectile9, pos9.transform.position, pos9.transform.rotation);				
				
			} else {
				
				
				Instantiate (projectile15, pos15.transform.position, pos15.transform.rotation);
				
				
				
			}
		}
		
		
		if (NextFire4 <= Time.time) {
			NextFire4 = Time.time + ResetRate;
			
			if (HitPoints > Stage2) {
				Instantiate (projectile4, pos4.transform.position, pos4.transform.rotation);
			} else if (HitPoints > Stage3) {
				
				Instantiate (projectile10, pos10.transform.position, pos10.transform.rotation);
				
				
			} else {
				
				
				Instantiate (projectile16, pos16.transform.position, pos16.transform.rotation);
				
				
				
			}
			
		}
		
		
		if (NextFire5 <= Time.time) {
			NextFire5 = Time.time + ResetRate;
			
			if (HitPoints > Stage2) {
				
				Instantiate (projectile5, pos5.transform.position, pos5.transform.rotation);	
				
			} else if (HitPoints > Stage3) {
				
				Instantiate (projectile11, pos11.transform.position, pos11.transform.rotation);
				
				
			} else {
				
				
				Instantiate (projectile17, pos17.transform.position, pos17.transform.rotation);
				
				
				
			}
		}
		
		
		if (NextFire6 <= Time.time) {
			NextFire6 = Time.time + ResetRate;
			
			
			if (HitPoints > Stage2) {
				
				Instantiate (projectile6, pos6.transform.position, pos6.transform.rotation);
				
			} else if (HitPoints > Stage3) {
				
				Instantiate (projectile12, pos12.transform.position, pos12.transform.rotation);
				
				
			} else {
				
				
				Instantiate (projectile18, pos18.transform.position, pos18.transform.rotation);
				
				
				
			}
			
			
		}
		

	}
	
	
	
	/// <summary>
	/// Applies one shot's damage, read from the player's WeaponDamage at call time; player must be
	/// set.
	/// </summary>
	public void GotHit1() {
		
		
		WeaponDamage wep = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
		
		HitPoints = HitPoints - wep.ShotDam;
		
		
		
	}
	
	/// <summary>
	/// One flame tick, called from the OnFire check in Update.
	/// </summary>
	public void GotHit2()
	{
		WeaponDamage wep = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
		
		HitPoints = HitPoints - wep.flameDam;
	}
	
	/// <summary>
	/// One bomb tick, called from the BombHit check in Update.
	/// </summary>
	public void GotHit3()
	{
		
		
		
		WeaponDamage wep = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
		
		HitPoints = HitPoints - wep.BombDam;
		
		
		
	}
	

}
