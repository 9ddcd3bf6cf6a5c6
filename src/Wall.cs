using UnityEngine;

/// <summary>
/// Marks a wall; BossTrackReset sends its Holder back when one touches it.
/// </summary>
public class Wall : MonoBehaviour {
}
