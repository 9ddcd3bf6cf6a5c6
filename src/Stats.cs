using UnityEngine;

/// <summary>
/// The running score on ScoreController, kept across level loads for the score screens.
/// </summary>
public class Stats : MonoBehaviour {

	public int score;
	public int scoreChange;

	void Awake () {
		DontDestroyOnLoad(gameObject);
	}
}
