using UnityEngine;

/// <summary>
/// Enabler zone: Cont turns true once the player enters it and stays true from then on.
/// </summary>
public class Trigger : MonoBehaviour {

	public bool Cont;

	void OnTriggerEnter(Collider col) {
		if (col.GetComponent(typeof(Player)) != null) {
			Cont = true;
		}
	}
}
