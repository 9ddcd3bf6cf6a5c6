using UnityEngine;

/// <summary>
/// The ship's fire keys: space fires projectile from pos every FireRate, f shows Flame while held,
/// and b drops a bomb at pos at most every BombRate, removed after BombTime.
/// </summary>
public class FireControl : MonoBehaviour {

	public GameObject projectile;
	public GameObject pos;
	public double FireRate = 0.1f;
	public double NextFire;

	public GameObject Flame;

	public GameObject bomb;
	public double BombRate = 3;
	public double BombTime = 1;
	public double NextBomb;

	void Update () {

		if (Input.GetKey ("space") && NextFire <= Time.time) {
			NextFire = Time.time + FireRate;
			Instantiate (projectile, pos.transform.position, pos.transform.rotation);
		}

		// Shown and hidden as BossControls3 does with its Laser.
		bool flame = Input.GetKey ("f");
		Flame.renderer.enabled = flame;
		Flame.collider.enabled = flame;

		if (Input.GetKey ("b") && NextBomb <= Time.time) {
			NextBomb = Time.time + BombRate;
			Destroy (Instantiate (bomb, pos.transform.position, pos.transform.rotation), (float)BombTime);
		}
	}
}
