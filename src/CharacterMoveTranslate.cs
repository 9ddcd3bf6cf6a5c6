/*
 * Moves the transform directly with WASD and stops each direction at a fixed local-space edge: z
 * between -17.5 and 19, x between -23 and 23.
 */
using UnityEngine;

public class CharacterMoveTranslate : MonoBehaviour {
	
	public int LRspeed = 3;
	
	public double speed = 1;
	
	public void Update () {
		
		if (Input.GetKey ("w")) {
			
			// The edge is tested before stepping, so the last step can go slightly past it: at z
			// 18.99 with speed 1 and a 0.1 s frame, z ends at 19.09 and then stays.
			if (transform.localPosition.z >= 19) {
			} else {
				transform.Translate (0, 0, (float)(speed * Time.deltaTime));
			}
		}
		
		if (Input.GetKey ("s")) {
		if (transform.localPosition.z <= -17.5) {
			} else {
			transform.Translate (0, 0, (float)(-speed * Time.deltaTime));
		}
		}
		
		
		if (Input.GetKey ("a")) {
			
			if (transform.localPosition.x <= -23) {
			} else {
			transform.Translate (-LRspeed * Time.deltaTime, 0, 0);
		}
		
		}
		if (Input.GetKey ("d")) {
			
			if (transform.localPosition.x >= 23) {
			} else {
			transform.Translate (LRspeed * Time.deltaTime, 0, 0);
			}
		}
	}
}
