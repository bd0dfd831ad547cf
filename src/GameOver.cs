/*
 * Fills the game-over panel: setScore compares Global.score with the best score kept in
 * PlayerPrefs under "best", saves a higher score, shows both numbers through RALRENORLabelPng and
 * submits the score natively.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

	public static GameOver self;
	
	public GameObject replay_obj;
	public GameObject review_obj;
	public GameObject share_obj;
	public GameObject top_obj;
	public GameObject new_obj;
	public GameObject best_label;
	public GameObject score_label;
	
	void Awake () {
		self = this;
	}
	
	void Start () {
	}
	
	public void setScore () {
		int best = PlayerPrefs.GetInt("best", 0);
		// new_obj marks a new best, shown only when the score beats the one kept.
		new_obj.SetActive(Global.score > best);
		if (Global.score > best) {
			best = Global.score;
			PlayerPrefs.SetInt("best", best);
		}
		score_label.GetComponent<RALRENORLabelPng>().setNum(Global.score);
		best_label.GetComponent<RALRENORLabelPng>().setNum(best);
		// The score is submitted every time, whether or not it is a new best.
		XcodeCall.submitScore(Global.score);
	}
	
	void upEffect (GameObject obj) {
	}
	
	void downEffect (GameObject obj) {
	}
	
	void Update () {
	}
}
