using System;
using UnityEngine;

/// <summary>
/// Like HitPlayer but also removed after Decay seconds, 3 by default.
/// </summary>
[Serializable]
public class HitPlayerDecay : MonoBehaviour
{
	public double Decay;

	public bool HIT;

    public int projectileScore;

    public HitPlayerDecay()
	{
		this.Decay = (double)3;
		this.projectileScore = 50;
	}

    public virtual void Update()
    {
        // Each frame only schedules removal Decay seconds ahead.
        UnityEngine.Object.Destroy(gameObject, (float)Decay);
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (((Player)col.GetComponent(typeof(Player))) != null)
        {
            Player a = (Player)col.GetComponent(typeof(Player));
            a.GotHit = true;
            UnityEngine.Object.Destroy((GameObject)gameObject);
        }
        else if (((Bomb)col.GetComponent(typeof(Bomb))) != null)
        {
            ((Stats)((GameObject)GameObject.Find("ScoreController")).GetComponent(typeof(Stats))).score = ((Stats)((GameObject)GameObject.Find("ScoreController")).GetComponent(typeof(Stats))).score + projectileScore;
            UnityEngine.Object.Destroy((GameObject)gameObject);
        }
        else if (((Pulsate)col.GetComponent(typeof(Pulsate))) != null)
        {
            ((Stats)((GameObject)GameObject.Find("ScoreController")).GetComponent(typeof(Stats))).score = ((Stats)((GameObject)GameObject.Find("ScoreController")).GetComponent(typeof(Stats))).score + projectileScore;
            UnityEngine.Object.Destroy((GameObject)gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
