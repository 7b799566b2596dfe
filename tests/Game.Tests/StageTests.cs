/*
 * Walks a stage from loading to results through StageScene. It covers the intro, the countdown and
 * play, boards and hazards, the finish and its saved records, time-out and course-out, and the
 * pause menu. Each test starts from reset globals, builds the stage, then moves it on with frames,
 * taps, swipes and named triggers while checking PlayLevel states. Speeds, angles and counters are
 * read from the RunRun component and Global, and records from PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class StageTests : SceneTest
{
	public StageTests() { StageScene.ResetGlobals(); }

	[Fact]
	public void S1_RunAStage()
	{
		StageScene.Build(level: 2);
		Host.Step();
		// The loading screen is up after the first frame and gone 30 frames after the intro video
		// starts.
		Assert.NotNull(GameObject.Find("loading(Clone)"));
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.video));
		Host.Step(30);
		Assert.Null(GameObject.Find("loading(Clone)"));
		Assert.Equal("Normal", StageScene.TextOf("introDesc/difficultyText"));
		Assert.NotNull(GameObject.Find("introDesc/difficulty/difficulty03"));
		Assert.Null(GameObject.Find("introDesc/difficulty/difficulty01"));
		Assert.Equal("35", StageScene.TextOf("introDesc/limitTime01"));
		// With no saved record, the best time reads "-.--".
		Assert.Equal("-.--", StageScene.TextOf("introDesc/bestRecordNum"));

		StageScene.Tap("Btn_Skip");
		Assert.True(StageScene.Is(PlayLevel.count));
		Assert.Null(GameObject.Find("introCam"));
		// 170 frames after the skip, the countdown is still running, and play must begin within
		// the next 20.
		Host.Step(170);
		Assert.True(StageScene.Is(PlayLevel.count));
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.play), 20);

		Input.acceleration = new Vector3(0f, -1f, 0f);
		Host.Step(60);
		// Tilted to (0, -1, 0), the runner faces 270 degrees before controlMethod is set. Control
		// method 1 turns the same tilt into 90. After 60 frames of play, the clock reads close to
		// one second.
		Assert.Equal(270f, StageScene.Runner.transform.eulerAngles.y, 0);
		Assert.InRange(float.Parse(StageScene.TextOf("GUICamera/timeRecord/timeNumber")), 0.95f, 1.01f);
		Assert.NotEqual("0.0 m", StageScene.TextOf("GUICamera/UI_Anchor/meterIcon/meterNumber"));
		Global.controlMethod = 1;
		Host.Step(60);
		Assert.Equal(90f, StageScene.Runner.transform.eulerAngles.y, 0);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void S2_BoardsHazardsCoins()
	{
		// A head item gives the run one protection, so the first blocker hit below is absorbed.
		Global.charEq_Head = 1;
		StageScene.Build();
		StageScene.StartPlay();
		RunRun run = StageScene.Run;
		Assert.Equal(3, Global.tuboNum);
		Assert.Equal(1, Global.protectNum);
		Host.Step(60);
		// Speeds worked from the 17 base: turbo gives 21.25 (17 × 1.25), the faster board 25.5 (17
		// × 1.5), and the slower board 8.5 (17 × 0.5).
		Assert.Equal(17f, run.curSpeed);

		StageScene.Swipe(new Vector2(480, 100), new Vector2(480, 400));
		Assert.Equal(2, Global.tuboNum);
		Host.Step(30);
		Assert.Equal(21.25f, run.curSpeed);
		StageScene.Trigger("activatorFaster");
		Host.Step(30);
		Assert.Equal(25.5f, run.curSpeed);
		Assert.Equal(3, run._GetPlayerIsSlow());
		StageScene.Trigger("activatorSlower");
		Host.Step();
		Assert.Equal(8.5f, run.curSpeed);
		StageScene.Trigger("activatorJump");
		Host.Step(10);
		Assert.True(StageScene.Runner.transform.position.y > 2f);
		// The runner must come down to exactly 0 within 120 frames. The speed is still 8.5
		// afterwards, so the landing keeps the slower board's speed.
		StageScene.RunUntil(() => StageScene.Runner.transform.position.y == 0f, 120);
		Host.Step();
		Assert.Equal(8.5f, run.curSpeed);

		StageScene.Trigger("activatorTurn");
		Assert.True(Global.turnBoard);
		Host.Step(60);
		Assert.Equal(180f, StageScene.Runner.transform.eulerAngles.y, 0);

		// The first hit uses up the protection: the hit timer runs, but no bump is counted. After
		// 200 frames, the second hit has no protection and counts one bump.
		StageScene.Hit("blocker01", "blocker", new Vector3(0f, 0f, -1f));
		Assert.True(run._GetColliderTime());
		Assert.Equal(0, Global.protectNum);
		Assert.Equal(0, run._GetBumpNum());
		Host.Step(200);
		StageScene.Hit("blocker02", "blocker", new Vector3(0f, 0f, -1f));
		Assert.Equal(1, run._GetBumpNum());

		GameObject star = StageScene.Trigger("starObj");
		Assert.Equal(1, Global.coin);
		Host.Step();
		// Compared with == so that a destroyed star counts as null.
		Assert.True(star == null);

		Transform cam = GameObject.Find("Main Camera").transform;
		GameObject bubble = new GameObject("blockBubble");
		bubble.AddComponent<BoxCollider>();
		bubble.AddComponent<TouchMe>().exploParticle = TitleScene.Prefab("particleIce", root => { });
		// The bubble sits three units in front of the camera, so a tap at the screen centre, 480
		// by 320, lands on its collider. The tap moves it down by 100.
		bubble.transform.position = cam.position + cam.forward * 3f;
		Vector3 at = bubble.transform.position;
		Host.Tap(new Vector2(480, 320));
		Assert.Equal(at.y - 100f, bubble.transform.position.y, 3);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void S3_FinishAndResults()
	{
		StageScene.Build();
		StageScene.StartPlay();
		// 21 s is past the first limit of 20 s. That gives medal 1, a rank of 2100 in hundredths
		// of a second, and a stage value of 5 - 1 = 4.
		StageScene.PlayFor(21f);
		StageScene.Trigger("starObj");
		StageScene.Trigger("EndLine");
		Assert.True(StageScene.Is(PlayLevel.goin));
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.goinTouch));
		Assert.Equal(1, Global.medalNumber);
		Assert.Equal(2100, PlayerPrefs.GetInt("Rank_0_0_0_0"));
		Assert.Equal(0, PlayerPrefs.GetInt("Rank_0_0_0_1"));
		// The coin total includes the star picked up before the line, and the same total is saved.
		Assert.Equal(1 + 160 + 1, Global.coin);
		Assert.Equal(Global.coin, PlayerPrefs.GetInt("coin"));
		Assert.Equal(4, PlayerPrefs.GetInt("stage_0_0_0"));
		Assert.Equal(1, PlayerPrefs.GetInt("stage_0_1_0"));

		Host.Tap(new Vector2(480, 320));
		Assert.True(StageScene.Is(PlayLevel.result));
		Assert.NotNull(GameObject.Find("nextBox(Clone)"));
		StageScene.Tap("Btn_ShowRank");
		Assert.Equal("21.00 sec", StageScene.TextOf("rankBox(Clone)/rankNum01"));
		// The second slot has no time and shows a blank placeholder.
		Assert.Equal(" -  -      -  - ", StageScene.TextOf("rankBox(Clone)/rankNum02"));

		StageScene.Tap("Btn_ResultRePlay");
		Assert.Null(GameObject.Find("nextBox(Clone)"));
		Assert.True(StageScene.Is(PlayLevel.count));
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.play));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void S4_TimeOutAndCourseOut()
	{
		StageScene.Build();
		StageScene.StartPlay();
		// 36 s is past the last limit of 35 s.
		StageScene.PlayFor(36f);
		Assert.True(StageScene.Is(PlayLevel.gameOver));
		Assert.NotNull(GameObject.Find("timeOutAnim(Clone)"));

		StageScene.Tap("Btn_TimeOutRetry");
		Assert.True(StageScene.Is(PlayLevel.count));
		Assert.Null(GameObject.Find("timeOutAnim(Clone)"));
		// Retry sets the clock back to 0.00 before the countdown.
		Assert.Equal("0.00", StageScene.TextOf("GUICamera/timeRecord/timeNumber"));
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.play));
		Host.Step(30);

		StageScene.Trigger("ResponseBound");
		Assert.True(StageScene.Is(PlayLevel.gameOver));
		Assert.NotNull(GameObject.Find("courseOutAnim(Clone)"));
		StageScene.Tap("Btn_OutRetry");
		Assert.True(StageScene.Is(PlayLevel.count));
		Assert.Null(GameObject.Find("courseOutAnim(Clone)"));
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.play));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void S5_PauseMenu()
	{
		StageScene.Build();
		StageScene.StartPlay();
		StageScene.Tap("Btn_Pause");
		Assert.NotNull(GameObject.Find("inGameMenu(Clone)"));
		StageScene.RunUntil(() => Time.timeScale == 0f, 60);
		// While paused, timeScale is 0 and the clock text does not change over 30 frames.
		Assert.True(StageScene.Run._GetFiexedTime());
		string time = StageScene.TextOf("GUICamera/timeRecord/timeNumber");
		Host.Step(30);
		Assert.Equal(time, StageScene.TextOf("GUICamera/timeRecord/timeNumber"));

		StageScene.Tap("Btn_Resume");
		// Resume sets timeScale back at once, but the menu only leaves over the following frames.
		Assert.Equal(1f, Time.timeScale);
		StageScene.RunUntil(() => GameObject.Find("inGameMenu(Clone)") == null, 60);
		Assert.True(StageScene.Is(PlayLevel.play));

		StageScene.Tap("Btn_Pause");
		StageScene.RunUntil(() => Time.timeScale == 0f, 60);
		StageScene.Tap("Btn_Retry");
		// Retry from the pause menu also gives back timeScale 1 and starts the countdown.
		Assert.Equal(1f, Time.timeScale);
		Assert.True(StageScene.Is(PlayLevel.count));
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.play));
		Assert.Null(GameObject.Find("inGameMenu(Clone)"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void TurnBoardIsClearedOnRetry()
	{
		StageScene.Build();
		StageScene.StartPlay();
		Input.acceleration = new Vector3(0f, -1f, 0f);
		StageScene.Trigger("activatorTurn");
		Host.Step(60);
		// A turn board flips the tilted runner from 270 to 90 degrees. After a course-out and
		// retry, it faces 270 again, so the flip does not outlive the run.
		Assert.Equal(90f, StageScene.Runner.transform.eulerAngles.y, 0);
		StageScene.Trigger("ResponseBound");
		StageScene.Tap("Btn_OutRetry");
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.play));
		Host.Step(60);
		Assert.Equal(270f, StageScene.Runner.transform.eulerAngles.y, 0);
		Assert.Empty(Host.errors);
	}
}
