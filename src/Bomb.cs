/*
 * Flags bomb damage on enemy-type scripts whose colliders stay inside this trigger, once per
 * physics step while they overlap. Only the first matching script type in the else-if chain is
 * flagged, so an object carrying two of these scripts gets one flag. The shown SpawnLaunchers,
 * SpinningShoot and Trap scripts read BombHit in their own Update, apply bomb damage on their own
 * timer and clear the flag, so damage keeps ticking only while the overlap keeps setting it again.
 */
using UnityEngine;

public class Bomb : MonoBehaviour {
	
	public void Update () {
		
		
		
	}
	
	
	/// <summary>
	/// Called by physics for each collider still inside this trigger; colliders with none of the
	/// listed scripts are ignored.
	/// </summary>
	public void OnTriggerStay(Collider col)
	{
		
		
		
		
		// Each branch looks the component up twice, once to test for it and once to fetch it.
		if (col.GetComponent (typeof(Enemy)) != null) {
			Enemy Scr = (Enemy)col.GetComponent (typeof(Enemy));
			Scr.BombHit = true;
			
			
			
			
			
			
		} else if (col.GetComponent (typeof(SpawnLaunchers)) != null) {
			SpawnLaunchers Scr = (SpawnLaunchers)col.GetComponent (typeof(SpawnLaunchers));
			Scr.BombHit = true;
			
			
		} else if (col.GetComponent (typeof(BossControls2)) != null) {
			
			BossControls2 Scr = (BossControls2)col.GetComponent (typeof(BossControls2));
			Scr.BombHit = true;
			
			
		} else if (col.GetComponent (typeof(Chaser)) != null) {
			
			Chaser Scr = (Chaser)col.GetComponent (typeof(Chaser));
			Scr.BombHit = true;
			
			
		} else if (col.GetComponent (typeof(ChaserShooter)) != null) {
			
			ChaserShooter Scr = (ChaserShooter)col.GetComponent (typeof(ChaserShooter));
			Scr.BombHit = true;
			
			
		}  else if (col.GetComponent (typeof(SpinningShoot)) != null) {
			
			SpinningShoot Scr = (SpinningShoot)col.GetComponent (typeof(SpinningShoot));
			Scr.BombHit = true;
			
			
		} else if (col.GetComponent (typeof(PulseShoot)) != null) {
			
			PulseShoot Scr = (PulseShoot)col.GetComponent (typeof(PulseShoot));
			Scr.BombHit = true;
			
		} else if (col.GetComponent (typeof(Level2Miniboss)) != null) {
			
			Level2Miniboss Scr = (Level2Miniboss)col.GetComponent (typeof(Level2Miniboss));
			Scr.BombHit = true;
		}else if (col.GetComponent (typeof(BossControls3)) != null) {
			
			BossControls3 Scr = (BossControls3)col.GetComponent (typeof(BossControls3));
			Scr.BombHit = true;
		} else if (col.GetComponent (typeof(Asteroid)) != null) {
			Asteroid Scr = (Asteroid)col.GetComponent (typeof(Asteroid));
			Scr.BombHit = true;
		} else if (col.GetComponent (typeof(Trap)) != null) {
			Trap Scr = (Trap)col.GetComponent (typeof(Trap));
			Scr.BombHit = true;
		}
	}
}
