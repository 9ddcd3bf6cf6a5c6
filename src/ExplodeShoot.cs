/*
 * Projectile that bursts into the Explode prefab at pos once Decay seconds have passed since
 * Awake, unless it touches something first. A Player contact flags the ship as hit, a Bomb or
 * Pulsate contact adds projectileScore to the ScoreController's Stats, and each of these removes
 * the shot.
 */
using System;
using UnityEngine;

[Serializable]
public class ExplodeShoot : MonoBehaviour
{
	public double Decay;

	public double BOOM;

	public GameObject Explode;

	public GameObject pos;

	public bool HIT;

	public int projectileScore;

    public ExplodeShoot()
	{
		this.Decay = 3;
		this.projectileScore = 75;
	}

    public virtual void Awake()
    {
        // BOOM holds the absolute detonation time, 3 seconds after spawn by default.
        BOOM = Time.time + Decay;
    }

    public virtual void Update()
    {
        if (Time.time > BOOM)
        {
            Instantiate(Explode, pos.transform.position, pos.transform.rotation);
            Destroy(gameObject);
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        // Branches are tested in order, so an object with both Player and Bomb counts as the
        // Player case; only score is raised, not scoreChange.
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
