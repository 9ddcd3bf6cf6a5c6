using UnityEngine;

/// <summary>
/// Moves along z at UDSpeed between downLimit and upLimit, turning at each.
/// </summary>
public class UpDown : MonoBehaviour {

	public double UDSpeed = 2;
	public double downLimit;
	public double upLimit;
	public bool up = true;

	void Update () {
		if (up) {
			transform.Translate (0, 0, (float)(UDSpeed * Time.deltaTime));
		} else {
			transform.Translate (0, 0, (float)(-UDSpeed * Time.deltaTime));
		}

		if (transform.localPosition.z >= upLimit) {
			up = false;
		} else if (transform.localPosition.z <= downLimit) {
			up = true;
		}
	}
}
