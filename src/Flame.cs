using UnityEngine;

/// <summary>
/// The ship's flame: sets enemies that it overlaps on fire; they burn on their own timers.
/// </summary>
public class Flame : MonoBehaviour {

	public void OnTriggerStay(Collider col)
	{
		// Only the first matching type is set on fire, as in Bomb.
		if (col.GetComponent (typeof(Enemy)) != null) {
			Enemy Scr = (Enemy)col.GetComponent (typeof(Enemy));
			Scr.OnFire = true;
		} else if (col.GetComponent (typeof(Chaser)) != null) {
			Chaser Scr = (Chaser)col.GetComponent (typeof(Chaser));
			Scr.OnFire = true;
		} else if (col.GetComponent (typeof(BossControls2)) != null) {
			BossControls2 Scr = (BossControls2)col.GetComponent (typeof(BossControls2));
			Scr.OnFire = true;
		} else if (col.GetComponent (typeof(SpinningShoot)) != null) {
			SpinningShoot Scr = (SpinningShoot)col.GetComponent (typeof(SpinningShoot));
			Scr.OnFire = true;
		} else if (col.GetComponent (typeof(PulseShoot)) != null) {
			PulseShoot Scr = (PulseShoot)col.GetComponent (typeof(PulseShoot));
			Scr.OnFire = true;
		} else if (col.GetComponent (typeof(Level2Miniboss)) != null) {
			Level2Miniboss Scr = (Level2Miniboss)col.GetComponent (typeof(Level2Miniboss));
			Scr.OnFire = true;
		} else if (col.GetComponent (typeof(SpawnLaunchers)) != null) {
			SpawnLaunchers Scr = (SpawnLaunchers)col.GetComponent (typeof(SpawnLaunchers));
			Scr.OnFire = true;
		}
	}
}
