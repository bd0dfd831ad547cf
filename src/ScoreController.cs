/*
 * A MonoBehaviour with a private last_score field and empty Start and Update methods.
 */
using UnityEngine;

public class ScoreController : MonoBehaviour {

	private int last_score;
	
	void Start () {
	}
	
	void Update () {
	}
}
