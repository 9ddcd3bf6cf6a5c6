/*
 * On every GUI pass it looks up ScoreController and shows its Stats score. Continue loads scene
 * GoTo, and Main Menu loads scene index 1.
 */
using UnityEngine;

public class EndLevelScoreDisplay : MonoBehaviour {
	
	public int GoTo;
	
	public Vector2 textPos = new Vector2(-0.2f,0.05f);
	
	public Vector2 buttonPos1 = new Vector2(0.35f,0.6f);
	
	public Vector2 buttonPos2 = new Vector2(0.35f,0.6f);
	
	public GameObject ScoreBoard;
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void OnGUI () {
		
		ScoreBoard = GameObject.Find("ScoreController");
		
		Stats ScoreController = (Stats)ScoreBoard.GetComponent(typeof(Stats));
		
		// Positions are fractions of the screen size. For example, textPos.x of -0.2 on a 1000 px
		// wide screen puts the label at x = -200 px.
		GUI.Label(new Rect((Screen.width * textPos.x),(Screen.height * textPos.y),900,300), "1. " + ScoreController.score);
		
		if (GUI.Button(new Rect((Screen.width * buttonPos1.x), (Screen.height * buttonPos1.y),200,50), "Continue")) {
			Application.LoadLevel(GoTo);
		}
		if (GUI.Button(new Rect((Screen.width * buttonPos2.x), (Screen.height * buttonPos2.y),200,50), "Main Menu")) {
			Application.LoadLevel(1);
		}
	}
	
	void Main () {}
}
