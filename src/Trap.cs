/*
 * Runs a trap that, once its Enabler's Trigger reports Cont, is pinned to local y 0 and destroyed
 * Decay seconds later. Bomb damage arrives through the BombHit flag and is applied here directly
 * at most every bombRate seconds, and GotHit1 applies shot damage. At zero HitPoints it spawns
 * BOOM and projectile at pos, adds Value to the Stats score and is destroyed.
 */
using UnityEngine;

public class Trap : MonoBehaviour {
	
	public int HitPoints = 3;
	public bool BombHit;
	public double nextTicBomb;
	public double bombRate = 0.25f;
	
	public GameObject player;
	
	public double Decay = 3;
	public double boomTime;
	
	
	public bool HIT;
	
	public GameObject BOOM;
	public GameObject Enabler;
	public int Value = 100;
	public GameObject ScoreHolder;
	
	public GameObject projectile;
	public GameObject pos;
	
	
	// Update is called once per frame	
	
	public void Update () {
		
		bool b = true;
		
		Trigger trigger = (Trigger)Enabler.GetComponent (typeof(Trigger));
		
		
		if (!trigger.Cont) {
			
			// Pushed ahead until Cont holds, so the Decay countdown starts when the trigger turns
			// on.
			boomTime = Time.time + Decay;
			
		}
		
		
		
		if (trigger.Cont) {
			
			if (boomTime <= Time.time) {
				
				Destroy (gameObject);
				
			}
		}
		
		
		if (trigger.Cont == b) {
			if (transform.localPosition.y > 0) {
				
				
				
				
				double stop = 0;
				Vector3 Position = transform.localPosition;
				Position.y = (int)stop;
				transform.localPosition = Position;
				
				
			}
		}
		
		
		// WeaponDamage is fetched every frame, so player must be set even when no damage is taken.
		WeaponDamage wep = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
		
		
		if (HitPoints <= 0) 
			
		{
			
			
			
			Instantiate (BOOM, gameObject.transform.position, gameObject.transform.rotation);
			
			Instantiate (projectile, pos.transform.position, pos.transform.rotation);
			
			ScoreHolder = GameObject.Find ("ScoreController");
			Stats Scr = (Stats)ScoreHolder.GetComponent (typeof(Stats)); 
			// Only score is raised here; scoreChange is left as it is.
			Scr.score = Scr.score + Value;
			Destroy (gameObject);
			
			
			
			
		}
		
		
		
		if (BombHit == b) {
			if (Time.time > nextTicBomb) {
				nextTicBomb = Time.time + bombRate;
				
				// The bomb damage is applied inline, using wep from the top of Update.
				HitPoints = HitPoints - wep.BombDam;
				
			}
		}
		
		if (BombHit == b) {
			BombHit = false;
		}
		
		
		
		
		
		
		
		
		
		
	}
	
	public void GotHit1() {
		
		WeaponDamage wep = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
		
		HitPoints = HitPoints - wep.ShotDam;
		
		
	}
}
