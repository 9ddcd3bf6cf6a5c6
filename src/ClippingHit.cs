/*
 * Pays a bonus when an object carrying HitPlayer, HitPlayerDecay or Chaser leaves this trigger
 * while its HIT flag is still false. On exit the three types are tested in that order, and the
 * first match adds clippingScore to the Stats score on the ScoreController object, sets HIT and
 * counts one more in ClipingHits.
 */
using UnityEngine;

public class ClippingHit : MonoBehaviour {

	
	public int ClipingHits;
	public int clippingScore = 500;
	
	public void Update () {
	
	}
	
	public void OnTriggerExit(Collider col)
	{
		
		
		if (col.GetComponent (typeof(HitPlayer)) != null) {
			HitPlayer Scr = (HitPlayer)col.GetComponent (typeof(HitPlayer));
			
			
			if (Scr.HIT == false) {
				
				// The scene needs an object named ScoreController with a Stats component; it is
				// looked up by name on every award.
				Stats Scr5 = (Stats)GameObject.Find("ScoreController").GetComponent (typeof(Stats)); 
				Scr5.score = Scr5.score + clippingScore;
				
				// Setting HIT means a later exit by the same object pays nothing.
				Scr.HIT = true;
				
				ClipingHits = ClipingHits + 1;
				
			}
			
		} else 	if (col.GetComponent (typeof(HitPlayerDecay)) != null) {
			HitPlayerDecay Scr = (HitPlayerDecay)col.GetComponent (typeof(HitPlayerDecay));
			
			
			if (Scr.HIT == false) {

				Stats Scr5 = (Stats)GameObject.Find("ScoreController").GetComponent (typeof(Stats)); 
				
				
				Scr5.score = Scr5.score + clippingScore;
				
				Scr.HIT = true;
				
				ClipingHits = ClipingHits + 1;
				
			}
		} else if (col.GetComponent (typeof(Chaser)) != null) {
			Chaser Scr = (Chaser)col.GetComponent (typeof(Chaser));
			
			
			if (Scr.HIT == false) {
				
				Stats Scr5 = (Stats)GameObject.Find("ScoreController").GetComponent (typeof(Stats)); 
				
				
				Scr5.score = Scr5.score + clippingScore;
				
				Scr.HIT = true;
				
				ClipingHits = ClipingHits + 1;
				
			}
		}
	}
}
