/*
 * Sizes Scroll2D's tk2dUIScrollableArea to 640 units high and 640 times the screen's aspect ratio
 * wide, shifted by half of each.
 */
using UnityEngine;

public class ScrollScale : MonoBehaviour {
	// Use this for initialization
	void Start () {
		float h = 640;
		float w = h*Screen.width/Screen.height;
		GameObject scroll = GameObject.Find("Scroll2D");
		scroll.transform.localPosition = new Vector3(0-w/2, 0-h/2, 0);
		tk2dUIScrollableArea s = scroll.GetComponent<tk2dUIScrollableArea>();
		s.Width = w;
		s.Height = h;
	}
}
