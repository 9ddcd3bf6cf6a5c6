/*
 * Makes an object lunge forward with moveSpeed force every Delay seconds once the Trigger on
 * Enabler reports Cont, clearing its previous motion before each push.
 */
using System;
using UnityEngine;

[Serializable]
public class DelayedChase : MonoBehaviour
{
	public double Delay;

	public double launch;

	public double moveSpeed;

	public GameObject Enabler;

    public DelayedChase()
	{
		this.Delay = 8;
		this.moveSpeed = 1000;
	}

    public virtual void Awake()
    {
    }

    public virtual void Update()
    {
        Trigger enabler = (Trigger)Enabler.GetComponent(typeof(Trigger));
        if (Time.time >= launch)
        {
            if (enabler.Cont)
            {
                rigidbody.velocity = rigidbody.velocity.normalized * 0;
                ((LookAt)gameObject.GetComponent(typeof(LookAt))).enabled = false;
                rigidbody.AddRelativeForce(Vector3.forward * (float)moveSpeed);
                launch = Time.time + Delay;
            }
        }
        if (!((LookAt)gameObject.GetComponent(typeof(LookAt))).enabled)
            ((LookAt)gameObject.GetComponent(typeof(LookAt))).enabled = true;
    }

    public virtual void Main()
    {
    }
}
