using System;
using UnityEngine;

/// <summary>
/// Hostile shot that disappears after Decay seconds or on touching a FireControl object.
/// </summary>
[Serializable]
public class Enemyshot : MonoBehaviour
{
	public double Decay;

    public Enemyshot()
	{
		this.Decay = (double)8;
	}

    public virtual void Update()
    {
        // Called every frame, but each call only schedules destruction Decay seconds from now.
        UnityEngine.Object.Destroy(gameObject, (float)Decay);
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (((FireControl)col.GetComponent(typeof(FireControl))) != null)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
