/*
 * Flags any Player ship it touches as hit and, unlike the projectiles, does not remove itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Obsticle : MonoBehaviour
{
    public Obsticle()
	{
	}

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.GetComponent(typeof(Player)) != null)
        {
            Player Ship = (Player)col.GetComponent(typeof(Player));
            Ship.GotHit = true;
        }
    }

    public virtual void Main()
    {
    }
}
