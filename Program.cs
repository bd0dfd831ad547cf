// The host's part, in place of the engine's player: builds the game scene in code, supplies it to
// the engine stand-in, drives its frames, turns commands into swipes and clicks, and prints the board.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	public static void Main () {
		Load();
		Print();
		for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit"; ) {
			Run(line);
			Print();
		}
	}

	public static void Load () {
		Engine.scenes["game"] = Game;
		TTGDGInstance.ins.GD.game2Scene();
		Settle();
	}

	public static void Run (string line) {
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		int swipe = words.Length == 1 ? Array.IndexOf(new[] { "left", "right", "up", "down" }, words[0]) : -1;
		if (swipe >= 0) {
			// A drag of 100 pixels from the middle of the screen, read by Slide.
			Input.Press(320, 480);
			Engine.Frame();
			Input.Release(320 + new[] { -100, 100, 0, 0 }[swipe], 480 + new[] { 0, 0, 100, -100 }[swipe]);
			Settle();
		} else if (words.Length == 2 && words[0] == "click") {
			GameObject button = GameObject.Find(words[1]);
			if (button == null || button.GetComponent<UIButtonEvent>() == null) {
				Console.WriteLine("no button " + words[1]);
				return;
			}
			button.SendMessage("OnClick");
			Settle();
		} else {
			Console.WriteLine("commands: left, right, up, down, click NAME, quit");
		}
	}

	// One second of frames: longer than any move, pop-up or roll of the game.
	public static void Settle () {
		for (int k = 0; k < 60; k++) Engine.Frame();
	}

	public static void Print () {
		for (int i = 0; i < BoardController.i_Max; i++) {
			Console.WriteLine(string.Join(" ", Enumerable.Range(0, BoardController.j_Max).Select(j => BoardController.self.board_data[i, j])));
		}
		Console.WriteLine("score " + Global.score);
		if (GameController.self.pause_layer.activeSelf) {
			Console.WriteLine("paused: resume, newGame, menu");
		}
		if (GameController.self.gameover_layer.activeSelf) {
			GameOver over = GameOver.self;
			Console.WriteLine("game over: score " + Shown(over.score_label) + " best " + Shown(over.best_label) +
				(over.new_obj.activeSelf ? " new best" : "") + "; replay, rank, review, share");
		}
	}

	// The digits that a number label shows, in reading order.
	public static string Shown (GameObject label) {
		string pre = label.GetComponent<RALRENORLabelPng>().preName;
		return string.Concat(label.GetComponentsInChildren<tk2dSprite>().OrderBy(s => s.transform.localPosition.x)
			.Select(s => s.spriteName.Substring(pre.Length)));
	}

	// The game scene: the objects that the scripts' fields and Finds name.
	static void Game () {
		GameObject camera = Obj("Main Camera", null, true);
		camera.AddComponent<Camera>();
		camera.AddComponent<camera_scale>();

		GameObject card = Engine.Prefab("card");
		GameObject smoke = Engine.Prefab("smoke");
		smoke.AddComponent<RALRENORMonoBehaviour>();
		GameObject digit = Engine.Prefab("digit");
		digit.AddComponent<tk2dSprite>();

		GameObject top = Obj("top", null, true);
		top.AddComponent<BombEffect>();
		BoardController board = Obj("board", null, true).AddComponent<BoardController>();
		board.card_list_prefab = new[] { card };
		board.effect_smoke_prefab = smoke;
		board.top_obj = top;

		GameController game = Obj("GameController", null, true).AddComponent<GameController>();
		game.pause_layer = Obj("pause", null, false);
		game.pause_layer.AddComponent<LayerScale>();
		Button("resume", game.pause_layer, "gotoResume");
		Button("newGame", game.pause_layer, "gotoGame");
		Button("menu", game.pause_layer, "gotoMenu");

		game.gameover_layer = Obj("gameover", null, false);
		game.gameover_layer.AddComponent<LayerScale>();
		GameOver over = game.gameover_layer.AddComponent<GameOver>();
		Button("replay", game.gameover_layer, "gotoGame");
		Button("rank", game.gameover_layer, "gotoRank");
		Button("review", game.gameover_layer, "gotoReview");
		Button("share", game.gameover_layer, "gotoShare");
		over.score_label = Label("score", game.gameover_layer, digit);
		over.best_label = Label("best", game.gameover_layer, digit);
		over.new_obj = Obj("new", game.gameover_layer, false);

		Obj("menuBack", null, true).AddComponent<UIButtonEvent>();
		Obj("slide", null, true).AddComponent<Slide>();
	}

	// Placed before its components are added, so that their Awake waits for an active parent.
	static GameObject Obj (string name, GameObject parent, bool active) {
		GameObject g = new GameObject(name);
		g.SetActive(active);
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	static void Button (string name, GameObject parent, string action) {
		Obj(name, parent, true).AddComponent<UIButtonEvent>().PostAction(action);
	}

	public static GameObject Label (string name, GameObject parent, GameObject digit) {
		GameObject label = Obj(name, parent, true);
		RALRENORLabelPng png = label.AddComponent<RALRENORLabelPng>();
		png.pngSprite_prefab = digit;
		png.preName = "num_";
		png.pag_pixel = 20;
		return label;
	}
}
