/*
 * A MonoBehaviour holding three GameObject references, for a help layer and two help pages, with
 * empty lifecycle and navigation methods.
 */
using UnityEngine;

public class HomeController : MonoBehaviour {

	public GameObject help_layer_obj;
	public GameObject help1_layer;
	public GameObject help2_layer;
	
	void Awake () {
	}
	
	void Start () {
	}
	
	void Update () {
	}
	
	private void nextHelp () {
	}
	
	private void gotoGame () {
	}
	
	private void gotoRank () {
	}
	
	private void gotoHelp () {
	}
}
