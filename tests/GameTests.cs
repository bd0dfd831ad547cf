using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

// The game's state is static, as in the engine: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	static BoardController Board { get { return BoardController.self; } }
	static GameController Game { get { return GameController.self; } }
	const string Stuck = "1212212112122121";

	// The start program's game, its board set where given.
	static void Start (string cells = null) {
		Time.timeScale = 1;
		Program.Load();
		if (cells != null) Set(cells);
	}

	// The board as 16 digits, row by row.
	static void Set (string cells) {
		for (int k = 0; k < 16; k++) Board.board_data[k / 4, k % 4] = cells[k] - '0';
	}

	static int Cards () { return Board.board_data.Cast<int>().Count(v => v > 0); }

	[Fact]
	public void StartsWithOneCardAndMenuBackPausesUntilResume () {
		Start();
		Assert.Equal(1, Cards());
		Assert.InRange(Board.board_data.Cast<int>().Max(), 1, 2);
		Assert.Equal(16, Board.transform.childCount);
		Assert.Equal(Board.board_data, Board.tmp_data);
		Program.Run("click menuBack");
		Assert.True(Game.pause_layer.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Game.pause_layer.transform.localScale.x);
		Program.Run("click resume");
		Assert.False(Game.pause_layer.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ASwipeThroughSlideMergesAddsACardAndScores () {
		Start("1100000000000000");
		Input.Press(320, 480);
		Engine.Frame();
		Input.Release(220, 480);
		Engine.Frame();
		Assert.NotNull(GameObject.Find("smoke(Clone)"));
		Program.Settle();
		Assert.Equal(2, Board.board_data[0, 0]);
		Assert.Equal(2, Cards());
		Assert.Equal(2, Global.score);
		Assert.Null(GameObject.Find("smoke(Clone)"));
		// a drag too short to count is no swipe
		Input.Press(320, 480);
		Engine.Frame();
		Input.Release(330, 485);
		Program.Settle();
		Assert.Equal(2, Cards());
	}

	[Theory]
	[InlineData("left", "1110000000000000", "2010000000000000", false)]
	[InlineData("right", "0011000000000000", "0001000000000000", true)]
	[InlineData("up", "0000000010001000", "0000000000002000", false)]
	[InlineData("down", "0000000000001100", "0000000000002000", false)]
	public void SwipesMergeByMoveCaresRules (string swipe, string before, string after, bool bomb) {
		Start(before);
		Board.top_obj.GetComponent<BombEffect>().playing = bomb;
		Program.Run(swipe);
		for (int k = 0; k < 16; k++) {
			if (after[k] != '0') Assert.Equal(after[k] - '0', Board.board_data[k / 4, k % 4]);
		}
		Assert.Equal(after.Count(c => c != '0') + 1, Cards());
		Assert.Equal(bomb ? 1 : 2, Global.score);
	}

	[Fact]
	public void AFullBoardGetsNoNewCardAndEndsOnceNothingCanMerge () {
		// rows 2 and 3 could still merge up
		Start("1212212112121212");
		Program.Run("left");
		Assert.Equal(16, Cards());
		Assert.False(Game.gameover_layer.activeSelf);
		Global.score = PlayerPrefs.GetInt("best", 0) + 1;
		Set(Stuck);
		Program.Run("left");
		GameOver over = GameOver.self;
		Assert.True(Game.gameover_layer.activeSelf);
		Assert.Equal(1, Game.gameover_layer.transform.localScale.x);
		Assert.Equal(Global.score.ToString(), Program.Shown(over.score_label));
		Assert.Equal(Global.score.ToString(), Program.Shown(over.best_label));
		Assert.True(over.new_obj.activeSelf);
		Assert.Equal(Global.score, PlayerPrefs.GetInt("best", 0));
	}

	[Fact]
	public void AScoreUnderTheBestKeepsTheBest () {
		PlayerPrefs.SetInt("best", 50);
		Start(Stuck);
		Global.score = 12;
		Program.Run("up");
		Assert.Equal("12", Program.Shown(GameOver.self.score_label));
		Assert.Equal("50", Program.Shown(GameOver.self.best_label));
		Assert.False(GameOver.self.new_obj.activeSelf);
		Assert.Equal(50, PlayerPrefs.GetInt("best", 0));
	}

	[Fact]
	public void MenuClosesBothLayersAndTimeRuns () {
		Start();
		Program.Run("click menuBack");
		Program.Run("click menu");
		Assert.False(Game.pause_layer.activeSelf);
		Assert.False(Game.gameover_layer.activeSelf);
		Assert.Equal(0, Game.pause_layer.transform.localScale.x);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void NewGameStartsAFreshBoardAtScoreZero () {
		Start(Stuck);
		Global.score = 9;
		Program.Run("click menuBack");
		Program.Run("click newGame");
		Assert.Equal(1, Cards());
		Assert.Equal(0, Global.score);
		Assert.False(Game.pause_layer.activeSelf);
	}

	[Fact]
	public void GameOverSubmitsAndItsButtonsCallTheNativeSide () {
		Start(Stuck);
		Global.score = 7;
		Assert.Equal("submitScore 7\n", Native(() => Program.Run("left")));
		Assert.Equal("openRank\n", Native(() => Program.Run("click rank")));
		Assert.Equal("openReview\n", Native(() => Program.Run("click review")));
		Assert.Equal("shareScore\n", Native(() => Program.Run("click share")));
		Assert.Equal(1, Time.timeScale);
	}

	[DllImport("libc")] static extern int dup (int fd);
	[DllImport("libc")] static extern int dup2 (int from, int to);

	// What the native side prints to standard output while act runs.
	static string Native (Action act) {
		string path = Path.GetTempFileName();
		int saved = dup(1);
		using (FileStream file = File.OpenWrite(path)) {
			dup2((int)file.SafeFileHandle.DangerousGetHandle(), 1);
			act();
			dup2(saved, 1);
		}
		return File.ReadAllText(path);
	}
}
