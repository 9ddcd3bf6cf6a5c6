/*
 * Tracks an enemy's hit points and removes it once they fall to zero or below. GotHit1 applies
 * shot damage, and timed burn and bomb ticks apply while OnFire or BombHit is set, all sized by
 * the WeaponDamage on player.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class Enemy : MonoBehaviour
{
	public int HitPoints;

	public bool OnFire;

	public double nextTicFire;

	public double burnRate;

	public bool BombHit;

	public double nextTicBomb;

	public double bombRate;

	public GameObject player;

    public Enemy()
	{
		this.HitPoints = 3;
		this.burnRate = 0.5f;
		this.bombRate = 0.25f;
	}

    public virtual void Update()
    {
        if (HitPoints <= 0)
            Destroy(gameObject);
        if (OnFire)
        {
            // Burn ticks are spaced by burnRate: a tick at 4.0 allows the next after 4.5, and the
            // flag is then cleared.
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
        // flameDam is read by name through the Boo runtime and subtracted dynamically, then
        // unboxed to int.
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
