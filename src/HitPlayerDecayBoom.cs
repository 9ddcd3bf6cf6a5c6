/*
 * Shot that spawns BOOM at its own position and removes itself Decay seconds after Awake. A Player
 * contact flags the ship as hit; a Bomb contact removes it with no score and no BOOM.
 */
using System;
using UnityEngine;

[Serializable]
public class HitPlayerDecayBoom : MonoBehaviour
{
	public double Decay;

	public double boomTime;

	public bool HIT;

	public GameObject BOOM;

    public HitPlayerDecayBoom()
	{
		this.Decay = 3;
	}

    public virtual void Awake()
    {
        // Stores the absolute time of the burst, not a duration.
        boomTime = Time.time + Decay;
    }

    public virtual void Update()
    {
        if (boomTime <= Time.time)
        {
            Instantiate(BOOM, gameObject.transform.position, gameObject.transform.rotation);
            Destroy(gameObject);
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.GetComponent(typeof(Player)) != null)
        {
            Player Ship = (Player)col.GetComponent(typeof(Player));
            Ship.GotHit = true;
            Destroy(gameObject);
        }
        else if (col.GetComponent(typeof(Bomb)) != null)
        {
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
