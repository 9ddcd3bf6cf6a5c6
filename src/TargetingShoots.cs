/*
 * Holds a projectile for Delay seconds after it wakes, then turns off its LookAt component, gives
 * the rigidbody one relative forward push of moveSpeed, and disables itself so the push happens
 * once.
 */
using UnityEngine;

public class TargetingShoots : MonoBehaviour {

	public double Delay = 1;
	public double launch;
	public double moveSpeed = 1000;
	
	public void Awake () {
		
		launch = Time.time + Delay;
	
	}
	
	
	public void Update () {
		
		if (Time.time >= launch) {
		// The object must carry a LookAt component.
		gameObject.GetComponent<LookAt>().enabled = false;
		rigidbody.AddRelativeForce(Vector3.forward * (float)moveSpeed);
		gameObject.GetComponent<TargetingShoots>().enabled = false;
	
		}
	}
}
