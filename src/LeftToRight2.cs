using UnityEngine;

/// <summary>
/// Moves along x at LRSpeed between leftLimit and rightLimit, turning at each.
/// </summary>
public class LeftToRight2 : MonoBehaviour {

	public double LRSpeed = 2;
	public double leftLimit;
	public double rightLimit;
	public bool right = true;

	void Update () {
		if (right) {
			transform.Translate ((float)(LRSpeed * Time.deltaTime), 0, 0);
		} else {
			transform.Translate ((float)(-LRSpeed * Time.deltaTime), 0, 0);
		}

		if (transform.localPosition.x >= rightLimit) {
			right = false;
		} else if (transform.localPosition.x <= leftLimit) {
			right = true;
		}
	}
}
