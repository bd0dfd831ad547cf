using System.Collections;
using UnityEngine;

/// <summary>
/// The game's singleton: its tweens and its scene changes.
/// </summary>
public class TTGDGInstance {
	public static TTGDGInstance ins = new TTGDGInstance();
	
	public TTGiTween iTween = new TTGiTween();
	public TTGGameDirector GD = new TTGGameDirector();
}

public class TTGiTween {
	public void MoveTo (GameObject obj, Hashtable args) {
		iTween.MoveTo(obj, args);
	}
}

public class TTGGameDirector {
	// 新游戏: a new board with the score at 0
	public void game2Scene () {
		Global.score = 0;
		Application.LoadLevel("game");
	}
}
