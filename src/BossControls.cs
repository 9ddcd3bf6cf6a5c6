/*
 * Start and Update are both empty, so this component adds no behaviour.
 */
using UnityEngine;

public class BossControls : MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {

	}
	}
