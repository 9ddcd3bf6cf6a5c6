/*
 * While the Enabler's Trigger reports Cont, it caps local y at 2 and translates along its own z
 * axis until local z reaches forwardLimit. It then snaps there and sets StopForward. After that it
 * sweeps x between leftLimit and rightLimit, and the right and left flags choose the direction.
 */
using UnityEngine;

public class BossControls1 : MonoBehaviour {

public double ForwardSpeed = 1;
public double rightLimit;
public double leftLimit;
public double forwardLimit;
	
public bool right = true;
public bool left;
public bool StopForward = false;

public double LRSpeed = 2;
public double force = 1;

public GameObject Enabler;

void Update ()

{
	bool yes = true;

	Trigger enabler = (Trigger)Enabler.GetComponent(typeof(Trigger));

	if (enabler.Cont == yes) {

	if (transform.localPosition.y > 2) {
		float temp = 2;
		Vector3 holder = transform.localPosition;
		holder.y = temp;
		transform.localPosition = holder;
	}

	if (transform.localPosition.z > forwardLimit && StopForward == false) {
		transform.Translate (0, 0, (float)(ForwardSpeed * Time.deltaTime));
	} 
	else if (transform.localPosition.z <= forwardLimit) {
		double temp = forwardLimit;
		Vector3 holder = transform.localPosition;
		holder.z = ((float)temp);
		transform.localPosition = holder;
		StopForward = true;
	}

	if (transform.localPosition.x < rightLimit && right == yes) {
		rigidbody.AddForce((float)(force*Time.deltaTime), 0, 0);
		transform.Translate ((float)(LRSpeed * Time.deltaTime), 0, 0);
	}

	if (transform.localPosition.x > leftLimit && left == yes) {
		rigidbody.AddForce((float)(-force*Time.deltaTime), 0, 0);
		transform.Translate ((float)(-LRSpeed * Time.deltaTime), 0, 0);
	}

	// The direction flips only after the move, so x can pass a limit by one frame's step before
	// turning.
	if (transform.localPosition.x >= rightLimit && right == yes) {
		left = true;
		right = false;
	}

	if (transform.localPosition.x <= leftLimit && left == yes) {
		left = false;
		right = true;
	}
	}
	}
}
