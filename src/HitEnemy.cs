using UnityEngine;

/// <summary>
/// The player's shot: whatever it touches is sent GotHit1, and it is removed after Decay seconds.
/// </summary>
public class HitEnemy : MonoBehaviour {

	public double Decay = 3;

	void Start () {
		Destroy (gameObject, (float)Decay);
	}

	void OnTriggerEnter(Collider col) {
		col.gameObject.SendMessage("GotHit1", SendMessageOptions.DontRequireReceiver);
	}
}
