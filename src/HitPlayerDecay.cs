/*
 * Contact-reacting shot with a lifetime: it flags a Player ship as hit, or adds projectileScore to
 * the ScoreController's Stats when it touches a Bomb or Pulsate, removing itself either way, and
 * it is also removed Decay seconds (3 by default) after Update first runs.
 */
using System;
using UnityEngine;

[Serializable]
public class HitPlayerDecay : MonoBehaviour
{
	public double Decay;

	public bool HIT;

    public int projectileScore;

    public HitPlayerDecay()
	{
		this.Decay = 3;
		this.projectileScore = 50;
	}

    public virtual void Update()
    {
        // The first call already schedules removal Decay seconds ahead.
        Destroy(gameObject, (float)Decay);
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        // Player contact scores nothing; only Bomb and Pulsate contacts raise the score.
        if (col.GetComponent(typeof(Player)) != null)
        {
            Player Ship = (Player)col.GetComponent(typeof(Player));
            Ship.GotHit = true;
            Destroy(gameObject);
        }
        else if (col.GetComponent(typeof(Bomb)) != null)
        {
            ((Stats)GameObject.Find("ScoreController").GetComponent(typeof(Stats))).score = ((Stats)GameObject.Find("ScoreController").GetComponent(typeof(Stats))).score + projectileScore;
            Destroy(gameObject);
        }
        else if (col.GetComponent(typeof(Pulsate)) != null)
        {
            ((Stats)GameObject.Find("ScoreController").GetComponent(typeof(Stats))).score = ((Stats)GameObject.Find("ScoreController").GetComponent(typeof(Stats))).score + projectileScore;
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
