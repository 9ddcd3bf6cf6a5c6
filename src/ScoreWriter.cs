using UnityEngine;

/// <summary>
/// The high-score table, score1 the highest, kept in PlayerPrefs under BulletHellScore1 to 5.
/// </summary>
public class ScoreWriter : MonoBehaviour {

	public int score1;
	public int score2;
	public int score3;
	public int score4;
	public int score5;

	void Start () {
		score1 = PlayerPrefs.GetInt("BulletHellScore1");
		score2 = PlayerPrefs.GetInt("BulletHellScore2");
		score3 = PlayerPrefs.GetInt("BulletHellScore3");
		score4 = PlayerPrefs.GetInt("BulletHellScore4");
		score5 = PlayerPrefs.GetInt("BulletHellScore5");
	}

	/// <summary>
	/// Records the finished game where it beats an entry, lower entries moving down, and sets the
	/// running score back to 0 for the next game.
	/// </summary>
	public void restart () {
		Stats Data = (Stats)gameObject.GetComponent(typeof(Stats));
		Start();
		int[] table = { score1, score2, score3, score4, score5 };
		for (int i = 0; i < 5; i++) {
			if (Data.score > table[i]) {
				for (int j = 4; j > i; j--) {
					table[j] = table[j - 1];
				}
				table[i] = Data.score;
				break;
			}
		}
		for (int i = 0; i < 5; i++) {
			PlayerPrefs.SetInt("BulletHellScore" + (i + 1), table[i]);
		}
		Start();
		Data.score = 0;
		Data.scoreChange = 0;
	}
}
