/*
 * When a collider carrying Wall enters this trigger, Holder is moved to pos's position.
 */
using UnityEngine;

public class BossTrackReset : MonoBehaviour {

	public GameObject pos;
	public GameObject Holder;

	void Update () {
		
	}

	void OnTriggerEnter(Collider col) {
		if (col.GetComponent(typeof(Wall)) != null) {
			Holder.transform.position = pos.transform.position;
		}
	}
}
