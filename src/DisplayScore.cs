/*
 * Lists the five scores held by the ScoreWriter on ScoreController. "Clear data" opens a Yes/No
 * prompt. Yes deletes the five PlayerPrefs score keys and sets weee to 0. The next Update then
 * calls restart on the ScoreWriter and sets weee back to 1.
 */
using UnityEngine;

public class DisplayScore : MonoBehaviour {

	public int GoTo;
	public bool prompt = false;

	public Vector2 textPos = new Vector2(-0.2f,0.05f);

	public Vector2 buttonPos1 = new Vector2(0.35f,0.6f);

	public int weee = 1;

	public GameObject ScoreBoard;

	void Start () {
		ScoreBoard = GameObject.Find("ScoreController");
	}

	void Update () {
		// The restart runs in Update, one frame after the Yes click that set weee to 0 in OnGUI.
		if (weee == 0) {
			ScoreWriter ScoreController = (ScoreWriter)ScoreBoard.GetComponent(typeof(ScoreWriter));
			ScoreController.restart();
			weee = 1;
		}
	}
	
	void OnGUI () {

		bool stopScore = true;

		ScoreWriter ScoreController = (ScoreWriter)ScoreBoard.GetComponent(typeof(ScoreWriter));

		GUI.Label(new Rect((Screen.width * textPos.x),(Screen.height * textPos.y),900,300), "1. " + ScoreController.score1 + "\n" + "2. " + ScoreController.score2 + "\n" + "3. " + ScoreController.score3 + "\n" + "4. " + ScoreController.score4 + "\n" + "5. " + ScoreController.score5);

		if (GUI.Button(new Rect((Screen.width * buttonPos1.x), (Screen.height * buttonPos1.y),200,50), "Clear data")) {
			prompt = true;
		}
		if (prompt == stopScore) {
			// Multiplication binds first, so Yes sits 200 px right and 50 px below the Clear
			// button. No sits directly below it.
			if (GUI.Button(new Rect((Screen.width * buttonPos1.x+200), (Screen.height * buttonPos1.y+50),200,50), "Yes")) {
				PlayerPrefs.DeleteKey("BulletHellScore1");
				PlayerPrefs.DeleteKey("BulletHellScore2");
				PlayerPrefs.DeleteKey("BulletHellScore3");
				PlayerPrefs.DeleteKey("BulletHellScore4");
				PlayerPrefs.DeleteKey("BulletHellScore5");
				weee = 0;
				prompt=false;
			}
			if (GUI.Button(new Rect((Screen.width * buttonPos1.x), (Screen.height * buttonPos1.y+50),200,50), "No")) {
				prompt=false;
			}
		}
	}
	
	void Main () {}
}
