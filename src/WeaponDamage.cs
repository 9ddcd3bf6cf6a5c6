using UnityEngine;

/// <summary>
/// Damage of the ship's shot, flame and bomb, read by every enemy through its player field.
/// </summary>
public class WeaponDamage : MonoBehaviour {

	public int ShotDam = 1;
	public int flameDam = 1;
	public int BombDam = 1;
}
