/*
 * Emits projectile1 from pos1 every fireRate seconds, but only while Enabler's Trigger reports
 * Cont and Disabler's does not.
 */
using System;
using UnityEngine;

[Serializable]
public class SimpleEmiter : MonoBehaviour
{
	public GameObject pos1;

	public double nextFire;

	public double fireRate;

	public GameObject projectile1;

	public GameObject Enabler;

	public GameObject Disabler;

    public SimpleEmiter()
	{
		this.fireRate = 1;
	}

    public virtual void Update()
    {
        Trigger enabler = (Trigger)Enabler.GetComponent(typeof(Trigger));
        Trigger disabler = (Trigger)Disabler.GetComponent(typeof(Trigger));
        // nextFire starts at 0, so the first shot comes on the first frame both conditions hold.
        if (Time.time > nextFire)
        {
            if (enabler.Cont)
            {
                if (!disabler.Cont)
                {
                    nextFire = Time.time + fireRate;
                    Instantiate(projectile1, pos1.transform.position, pos1.transform.rotation);
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
