/*
 * Shows this object's renderer only while the Enabler's Trigger reports Cont and the Boss's
 * SpawnLaunchers HitPoints is at least HPpoint. Otherwise the renderer is hidden.
 */
using UnityEngine;

public class BossHitpoints1 : MonoBehaviour {

public GameObject Boss;
public int HPpoint;
public int HP;

public GameObject Enabler;

public bool Enabled;

void Update () {

bool yes = true;

	HP = ((SpawnLaunchers)Boss.GetComponent(typeof(SpawnLaunchers))).HitPoints;
	
	Enabled = ((Trigger)Enabler.GetComponent(typeof(Trigger))).Cont;

	if (!Enabled) {
			gameObject.renderer.enabled = false;
		}
	
		else if (Enabled == yes && HP >= HPpoint) {
			gameObject.renderer.enabled = true;
		} 
		else
		{
			gameObject.renderer.enabled = false;
		}
	}
}
