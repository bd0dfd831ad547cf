using UnityEngine;

/// <summary>
/// While playing, a merged card counts as 1 instead of 2.
/// </summary>
public class BombEffect : MonoBehaviour {
	public bool playing = false;
}
