/*
 * Projectile with no lifetime of its own that reacts only to contact: it flags a Player ship as
 * hit, or adds projectileScore (50 by default) to the ScoreController's Stats when it touches a
 * Bomb or Pulsate, and removes itself in each case.
 */
using System;
using UnityEngine;

[Serializable]
public class HitPlayer : MonoBehaviour
{
	public bool HIT;

	public int projectileScore;

    public HitPlayer()
	{
		this.projectileScore = 50;
	}

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        // Player is tested first, so it takes precedence over the scoring branches.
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
