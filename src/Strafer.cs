/*
 * Moves an enemy forward and zigzags it between leftLimit and rightLimit while its Enabler's
 * Trigger reports Cont and its Disabler's does not, then destroys it once the Disabler reports
 * Cont. Forward motion has no limit here. Sideways motion combines a rigidbody force with a direct
 * translation, and the direction flips after the step that reaches a limit.
 */
using UnityEngine;

public class Strafer : MonoBehaviour {
	
	public double ForwardSpeed = 1;
	public double rightLimit;
	public double leftLimit;
	public bool right = true;
	public bool left;
	public double LRSpeed= 2;
	public double force = 1;
	public GameObject Enabler;
	public GameObject Disabler;
	
	
	
	// Update is called once per frame
	
	public void Update ()   
	{
		
		
		bool b = true;
		
		
		
		Trigger enabler = (Trigger)Enabler.GetComponent (typeof(Trigger));
		
		Trigger disabler = (Trigger)Disabler.GetComponent (typeof(Trigger));
		
		// Both Enabler and Disabler must carry a Trigger; on the frame the Disabler reports Cont,
		// movement is skipped and the object is destroyed.
		if (enabler.Cont == b && !disabler.Cont) {
			
			transform.Translate (0, 0, (float)(ForwardSpeed * Time.deltaTime));
			
			
			if (transform.localPosition.x < rightLimit && right == b) {
				
				rigidbody.AddForce ((float)(force * Time.deltaTime), 0, 0);  
				transform.Translate ((float)LRSpeed * Time.deltaTime, 0, 0);   
			} 
			
			
			
			if (transform.localPosition.x > leftLimit && left == b) {
				
				rigidbody.AddForce ((float)(-force * Time.deltaTime), 0, 0);
				transform.Translate (-(float)LRSpeed * Time.deltaTime, 0, 0);
				
				
				
				
			}
			
			
			// Example: with rightLimit 4, x at 3.97, LRSpeed 2 and dt 0.02, the step reaches 4.01,
			// and this check then turns it left.
			if (transform.localPosition.x >= rightLimit && right == b) {
				left = true;
				right = false;
			}
			
			
			if (transform.localPosition.x <= leftLimit && left == b) {
				
				left = false;
				right = true;
			}
			
			
		}
		
		if (disabler.Cont == b) 
		{
			
			Destroy (gameObject);
			
		}
	}
}
