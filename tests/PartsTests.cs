using System.Linq;
using UnityEngine;
using Xunit;

public class PartsTests {
	static GameObject Digit () {
		GameObject digit = Engine.Prefab("digit");
		digit.AddComponent<tk2dSprite>();
		return digit;
	}

	static void Frames (int n) {
		for (int k = 0; k < n; k++) Engine.Frame();
	}

	[Fact]
	public void ALabelShowsEachDigitInReadingOrderAndDropsTheOldOnes () {
		GameObject label = Program.Label("n", null, Digit());
		label.GetComponent<RALRENORLabelPng>().setNum(2048);
		Frames(1);
		Assert.Equal("2048", Program.Shown(label));
		label.GetComponent<RALRENORLabelPng>().ChangeNum(7);
		Frames(1);
		Assert.Equal("7", Program.Shown(label));
		Assert.Equal(1, label.transform.childCount);
	}

	[Fact]
	public void ARollingLabelEndsOnTheDigitsAfterChangeTime () {
		GameObject label = Program.Label("n", null, Digit());
		RALRENORLabelPng png = label.GetComponent<RALRENORLabelPng>();
		png.change_type = RALRENORLabelPng.Change_TYPE.type2;
		png.Change_time = 0.5f;
		png.setNum(2048);
		Frames(2);
		Assert.True(label.transform.GetChild(0).localPosition.y < 0);
		Frames(30);
		Assert.Equal("2048", Program.Shown(label));
		Assert.All(Enumerable.Range(0, 4), k => Assert.Equal(0, label.transform.GetChild(k).localPosition.y));
	}

	[Fact]
	public void AddEffectNumbersEveryLabelAndTurnsOffThe2048OneUnder1024 () {
		GameObject digit = Digit();
		GameObject small = new GameObject("small");
		GameObject big = new GameObject("big");
		foreach (GameObject effect in new[] { small, big }) {
			effect.AddComponent<AddEffect>();
			Program.Label("2048", effect, digit);
			Program.Label("n", effect, digit);
		}
		small.GetComponent<AddEffect>().setNum(100);
		big.GetComponent<AddEffect>().setNum(2048);
		Frames(1);
		Assert.False(small.transform.Find("2048").GetComponent<RALRENORLabelPng>().enabled);
		Assert.Equal("100", Program.Shown(small.transform.Find("n").gameObject));
		Assert.True(big.transform.Find("2048").GetComponent<RALRENORLabelPng>().enabled);
		Assert.Equal("2048", Program.Shown(big.transform.Find("2048").gameObject));
	}

	[Fact]
	public void ATimeLabelShowsMinutesAndSeconds () {
		GameObject digit = Digit();
		RALRENORTimeLabel time = new GameObject("time").AddComponent<RALRENORTimeLabel>();
		time.time_obj = new[] { Program.Label("m", time.gameObject, digit), Program.Label("s", time.gameObject, digit) };
		time.setNum(125);
		Frames(1);
		Assert.Equal("2 5", Program.Shown(time.time_obj[0]) + " " + Program.Shown(time.time_obj[1]));
		time.setNum(-3);
		Frames(1);
		Assert.Equal("0 0", Program.Shown(time.time_obj[0]) + " " + Program.Shown(time.time_obj[1]));
	}

	static SkeletonAnimation Skeleton (GameObject card) {
		SkeletonAnimation s = card.AddComponent<SkeletonAnimation>();
		s.Skeleton = new Spine.Skeleton(Enumerable.Range(0, 101).Select(k => "r_" + k).Concat(new[] { "b_1", "b_2" }).ToArray());
		return s;
	}

	static float Rotation (SkeletonAnimation s, int bone) { return s.Skeleton.FindBone("r_" + bone).Rotation; }

	[Fact]
	public void FlippingTurnsTheFacesOverFramesAndResetPutsTheBonesBack () {
		CardBase card = new GameObject("card").AddComponent<CardBase>();
		card.mx = Skeleton(card.gameObject);
		card.tex_list = new[] { Skeleton(card.gameObject), Skeleton(card.gameObject) };
		card.flipHide();
		Assert.Equal(0, Rotation(card.tex_list[0], 5));
		Frames(10);
		foreach (SkeletonAnimation face in card.tex_list) {
			Assert.All(Enumerable.Range(0, 101), k => Assert.Equal(k >= 5 && k <= 14 ? 180 : 0, Rotation(face, k)));
		}
		for (int k = 0; k <= 100; k++) card.mx.Skeleton.FindBone("r_" + k).Rotation = 30;
		card.flipShow();
		Frames(10);
		Assert.All(Enumerable.Range(0, 101), k => Assert.Equal(k <= 4 ? 0 : 30, Rotation(card.mx, k)));
		card.mx.Skeleton.FindBone("r_0").X = 9;
		card.reset();
		Assert.All(Enumerable.Range(0, 101), k => Assert.Equal(0, Rotation(card.mx, k)));
		Assert.Equal(85, card.mx.Skeleton.FindBone("b_1").Rotation);
		Assert.Equal(95, card.mx.Skeleton.FindBone("b_2").Rotation);
		Assert.Equal(0, card.mx.Skeleton.FindBone("r_0").X);
	}

	[Fact]
	public void TheScreenFitsAHeightOf640 () {
		Screen.width = 960;
		Screen.height = 640;
		GameObject camera = new GameObject("camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<camera_scale>();
		GameObject scroll = new GameObject("Scroll2D");
		tk2dUIScrollableArea area = scroll.AddComponent<tk2dUIScrollableArea>();
		new GameObject("fit").AddComponent<ScrollScale>();
		GameObject content = new GameObject("content");
		content.transform.parent = new GameObject("items").transform;
		content.transform.parent.parent = scroll.transform;
		content.AddComponent<ContenPostion>();
		Frames(2);
		Assert.Equal(320, camera.GetComponent<Camera>().orthographicSize);
		Assert.Equal(new[] { 960f, 640f, -480f, -320f }, new[] { area.Width, area.Height, scroll.transform.localPosition.x, scroll.transform.localPosition.y });
	}

	[Fact]
	public void TheBackdropScrollsAndWrapsByDu () {
		GameObject backdrop = new GameObject("backdrop");
		Material material = backdrop.AddComponent<Renderer>().material;
		backdrop.AddComponent<repeatRender>();
		Frames(130);
		// Start and 130 frames each move it 5/60 to the left; after 10 it starts over
		Assert.Equal(-(131 * 5 / 60f - 10) / 10, material.GetTextureOffset("_MainTex").x, 3);
		Assert.Equal(2, material.GetTextureScale("_MainTex").x);
	}

	[Fact]
	public void TheGridRepositionsAtStartAndWhenAskedPassingOverInactiveChildren () {
		TTGUIGrid grid = new GameObject("grid").AddComponent<TTGUIGrid>();
		grid.hideInactive = true;
		grid.maxPerLine = 2;
		for (int k = 0; k < 4; k++) {
			GameObject item = new GameObject("item");
			item.transform.parent = grid.transform;
			item.transform.localPosition = new Vector3(5, 5, k);
		}
		grid.transform.GetChild(1).gameObject.SetActive(false);
		Frames(1);
		// two to a row, left to right, rows downward
		Assert.Equal(new[] { 0f, 5f, 200f, 0f }, Enumerable.Range(0, 4).Select(k => grid.transform.GetChild(k).localPosition.x));
		Assert.Equal(new[] { 0f, 5f, 0f, -200f }, Enumerable.Range(0, 4).Select(k => grid.transform.GetChild(k).localPosition.y));
		Assert.Equal(2, grid.transform.GetChild(2).localPosition.z);
		grid.arrangement = TTGUIGrid.Arrangement.Vertical;
		grid.maxPerLine = 0;
		grid.repositionNow = true;
		Frames(1);
		// one column, downward
		Assert.Equal(new[] { 0f, 5f, 0f, 0f }, Enumerable.Range(0, 4).Select(k => grid.transform.GetChild(k).localPosition.x));
		Assert.Equal(new[] { 0f, 5f, -200f, -400f }, Enumerable.Range(0, 4).Select(k => grid.transform.GetChild(k).localPosition.y));
		Assert.False(grid.repositionNow);
	}
}
