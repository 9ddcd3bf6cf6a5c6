/*
 * Shows the five stored high scores and a Main Menu button. Start finds ScoreController; the first
 * Update calls restart on its ScoreWriter, and OnGUI then reads score1 to score5 from that same
 * component on every GUI pass. weee is a latch that goes from 0 to 1 so restart runs only once.
 */
using UnityEngine;

public class FinalScoreDisplay : MonoBehaviour {
	

	public Vector2 textPos = new Vector2(-0.2f, 0.05f);
	public Vector2  buttonPos2 = new Vector2(0.35f, 0.6f);
		public Vector2  buttonPos3 = new Vector2(0.35f, 0.6f);
	public int weee;
	public GameObject ScoreBoard;
	
	
	
	// Use this for initialization
	public void Start () {
		
		
		ScoreBoard = GameObject.Find ("ScoreController");
		
		
	}
	
	public void Update()
	{
		
		// Update runs after Start, so ScoreBoard is already set when restart is called.
		if (weee == 0) {
			
			
			ScoreWriter Scr = (ScoreWriter)ScoreBoard.GetComponent (typeof(ScoreWriter));
			Scr.restart ();
			weee = 1;
			
		}
		
	}
	
	
	public void OnGUI () {
		
		
		
		ScoreWriter Scr = (ScoreWriter)ScoreBoard.GetComponent (typeof(ScoreWriter));
		
		// Label position is a fraction of the screen: textPos.x of -0.2 on an 800-pixel-wide
		// screen gives x = -160, left of the edge.
		GUI.Label (new Rect(Screen.width*textPos.x, Screen.height*textPos.y, 900, 300), "1. " + Scr.score1 + "\n2. " + Scr.score2 + "\n3. " + Scr.score3 + "\n4. " + Scr.score4 + "\n5. " + Scr.score5);
		
		// LoadLevel(1) loads the scene at build index 1.
		if (GUI.Button(new Rect(Screen.width*buttonPos3.x, Screen.height*buttonPos3.y, 200, 50), "Main Menu"))
			Application.LoadLevel(1);
		
	}
	

}
