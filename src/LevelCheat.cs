/*
 * Holding key 1, 2 or 3 loads scene build index 2, 4 or 6; GetKey is true on every frame the key
 * is down.
 */
using UnityEngine;

public class LevelCheat : MonoBehaviour {
	
	public void Update () {
		
		if (Input.GetKey ("1")) {
			Application.LoadLevel (2);	
		}
		
		
		if (Input.GetKey ("2")) {
			Application.LoadLevel (4);	
		}
		
		if (Input.GetKey ("3")) {
			
			Application.LoadLevel (6);	
			
		}
		
	}


}
