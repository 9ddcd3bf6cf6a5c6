/*
 * Drives an enemy that waits until the Trigger on Enabler reports Cont, then repeatedly lunges in
 * a randomly skewed direction, fires projectile from pos and removes itself after Decay seconds.
 * Update reads Enabler's Cont every frame, so that Trigger must be present. Damage comes through
 * GotHit1 or the BombHit flag and is sized by the player's WeaponDamage; at zero hit points it
 * spawns BOOM and adds Value to the ScoreController's Stats.
 */
using System;
using UnityEngine;

[Serializable]
public class ChaserShooter : MonoBehaviour
{
	public int HitPoints;

	public bool BombHit;

	public double nextTicBomb;

	public double bombRate;

	public GameObject player;

	public double Decay;

	public double boomTime;

	public bool HIT;

	public GameObject BOOM;

	public GameObject Enabler;

	public double Delay;

	public double launch;

	public double moveSpeed;

	public int Value;

	public GameObject ScoreHolder;

	public float Rand;

	public int RandValue;

	public int MinAngle;

	public int MaxAngle;

	public double NextFire;

	public double FireRate;

	public GameObject projectile;

	public GameObject pos;

	public GameObject EXP;

    public ChaserShooter()
	{
		this.HitPoints = 3;
		this.bombRate = 0.25f;
		this.Decay = 3;
		this.Delay = 8;
		this.moveSpeed = 1000;
		this.Value = 100;
		this.MinAngle = -30;
		this.MaxAngle = 30;
		this.FireRate = 0.1f;
	}

    public virtual void Update()
    {
        Trigger enabler = (Trigger)Enabler.GetComponent(typeof(Trigger));
        // While inactive, boomTime keeps being pushed to now plus Decay, so the 3-second lifetime
        // countdown starts only on the first active frame.
        if (!enabler.Cont)
            boomTime = Time.time + Decay;
        else if (boomTime <= Time.time)
            Destroy(gameObject);
        if (enabler.Cont)
        {
            if (transform.localPosition.y > 0)
            {
                Vector3 holder = transform.localPosition;
                holder.y = 0;
                transform.localPosition = holder;
            }
        }
        if (Time.time >= launch)
        {
            if (enabler.Cont)
            {
                // Zeroes the current velocity so each lunge starts from rest instead of adding to
                // the last one.
                rigidbody.velocity = rigidbody.velocity.normalized * 0;
                ((LookAt)gameObject.GetComponent(typeof(LookAt))).enabled = false;
                // Random.Range with int bounds excludes the maximum, so Rand falls in -30..29 by
                // default; the 0-or-1 coin flip may then negate it, so 12 becomes -12.
                Rand = UnityEngine.Random.Range(MinAngle, MaxAngle);
                RandValue = UnityEngine.Random.Range(0, 2);
                if (RandValue >= 1)
                    Rand *= -1;
                transform.Rotate(0, Rand, 0);
                rigidbody.AddRelativeForce(Vector3.forward * (float)moveSpeed);
                launch = Time.time + Delay;
            }
        }
        if (!((LookAt)gameObject.GetComponent(typeof(LookAt))).enabled)
            ((LookAt)gameObject.GetComponent(typeof(LookAt))).enabled = true;
        if (NextFire <= Time.time)
        {
            if (enabler.Cont)
            {
                NextFire = Time.time + FireRate;
                Instantiate(projectile, pos.transform.position, pos.transform.rotation);
            }
        }
        WeaponDamage Data = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
        // This check runs before bomb damage below, so hit points lost to a bomb this frame cause
        // death on the next frame.
        if (HitPoints <= 0)
        {
            Instantiate(BOOM, gameObject.transform.position, EXP.transform.rotation);
            ScoreHolder = GameObject.Find("ScoreController");
            Stats ScoreController = (Stats)ScoreHolder.GetComponent(typeof(Stats));
            ScoreController.score = ScoreController.score + Value;
            ScoreController.scoreChange = ScoreController.scoreChange + Value;
            Destroy(gameObject);
        }
        if (BombHit)
        {
            // Bomb damage lands at most once per bombRate: a tick at 5.0 allows the next only
            // after 5.25.
            if (Time.time > nextTicBomb)
            {
                nextTicBomb = Time.time + bombRate;
                HitPoints -= Data.BombDam;
            }
        }
        // The flag is cleared every frame, so bomb damage continues only while it is set again.
        if (BombHit)
            BombHit = false;
    }

    public virtual void GotHit1()
    {
        WeaponDamage a = (WeaponDamage)player.GetComponent(typeof(WeaponDamage));
        HitPoints -= a.ShotDam;
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        // Touching any object with a Player component flags that ship as hit and removes this
        // enemy with no score awarded.
        if (col.GetComponent(typeof(Player)) != null)
        {
            Player Ship = (Player)col.GetComponent(typeof(Player));
            Ship.GotHit = true;
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
