/*
 * Drives an enemy that waits for the Trigger on Enabler to report Cont, then fires a volley of
 * projectile from six points every FireRate seconds and removes itself after Decay seconds. Damage
 * comes from GotHit1 and from burn and bomb ticks while OnFire or BombHit is set, sized by the
 * player's WeaponDamage. At zero hit points it spawns BOOM and adds Value to both score and
 * scoreChange of the ScoreController's Stats before being removed.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class PulseShoot : MonoBehaviour
{
	public int HitPoints;

	public bool OnFire;

	public double nextTicFire;

	public double burnRate;

	public bool BombHit;

	public double nextTicBomb;

	public double bombRate;

	public GameObject player;

	public GameObject Enabler;

	public double NextFire;

	public double FireRate;

	public GameObject projectile;

	public GameObject pos1;

	public GameObject pos2;

	public GameObject pos3;

	public GameObject pos4;

	public GameObject pos5;

	public GameObject pos6;

	public double Decay;

	public double boomTime;

	public int Value;

	public GameObject ScoreHolder;

	public GameObject BOOM;

	public GameObject EXP;

    public PulseShoot()
	{
		this.HitPoints = 3;
		this.burnRate = 0.5f;
		this.bombRate = 0.25f;
		this.FireRate = 0.1f;
		this.Decay = 3;
		this.Value = 100;
	}

    public virtual void Update()
    {
        Trigger enabler = (Trigger)Enabler.GetComponent(typeof(Trigger));
        if (!enabler.Cont)
            boomTime = Time.time + Decay;
        else if (boomTime <= Time.time)
            Destroy(gameObject);
        if (enabler.Cont)
        {
            // Caps local height at 2 while active.
            if (transform.localPosition.y > 2)
            {
                Vector3 holder = transform.localPosition;
                holder.y = 2;
                transform.localPosition = holder;
            }
        }
        if (HitPoints <= 0)
        {
            // The explosion takes EXP's rotation rather than this object's.
            Instantiate(BOOM, gameObject.transform.position, EXP.transform.rotation);
            ScoreHolder = GameObject.Find("ScoreController");
            Stats ScoreController = (Stats)ScoreHolder.GetComponent(typeof(Stats));
            ScoreController.score = ScoreController.score + Value;
            ScoreController.scoreChange = ScoreController.scoreChange + Value;
            Destroy(gameObject);
        }
        if (NextFire <= Time.time)
        {
            if (enabler.Cont)
            {
                // One timer covers all six spawns, so each volley releases six projectiles at
                // once, up to ten volleys a second at the default rate.
                NextFire = Time.time + FireRate;
                Instantiate(projectile, pos1.transform.position, pos1.transform.rotation);
                Instantiate(projectile, pos2.transform.position, pos2.transform.rotation);
                Instantiate(projectile, pos3.transform.position, pos3.transform.rotation);
                Instantiate(projectile, pos4.transform.position, pos4.transform.rotation);
                Instantiate(projectile, pos5.transform.position, pos5.transform.rotation);
                Instantiate(projectile, pos6.transform.position, pos6.transform.rotation);
            }
        }
        // Burn damage ticks at most every burnRate seconds and, like bomb damage below, only while
        // its flag is set again each frame.
        if (OnFire)
        {
            if (Time.time > nextTicFire)
            {
                nextTicFire = Time.time + burnRate;
                GotHit2();
            }
        }
        if (OnFire)
            OnFire = false;
        if (BombHit)
        {
            if (Time.time > nextTicBomb)
            {
                nextTicBomb = Time.time + bombRate;
                GotHit3();
            }
        }
        if (BombHit)
            BombHit = false;
    }

    public virtual void GotHit1()
    {
        WeaponDamage a = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
        HitPoints -= a.ShotDam;
    }

    public virtual void GotHit2()
    {
        WeaponDamage a = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
        // flameDam is looked up by name at run time and subtracted dynamically before unboxing to
        // int.
        HitPoints = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", HitPoints, UnityScript.Lang.UnityRuntimeServices.GetProperty(a, "flameDam")));
    }

    public virtual void GotHit3()
    {
        WeaponDamage a = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
        HitPoints -= a.BombDam;
    }

    public virtual void Main()
    {
    }
}
