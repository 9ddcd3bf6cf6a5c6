/*
 * Pushes the rigidbody with WASD: W and S apply force along z scaled by speed, A and D along x
 * scaled by LRspeed, each multiplied by frame time, so opposite keys held together cancel.
 */
using UnityEngine;

public class CharacterMoveForce : MonoBehaviour {
	
	public int LRspeed = 3;
	
	public double speed = 1;
	
	public void Update () {
		
		if (Input.GetKey ("w")) {
			
			rigidbody.AddForce (0, 0, (float)(speed * Time.deltaTime));
			
		}
		
		if (Input.GetKey ("s")) {
			
			rigidbody.AddForce (0, 0, (float)(-speed * Time.deltaTime));
			
		}
		
		if (Input.GetKey ("a")) {
			
			// LRspeed is an int, so its product with deltaTime is already a float and needs no
			// cast, unlike the double speed.
			rigidbody.AddForce (-LRspeed * Time.deltaTime, 0, 0);
		}
		if (Input.GetKey ("d")) {
			
			rigidbody.AddForce (LRspeed * Time.deltaTime, 0, 0);
		}
	}
}
