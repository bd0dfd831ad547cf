/*
 * Sends a number to every RALRENORLabelPng under this object, first disabling the one on child
 * "2048" when the number is below 1024.
 */
using UnityEngine;

public class AddEffect : MonoBehaviour {
	
	public AddEffect () {
	}
	
	public void setNum (int i) {
		if (i < 1024) {
			transform.Find("2048").GetComponent<RALRENORLabelPng>().enabled = false;
		}
		RALRENORLabelPng[] comps = GetComponentsInChildren<RALRENORLabelPng>();
		foreach (RALRENORLabelPng comp in comps) {
			comp.setNum(i);
		}
	}
}
