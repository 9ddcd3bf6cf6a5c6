/*
 * Loads scene index NextLevel once LoadDelay seconds have passed since Start.
 */
using UnityEngine;

public class DelayedNextLevel : MonoBehaviour {
	
	public int NextLevel;
	public double LoadTime;
	public double LoadDelay;
	
	void Start () {
		LoadTime = Time.time + LoadDelay;
	}
	
	void Update () {
		if (Time.time > LoadTime) {
			Application.LoadLevel(NextLevel);
		}
	}
}
