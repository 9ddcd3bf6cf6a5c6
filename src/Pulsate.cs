using UnityEngine;

/// <summary>
/// Marks a pulse area; hostile shots that touch it are cleared for their projectileScore.
/// </summary>
public class Pulsate : MonoBehaviour {
}
