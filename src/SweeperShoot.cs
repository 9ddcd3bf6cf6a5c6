/*
 * Start and Update both have empty bodies, so the component has no behavior of its own.
 */
using UnityEngine;

public class SweeperShoot : MonoBehaviour {
	public void Start () {
	
	}
	

	public void Update () {
	
	}
}
