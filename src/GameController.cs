/*
 * Switches between play, pause, game over and other screens by toggling layer objects and
 * Time.timeScale. Start registers gotoPause with the menuBack button's UIButtonEvent. Pausing sets
 * timeScale to 0, which also freezes anything driven by scaled time, while resuming, restarting,
 * going to the menu and finishing a share set it back to 1.
 */
using System.Collections;
using UnityEngine;

public partial class GameController : MonoBehaviour {

	public static GameController self;
	
	public GameObject gameover_layer;
	public GameObject pause_layer;
	
	// Use this for initialization
	void Awake () {
		self = this;
	}

	// Use this for initialization
	void Start () {
		GameObject.Find("menuBack").GetComponent<UIButtonEvent>().PostAction("gotoPause");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void gotoPause () {
		Time.timeScale = 0;
		pause_layer.SetActive(true);
		pause_layer.GetComponent<LayerScale>().PopUp();
	}
	private void gotoResume () {
		Time.timeScale = 1;
		pause_layer.SetActive(false);
	}
	private void gotoRank () {
		XcodeCall.openRank();
	}
	private void gotoReview () {
		XcodeCall.openReview();
	}
	private void gotoGame () {
		Time.timeScale = 1;
		TTGDGInstance.ins.GD.game2Scene();
	}
	private void gotoMenu () {
		Time.timeScale = 1;
		gameover_layer.SetActive(false);
		pause_layer.SetActive(false);
		gameover_layer.GetComponent<LayerScale>().hide();
		pause_layer.GetComponent<LayerScale>().hide();
	}
	
	private void gotoShare () {
		Time.timeScale = 0;
		StartCoroutine(UDShare());
	}
	
	public void _gotoGameOver () {
		gameover_layer.SetActive(true);
		GameOver.self.setScore();
		gameover_layer.GetComponent<LayerScale>().PopUp();
	}
	
	// Shares the score, then lets the game run again.
	IEnumerator UDShare () {
		XcodeCall.shareScore();
		// yield return null counts frames, not scaled time, so this resumes on the next frame even
		// with timeScale at 0.
		yield return null;
		Time.timeScale = 1;
	}
}
