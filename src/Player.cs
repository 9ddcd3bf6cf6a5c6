using UnityEngine;

/// <summary>
/// The player's ship: each hit flagged in GotHit costs one of Lives, and losing the last loads GoTo.
/// </summary>
public class Player : MonoBehaviour {

	public bool GotHit;
	public int Lives = 3;
	public int GoTo;

	void Update () {
		if (GotHit) {
			GotHit = false;
			Lives = Lives - 1;
			if (Lives <= 0) {
				Application.LoadLevel(GoTo);
			}
		}
	}
}
