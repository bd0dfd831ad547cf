using System.Collections;
using UnityEngine;

/// <summary>
/// Pops a layer up from nothing to its full scale, counted in frames so that it also runs while
/// the game is paused.
/// </summary>
public class LayerScale : MonoBehaviour {
	public void PopUp () {
		StartCoroutine(grow());
	}
	
	public void hide () {
		transform.localScale = new Vector3(0, 0, 0);
	}
	
	// From 0 to full size in 6 frames.
	IEnumerator grow () {
		for (int k = 0; k <= 6; k++) {
			float s = k / 6f;
			transform.localScale = new Vector3(s, s, s);
			yield return null;
		}
	}
}
