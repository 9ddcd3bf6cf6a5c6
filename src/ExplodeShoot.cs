using System;
using UnityEngine;

/// <summary>
/// Shot that explodes after Decay seconds, hurts the player on contact and awards projectileScore
/// when a Bomb or Pulsate removes it.
/// </summary>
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
		this.Decay = (double)3;
		this.projectileScore = 75;
	}

    public virtual void Awake()
    {
        // The fuse is set once on creation; with Decay 3, a shot spawned at 5s explodes after 8s.
        BOOM = (double)(Time.time + Decay);
    }

    public virtual void Update()
    {
        if (!(Time.time <= (double)BOOM))
        {
            // Pos must be assigned; the explosion spawns at its transform, not at this object.
            UnityEngine.Object.Instantiate(Explode, pos.transform.position, pos.transform.rotation);
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (((Player)col.GetComponent(typeof(Player))) != null)
        {
            Player a = (Player)col.GetComponent(typeof(Player));
            a.GotHit = true;
            UnityEngine.Object.Destroy(gameObject);
        }
        else if (((Bomb)col.GetComponent(typeof(Bomb))) != null)
        {
            ((Stats)((GameObject)GameObject.Find("ScoreController")).GetComponent(typeof(Stats))).score = ((Stats)((GameObject)GameObject.Find("ScoreController")).GetComponent(typeof(Stats))).score + projectileScore;
            UnityEngine.Object.Destroy(gameObject);
        }
        else if (((Pulsate)col.GetComponent(typeof(Pulsate))) != null)
        {
            ((Stats)((GameObject)GameObject.Find("ScoreController")).GetComponent(typeof(Stats))).score = ((Stats)((GameObject)GameObject.Find("ScoreController")).GetComponent(typeof(Stats))).score + projectileScore;
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
