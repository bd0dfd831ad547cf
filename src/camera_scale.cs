using UnityEngine;

public class camera_scale : MonoBehaviour {
	// Use this for initialization
	void Awake () {
		float h = 640;
		// Visible height is fixed at 640 units, so the visible width changes with the screen's
		// aspect ratio.
		GetComponent<Camera>().orthographicSize = h/2;
	}
}
