/*
 * Gives a projectile an 8-second lifetime and removes it on contact with any object carrying
 * FireControl.
 */
using System;
using UnityEngine;

[Serializable]
public class Enemyshot : MonoBehaviour
{
	public double Decay;

    public Enemyshot()
	{
		this.Decay = 8;
	}

    public virtual void Update()
    {
        // Schedules removal Decay seconds after the call.
        Destroy(gameObject, (float)Decay);
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.GetComponent(typeof(FireControl)) != null)
        {
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
