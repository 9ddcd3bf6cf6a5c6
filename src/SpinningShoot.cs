/*
 * Runs a spinning enemy: while its Enabler's Trigger reports Cont, it turns about y at
 * RotationSpeed degrees per second, fires projectile from pos every FireRate seconds, and destroys
 * itself Decay seconds after Cont first holds. At zero HitPoints it spawns BOOM, adds Value to
 * both score and scoreChange on the ScoreController's Stats, and is destroyed. Flame and bomb
 * damage arrive as the OnFire and BombHit flags, which Update turns into timed ticks and then
 * clears.
 */
using UnityEngine;

public class SpinningShoot : MonoBehaviour {
	
	public int HitPoints = 3; 
	public bool OnFire;
	public double nextTicFire;
	public double burnRate = 0.5f;
	public bool BombHit;
	public double nextTicBomb;
	public double bombRate = 0.25f;
	
	public GameObject player;
	public GameObject Enabler;
	
	public double RotationSpeed = 25;
	public double NextFire;
	public double FireRate = 0.1f;
	public GameObject projectile;
	public GameObject pos;
	public double Decay = 3;
	public double boomTime;
	public int Value = 100;
	public GameObject ScoreHolder;
	
	public GameObject BOOM;
	public GameObject EXP;
	// Update is called once per frame
	
	public void Update () 
	{
		
		bool b = true;
		
		Trigger trigger = (Trigger)Enabler.GetComponent (typeof(Trigger));
		
		
		if (!trigger.Cont) {
			
			// boomTime is pushed ahead every frame until Cont holds, so the lifetime counts from
			// then: with Decay 3 and Cont first seen just after 10, destruction comes at about 13.
			boomTime = Time.time + Decay;
			
		}
		
		
		
		if (trigger.Cont) {
			
			if (boomTime <= Time.time) {
				
				Destroy (gameObject);
				
			}
		}
		
		
		if (trigger.Cont == b) 
		{
			transform.Rotate (0, (float)RotationSpeed * Time.deltaTime, 0);
		}
		
		
		// This cap on y runs every frame, whether or not the trigger is active.
		if (transform.localPosition.y > 2) {
			
			
			
			
			double stop = 2;
			Vector3 Position = transform.localPosition;
			Position.y = (int)stop;
			transform.localPosition = Position;
			
			
		}
		
		
		// NextFire advances only when a shot is fired, so before Cont it stays in the past and the
		// first shot comes on the first Cont frame.
		if (NextFire <= Time.time) 
		{
			
			if (trigger.Cont == b) {
				
				NextFire = Time.time + FireRate;
				Instantiate (projectile, pos.transform.position, pos.transform.rotation);
				
			}
			
		}
		
		
		// Only this path adds score; destruction at boomTime pays nothing.
		if (HitPoints <= 0) 
		
		{
			// The explosion takes its rotation from EXP rather than from the spinning object.
			Instantiate (BOOM, gameObject.transform.position, EXP.transform.rotation);
			
			
			
			ScoreHolder = GameObject.Find ("ScoreController");
			Stats Scr = (Stats)ScoreHolder.GetComponent (typeof(Stats)); 
			Scr.score = Scr.score + Value;
			Scr.scoreChange = Scr.scoreChange + Value;
			Destroy (gameObject);
			
		}
		
		
		
		
		
		if (OnFire == b) {
			if (Time.time > nextTicFire) {
				nextTicFire = Time.time + burnRate;
				GotHit2 ();
			}
		}
		
		if (OnFire)
		{
			OnFire = false;
		}
		
		if (BombHit == b) {
			if (Time.time > nextTicBomb) {
				nextTicBomb = Time.time + bombRate;
				GotHit3 ();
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
	
	public void GotHit2()
	{
		
		
		WeaponDamage wep = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
		
		// If flameDam is fractional, Convert.ToInt32 rounds the difference to the nearest integer,
		// with ties going to the even number.
		HitPoints = System.Convert.ToInt32 (HitPoints - wep.flameDam);
		
	}
	
	public void GotHit3()
	{
		
		
		WeaponDamage wep = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
		
		HitPoints = HitPoints - wep.BombDam;
		
		
		
	}
	


}
