/*
 * On Awake, finds the object named Player and makes it the target of this object's LookAt.
 */
using System;
using UnityEngine;

[Serializable]
public class FindPlayer : MonoBehaviour
{
	public GameObject found;

    public FindPlayer()
	{
	}

    public virtual void Awake()
    {
        found = GameObject.Find("Player");
        ((LookAt)gameObject.GetComponent(typeof(LookAt))).target = found;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
