/*
 * Checks the stage rules that follow a run: medals and coins at each time limit, the six saved
 * best times, hurry-up and time-out, turbo gauges, pause, and the buttons that leave a stage. Each
 * test builds a fresh stage through StageScene, starts play, and drives it with timed frames,
 * triggers and taps. Times just past a limit add 1/64 s, so the frame that lands there is the
 * first one over. Progress is read back from Global and from PlayerPrefs keys built as
 * land_level_stage.
 */
using UnityEngine;
using Xunit;

public class StageRuleTests : SceneTest
{
	/// <summary>
	/// xUnit makes a new instance for each test, so the reset runs before every test.
	/// </summary>
	public StageRuleTests() { StageScene.ResetGlobals(); }

	static void Finish(float seconds)
	{
		// Finish crosses the end line after the given time and waits for goinTouch. By then the
		// medal, coins and saved values are written, which the assertions after it rely on.
		StageScene.PlayFor(seconds);
		StageScene.Trigger("EndLine");
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.goinTouch));
	}

	// Medal at and just past each limit (20, 25, 30, 35 s), the coin reward for it at that level,
	// and the saved stage value (5 - medal) that only rises, with the next level unlocked.
	[Theory]
	[InlineData(0, 20f, 0, 0, 200, 5)]
	[InlineData(0, 20.015625f, 1, 1, 162, 4)]
	[InlineData(0, 25f, 2, 1, 164, 4)]
	[InlineData(5, 25.015625f, 3, 2, 128, 5)]
	[InlineData(2, 30f, 4, 2, 129, 3)]
	[InlineData(0, 30.015625f, 0, 3, 100, 2)]
	[InlineData(4, 35f, 1, 3, 101, 4)]
	public void Finish_MedalCoinsAndStageValue(int oldStage, float seconds, int level, int medal, int coins, int stage)
	{
		// oldStage seeds the saved value so the rows show it kept when higher. A saved 5 stays 5
		// against the value 3 of medal 2, and a saved 4 stays 4 against 2.
		PlayerPrefs.SetInt("stage_0_" + level + "_0", oldStage);
		StageScene.Build(level: level);
		StageScene.StartPlay();
		Finish(seconds);
		Assert.Equal(medal, Global.medalNumber);
		Assert.Equal(coins, PlayerPrefs.GetInt("coin"));
		Assert.Equal(stage, PlayerPrefs.GetInt("stage_0_" + level + "_0"));
		// The next level's first stage is written as 1. Level 4 has no next level, so that key
		// stays 0.
		Assert.Equal(level < 4 ? 1 : 0, PlayerPrefs.GetInt("stage_0_" + (level + 1) + "_0"));
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData(new[] { 1000, 1100, 1200, 1300, 1400, 1500 }, 12.5f, new[] { 1000, 1100, 1200, 1250, 1300, 1400 })]
	[InlineData(new[] { 1000, 1100, 1200, 1300, 1400, 1500 }, 16f, new[] { 1000, 1100, 1200, 1300, 1400, 1500 })]
	[InlineData(new[] { 1100, 1200, 0, 0, 0, 0 }, 10.5f, new[] { 1050, 1100, 1200, 0, 0, 0 })]
	public void Finish_TopSixTimes(int[] saved, float seconds, int[] expected)
	{
		for (int i = 0; i < 6; i++) PlayerPrefs.SetInt("Rank_0_0_0_" + i, saved[i]);
		StageScene.Build();
		StageScene.RunUntil(() => StageScene.Runner != null && StageScene.Is(PlayLevel.video));
		// The intro shows the slot 0 best in whole seconds: 1000 / 100 gives "10.00".
		Assert.Equal(saved[0] / 100 + ".00", StageScene.TextOf("introDesc/bestRecordNum"));
		StageScene.StartPlay();
		Finish(seconds);
		// A 12.5 s run becomes 1250 and goes in before 1300, pushing 1500 out. A 16 s run is
		// slower than all six and changes nothing. Zeros are empty slots, so 1050 goes first and
		// the zeros stay at the end.
		for (int i = 0; i < 6; i++) Assert.Equal(expected[i], PlayerPrefs.GetInt("Rank_0_0_0_" + i));
		Assert.Empty(Host.errors);
	}

	// Hurry-up 10 s before the last limit (35 s), time-out past it.
	[Theory]
	[InlineData(25f, false, false)]
	[InlineData(25.015625f, true, false)]
	[InlineData(35f, true, false)]
	[InlineData(35.015625f, true, true)]
	public void TimeOut(float seconds, bool hurryUp, bool timeOut)
	{
		StageScene.Build();
		StageScene.StartPlay();
		// Playing to 1/64 s short and then one 1/64 s frame puts the last frame exactly on the
		// given time.
		StageScene.PlayFor(seconds - 1f / 64f);
		Host.Step(1, 1f / 64f);
		// Hurry-up is the timeRecord animation: it is still off at exactly 25 s and on from the
		// next frame.
		Assert.Equal(hurryUp, GameObject.Find("GUICamera/timeRecord").animation.isPlaying);
		Assert.Equal(timeOut, StageScene.Is(PlayLevel.gameOver));
		Assert.Equal(timeOut, GameObject.Find("timeOutAnim(Clone)") != null);
	}

	// A second turbo, after the first one's effect ends, replaces the first gauge.
	[Fact]
	public void TurboReplacesEarlierGauge()
	{
		StageScene.Build();
		StageScene.StartPlay();
		StageScene.Swipe(new Vector2(480, 100), new Vector2(480, 400));
		GameObject gauge = GameObject.Find("guageTurbo(Clone)");
		Assert.NotNull(gauge);
		// Waits until the first turbo's fast effect is over before the second swipe.
		StageScene.RunUntil(() => !StageScene.Run._GetPlayFastAndSlow());
		StageScene.Swipe(new Vector2(480, 100), new Vector2(480, 400));
		// Each upward swipe uses one turbo, so two swipes take the count from 3 down to 1.
		Assert.Equal(1, Global.tuboNum);
		// Uses == null, not Assert.Null, because Unity's equality treats a destroyed object as
		// null while the C# reference is still set.
		Assert.True(gauge == null);
		Assert.NotNull(GameObject.Find("guageTurbo(Clone)"));
	}

	// A swipe cut off by a course-out leaves no stale swipe: after the retry, a tap on a button still runs it.
	[Fact]
	public void SwipeCutOffThenButtonTap()
	{
		StageScene.Build();
		StageScene.StartPlay();
		// The press starts a swipe, and the course-out comes before the release.
		Host.Mouse(EventType.MouseDown, new Vector2(480, 100));
		Host.Step();
		StageScene.Trigger("ResponseBound");
		Host.Mouse(EventType.MouseUp, new Vector2(480, 400));
		Host.Step();
		StageScene.Tap("Btn_OutRetry");
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.play));
		StageScene.Tap("Btn_Pause");
		StageScene.RunUntil(() => Time.timeScale == 0f, 60);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void PauseTapWhilePausedDoesNothing()
	{
		StageScene.Build();
		StageScene.StartPlay();
		StageScene.Tap("Btn_Pause");
		StageScene.RunUntil(() => Time.timeScale == 0f, 60);
		// This pause tap comes while already paused and must open no second menu. After resume, no
		// menu remains.
		StageScene.Tap("Btn_Pause");
		StageScene.Tap("Btn_Resume");
		Host.Step(60);
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.Find("inGameMenu(Clone)"));
		Assert.Empty(Host.errors);
	}

	// Leaving a stage: from the pause menu, the time-out and course-out banners, and the results.
	[Theory]
	[InlineData("pause", 0, "Btn_GotoStage", 0, 2)]
	[InlineData("pause", 0, "Btn_GotoTitle", 0, 0)]
	[InlineData("pause", 0, "Btn_GotoLand", 0, 1)]
	[InlineData("timeOut", 0, "Btn_OutGotoStage", 0, 2)]
	[InlineData("courseOut", 0, "Btn_OutGotoTitle", 0, 0)]
	[InlineData("result", 0, "Btn_ResultNext", 1, -1)]
	[InlineData("result", 4, "Btn_ResultNext", 0, 2)]
	[InlineData("result", 0, "Btn_ResultLandClear", -1, -1)]
	public void LeaveButtons(string from, int level, string button, int scene, int titleEvent)
	{
		StageScene.Build(level: level);
		StageScene.StartPlay();
		// Set to -1 first, so that each row's value must come from the tapped button.
		Global.titleEvent = -1;
		if (from == "pause") {
			StageScene.Tap("Btn_Pause");
			StageScene.RunUntil(() => Time.timeScale == 0f, 60);
		} else if (from == "timeOut") StageScene.PlayFor(36f);
		else if (from == "courseOut") StageScene.Trigger("ResponseBound");
		else {
			Finish(10f);
			// Finish stops at goinTouch, and a tap at the screen centre moves on to the results
			// and their buttons.
			Host.Tap(new Vector2(480, 320));
		}
		StageScene.Tap(button);
		StageScene.RunUntil(() => GameObject.Find("GUICamera") == null, 60);
		Assert.Equal(scene, Application.loadedLevel);
		// Rows with scene -1 expect the name resultPlace. The others expect only an index and no
		// name.
		Assert.Equal(scene < 0 ? "resultPlace" : null, Application.loadedLevelName);
		Assert.Equal(titleEvent, Global.titleEvent);
		Assert.Empty(Host.errors);
	}
}
