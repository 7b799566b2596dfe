/*
 * Tests that drive the marathon stage scenes through the stubbed engine, frame by frame. Build
 * lays out the stage with StageScene, then adds the marathon intro panel, registers the lap, end
 * and warp prefabs in Resources.registry, and adds six tagged blockers. These blockers are kept in
 * a static list. Each test then triggers lines, taps buttons or sends hits, steps the host and
 * checks displayed texts, Global values and PlayerPrefs. The constructor resets StageScene's
 * globals before each test. Because PlayerPrefs lives in a file that outlasts the tests, the tests
 * that read marathon_0 set it first.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The marathon scenes stageMarathon01 and 02 (land 99): the stage scene plus the marathon's own parts.</summary>
public class MarathonTests : SceneTest
{
	public MarathonTests() { StageScene.ResetGlobals(); }

	/// <summary>
	/// Refilled by every Build. Shown counts the entries that are currently active.
	/// </summary>
	static readonly List<GameObject> blockers = new List<GameObject>();

	/// <summary>Builds stageMarathon0(stage+1): its intro panel, the lap and end messages, the warp camera and the tagged blockers.</summary>
	static void Build(int stage)
	{
		StageScene.Build(land: 99, stage: stage);
		TitleScene.Clip(GameObject.Find("introCam").transform, "introCamM01", 10f);
		// Stage 0 gets the panel named introDescMarathon, and any other stage gets
		// introDescMarathon2.
		Transform desc = new GameObject(stage == 0 ? "introDescMarathon" : "introDescMarathon2").transform;
		StageScene.Text(TitleScene.Child(desc, "bestRecordNum"));
		TitleScene.Child(desc, "landIconPoint");
		StageScene.Button(desc, "Btn_Skip", typeof(Btn_Skip));
		desc.gameObject.AddComponent<IntroDescMaAct>();
		new GameObject("warpCamPosition").transform.position = new Vector3(0f, 20f, -20f);

		// With these entries registered, Resources.Load gives these prefabs for the paths instead
		// of blank placeholders.
		Resources.registry["message/lapStar"] = TitleScene.Prefab("lapStar", root => {
			root.gameObject.AddComponent<LapStarAct>();
			root.gameObject.AddComponent<AniDestroy>();
			TitleScene.Clip(root, "marathonLapOut", 0.5f, "EndAni");
			StageScene.Text(TitleScene.Child(root, "lapNumber"));
			StageScene.Text(StageScene.Child(root, "addCoin/coinNumber"));
		});
		Resources.registry["message/marathonEnd"] = TitleScene.Prefab("marathonEnd", root => {
			root.gameObject.AddComponent<MarathonEndAct>();
			root.gameObject.AddComponent<AniDestroy>();
			TitleScene.Clip(root, "marathonEndOut", 0.5f, "EndAni");
			StageScene.Text(StageScene.Child(root, "lapStar/lapNumber"));
			StageScene.Text(StageScene.Child(root, "dialogueSmall/addCoin/coinNumber"));
			StageScene.Button(root, "Btn_MarathonRetry", typeof(Btn_MarathonRetry));
		});
		Resources.registry["prefabs/warpAnimCam"] = TitleScene.Prefab("warpAnimCam", root => {
			Transform cam = TitleScene.Child(root, "warpCam");
			cam.gameObject.AddComponent<WarpCamAniDestroy>();
			TitleScene.Clip(cam, "camWarpMove", 1f, "EndAni");
		});

		blockers.Clear();
		Transform field = new GameObject("marathonField").transform;
		for (int i = 0; i < 6; i++) {
			GameObject b = TitleScene.Child(field, "blocker0" + i).gameObject;
			b.tag = "randomBlocker";
			// Blocker i stands at x = 100i, z = 40i + 10. For example, blocker03 is at (300, 0,
			// 130).
			b.transform.position = new Vector3(100f * i, 0f, 40f * i + 10f);
			b.AddComponent<BoxCollider>();
			blockers.Add(b);
		}
		// Only stage 0 gets stageMarathon01 here. The stageMarathon02 test adds its own placer.
		if (stage == 0) field.gameObject.AddComponent<stageMarathon01>();
	}

	static int Shown() { return blockers.FindAll(b => b.active).Count; }

	static string Text(string path) { return StageScene.TextOf(path); }

	/// <summary>Crosses the end line and waits for the lap banner that the warp ends with.</summary>
	static void Lap()
	{
		StageScene.Trigger("EndLine");
		// Waits for the lapStar clone to appear, then steps once more before its texts are read.
		StageScene.RunUntil(() => GameObject.Find("lapStar(Clone)") != null);
		Host.Step();
	}

	[Fact]
	public void S6_Marathon()
	{
		// Presets a record of 1. The intro panel shows it, and the first lap does not raise it, so
		// it still reads 1 afterwards.
		PlayerPrefs.SetInt("marathon_0", 1);
		Build(0);
		StageScene.RunUntil(() => StageScene.Runner != null && StageScene.Is(PlayLevel.video));
		Assert.Equal("1", Text("introDescMarathon/bestRecordNum"));
		StageScene.StartPlay();
		Assert.Equal("Lap 0", Text("GUICamera/timeRecord/timeNumber"));
		Assert.Equal(0, Shown());

		StageScene.Trigger("EndLine");
		Assert.Equal(1, Global.marathonLap);
		Assert.False(StageScene.Runner.transform.Find("tangya").gameObject.active);
		StageScene.RunUntil(() => GameObject.Find("warpAnimCam(Clone)/warpCam") != null);
		StageScene.RunUntil(() => GameObject.Find("lapStar(Clone)") != null);
		Host.Step();
		Assert.Equal("1", Text("lapStar(Clone)/lapNumber"));
		Assert.Equal("+50", Text("lapStar(Clone)/addCoin/coinNumber"));
		Assert.Equal(50, PlayerPrefs.GetInt("coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("marathon_0"));
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.play));
		Assert.True(StageScene.Runner.transform.Find("tangya").gameObject.active);
		Assert.Null(GameObject.Find("warpAnimCam(Clone)"));
		Assert.Equal("Lap 1", Text("GUICamera/timeRecord/timeNumber"));

		// Each lap may add blockers; run on until stageMarathon01 has placed one, and hit it.
		while (Shown() == 0 && Global.marathonLap < 10) {
			Lap();
			StageScene.RunUntil(() => StageScene.Is(PlayLevel.play));
		}
		Assert.InRange(Shown(), 1, 5);
		GameObject blocker = blockers.Find(b => b.active);
		// Sends a hit on the shown blocker's collider with a normal of (0, 0, -1), and the run is
		// expected to end at once.
		StageScene.Runner.SendMessage("OnControllerColliderHit", new ControllerColliderHit(blocker.collider, new Vector3(0f, 0f, -1f)));
		Assert.True(StageScene.Is(PlayLevel.gameOver));
		Host.Step();
		int laps = Global.marathonLap;
		Assert.Equal(laps.ToString(), Text("marathonEnd(Clone)/lapStar/lapNumber"));
		Assert.Equal(Global.coin.ToString(), Text("marathonEnd(Clone)/dialogueSmall/addCoin/coinNumber"));
		Assert.Equal(laps, PlayerPrefs.GetInt("marathon_0"));

		StageScene.Tap("Btn_MarathonRetry");
		Assert.Equal(0, Global.marathonLap);
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.play));
		Assert.Null(GameObject.Find("marathonEnd(Clone)"));
		// A retry resets the lap count to 0 and hides every blocker again.
		Assert.Equal(0, Shown());
		Assert.Equal("Lap 0", Text("GUICamera/timeRecord/timeNumber"));
		Assert.Equal(GameObject.Find("ResponseStart").transform.position, StageScene.Runner.transform.position);
		Assert.Empty(Host.errors);
	}

	/// <summary>A lap pays 50 + 20 per earlier lap below lap 20, then 500; the end screen totals all laps. The record only rises.</summary>
	[Theory]
	[InlineData(1, 50, 50, 0, 1)]
	[InlineData(19, 410, 4370, 25, 25)]
	[InlineData(20, 500, 4870, 19, 20)]
	public void LapCoinsAndRecord(int lap, int pay, int total, int record, int newRecord)
	{
		PlayerPrefs.SetInt("marathon_0", record);
		Build(0);
		StageScene.StartPlay();
		// Starts one lap short, so a single crossing makes the count equal to lap. Lap 19 pays 50
		// + 20 × 18 = 410. The total for 19 laps is 19 × 50 + 20 × (0 + … + 18) = 950 + 3420 =
		// 4370. Lap 20 pays 500, which gives 4870.
		Global.marathonLap = lap - 1;
		Lap();
		Assert.Equal("+" + pay, Text("lapStar(Clone)/addCoin/coinNumber"));
		Assert.Equal(pay, Global.coin);
		Assert.Equal(pay, PlayerPrefs.GetInt("coin"));
		Assert.Equal(newRecord, PlayerPrefs.GetInt("marathon_0"));

		StageScene.RunUntil(() => StageScene.Is(PlayLevel.play));
		// Triggering ResponseBound ends the run, and the end screen appears after one step.
		StageScene.Trigger("ResponseBound");
		Host.Step();
		Assert.True(StageScene.Is(PlayLevel.gameOver));
		Assert.Equal(lap.ToString(), Text("marathonEnd(Clone)/lapStar/lapNumber"));
		Assert.Equal(total.ToString(), Text("marathonEnd(Clone)/dialogueSmall/addCoin/coinNumber"));
		Assert.Equal(newRecord, PlayerPrefs.GetInt("marathon_0"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Marathon02_PlacesBlockersWithMinimapMarkers()
	{
		Build(1);
		stageMarathon02 place = new GameObject("marathonPlace").AddComponent<stageMarathon02>();
		place.originPoint = GameObject.Find("ResponseStart");
		place.minimapAnchor = new GameObject("minimapAnchor");
		place.minimapMarker = TitleScene.Prefab("marker", root => root.gameObject.tag = "minimapMarker");
		foreach (GameObject b in blockers) b.AddComponent<linkToMinimap>();
		// Steps two frames so that the placer and the minimap links have run before anything is
		// checked.
		Host.Step(2);

		List<Vector3> expected = new List<Vector3>(), markers = new List<Vector3>();
		foreach (GameObject b in blockers)
			if (b.active) expected.Add(new Vector3(b.transform.position.z * 0.0035f, -b.transform.position.x * 0.0035f, 0f));
		foreach (GameObject m in GameObject.FindGameObjectsWithTag("minimapMarker")) {
			Assert.Equal(place.minimapAnchor.transform, m.transform.parent);
			markers.Add(m.transform.localPosition);
		}
		Assert.NotEmpty(markers);
		// The tag search may return the markers in any order, so they are sorted by x. The
		// expected list is already in that order, because z, and with it the marker's x, rises
		// with the blocker index.
		markers.Sort((a, b) => a.x.CompareTo(b.x));
		Assert.Equal(expected, markers);
		Assert.Empty(Host.errors);
	}
}
