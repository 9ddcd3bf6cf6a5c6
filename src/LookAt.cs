/*
 * Each frame, rotates this object so its forward axis points at target.
 */
using System;
using UnityEngine;

[Serializable]
public class LookAt : MonoBehaviour
{
	public GameObject target;

    public LookAt()
	{
	}

    public virtual void Update()
    {
        transform.LookAt(target.transform);
    }

    public virtual void Main()
    {
    }
}
