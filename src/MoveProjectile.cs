using UnityEngine;

public class MoveProjectile : MonoBehaviour {
		
	// The speed at which the object will move
	public int moveSpeed = 20;
	
	
	/// <summary>
	/// Moves along its own forward axis, so direction follows the rotation it was spawned with.
	/// </summary>
	public void Update () {
		
		
		gameObject.transform.Translate(0, 0, moveSpeed * Time.deltaTime);
		
		
	}
}
