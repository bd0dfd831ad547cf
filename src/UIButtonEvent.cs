using UnityEngine;

/// <summary>
/// The game's button: a click sends its action, by name, to GameController.
/// </summary>
public class UIButtonEvent : MonoBehaviour {
	public string action;
	
	public void PostAction (string name) {
		action = name;
	}
	
	void OnClick () {
		GameController.self.gameObject.SendMessage(action);
	}
}
