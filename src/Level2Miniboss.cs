/*
 * Runs a spinning miniboss that, once the Trigger on Enabler reports Cont, turns about its Y axis
 * and fires projectile from pos on a timer. Damage arrives through GotHit1 and through timed burn
 * and bomb ticks while OnFire or BombHit is set, each sized by the player's WeaponDamage. At zero
 * hit points it spawns BOOM, increments enable on Boss's BossControls2 and removes itself.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class Level2Miniboss : MonoBehaviour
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

	public double RotationSpeed;

	public double NextFire;

	public double FireRate;

	public GameObject projectile;

	public GameObject pos;

	public GameObject Boss;

	public GameObject BOOM;

	public int Value;

	public GameObject ScoreHolder;

    public Level2Miniboss()
	{
		this.HitPoints = 3;
		this.burnRate = 0.5f;
		this.bombRate = 0.25f;
		this.RotationSpeed = 300;
		this.FireRate = 0.3f;
		this.Value = 500;
	}

    public virtual void Update()
    {
        Trigger enabler = (Trigger)Enabler.GetComponent(typeof(Trigger));
        if (enabler.Cont)
            transform.Rotate(0, (float)(RotationSpeed * Time.deltaTime), 0);
        if (NextFire <= Time.time)
        {
            if (enabler.Cont)
            {
                // Fires at most every 0.3 seconds; NextFire starts at 0, so the first shot comes
                // on the first active frame.
                NextFire = Time.time + FireRate;
                Instantiate(projectile, pos.transform.position, pos.transform.rotation);
            }
        }
        if (HitPoints <= 0)
        {
            Instantiate(BOOM, gameObject.transform.position, gameObject.transform.rotation);
            BossControls2 BossScript = (BossControls2)Boss.GetComponent(typeof(BossControls2));
            // Each destroyed miniboss adds one to the boss's counter.
            BossScript.enable = BossScript.enable + 1;
            Destroy(gameObject);
        }
        // Death is checked before these ticks, so damage applied here takes effect on the next
        // frame.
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
