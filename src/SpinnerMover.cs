/*
 * Once the Enabler's Trigger reports Cont, moves the object along local z until z reaches
 * forwardLimit, then pins z there and stops for good through StopForward. While active it also
 * caps local y at 2.
 */
using UnityEngine;

public class SpinnerMover : MonoBehaviour {
	
	public double ForwardSpeed = 1;
	public double forwardLimit;
	public bool StopForward;
	public GameObject Enabler;
	// Update is called once per frame
	
	public void Update () 
	{
		bool b = true;
		
		
		Trigger trigger = (Trigger)Enabler.GetComponent (typeof(Trigger));
		
		
		
		if (trigger.Cont == b) {
			
			
			if (transform.localPosition.z > forwardLimit) {

				
				// StopForward is never cleared, so after the first snap the object stays put even
				// if z later rises above the limit.
				if (StopForward) {
					
				} else {
					
					transform.Translate (0, 0, (float)(ForwardSpeed * Time.deltaTime));
				}
				
			
				
				
				
			} else if (transform.localPosition.z <= forwardLimit) {
				
				double stop = forwardLimit;
				Vector3 Position = transform.localPosition;
				Position.z = (float)stop;
				transform.localPosition = Position;
				
				StopForward = true;	
				
			}
			if (transform.localPosition.y > 2) {
				
				
				
				
				double stop = 2;
				Vector3 Position = transform.localPosition;
				// Casting 2 to int is exact, so y becomes 2.0.
				Position.y = (int)stop;
				transform.localPosition = Position;
				
				
			}

		}    
	}
}
