/*
 * Checks the rules behind the title scene's menus. These cover the save wipe on start, the title
 * event that opens land select, buying a character, the volume slider, difficulty stars and
 * percentages, and stage locks and medals. They also cover the land rows, coin unlocks, direct
 * entries and clear flags. The TitleTests helpers, imported statically, write saves that survive
 * the wipe, start the title past its logo, and read texts; LandSelect adds a tap on Btn_Run. Where
 * no scene should load, the tests expect Application.loadedLevel to stay -1.
 */
using UnityEngine;
using Xunit;
using static TitleTests;

/// <summary>The rules that the title jobs rest on.</summary>
public class TitleRuleTests : SceneTest
{
	static UI_Main LandSelect()
	{
		UI_Main ui = StartTitle();
		TitleScene.Tap("Btn_Run");
		return ui;
	}

	static string MeshOf(string path)
	{
		return ((MeshFilter)GameObject.Find(path).GetComponent(typeof(MeshFilter))).mesh.name;
	}

	[Theory]
	[InlineData(false, 0)]
	[InlineData(true, 40)]
	public void SettingLoad_WipesSavesWithoutTheVer11Mark(bool marked, int coin)
	{
		// Without the Ver1.1 mark, coin and ControlMethod are wiped; with it, they stay. The row
		// value coin / 20 gives the control method: 0 / 20 = 0, and 40 / 20 = 2.
		PlayerPrefs.SetInt("coin", 40);
		PlayerPrefs.SetInt("ControlMethod", 2);
		if (marked) PlayerPrefs.SetInt("Ver1.1", 1);
		TitleScene.Build();
		Host.Step();
		Assert.Equal((coin, coin / 20), (Global.coin, Global.controlMethod));
		// Either way, the mark is written as 1 afterwards.
		Assert.Equal((coin, 1), (PlayerPrefs.GetInt("coin"), PlayerPrefs.GetInt("Ver1.1")));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void TitleEvent_StartsOnLandSelect(int titleEvent)
	{
		Global.titleEvent = titleEvent;
		UI_Main ui = TitleScene.Build();
		Host.Step(2);
		Assert.True(ui._CompareLevel(LevelName.run));
		Assert.NotNull(GameObject.Find("TitleMenu(Clone)"));
		Assert.NotNull(GameObject.Find("stageAnchor"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Character1_WithTooFewCoins_IsNotBought()
	{
		// One coin short of char_0, nothing is spent, saved or selected, and the coin lock stays.
		Saved(("coin", Global.char_0 - 1));
		StartTitle();
		TitleScene.Tap("Btn_Char");
		TitleScene.Tap("charIcon02");
		Assert.Equal((Global.char_0 - 1, 0, 0), (Global.coin, PlayerPrefs.GetInt("Player_0"), Global.charNumber));
		Assert.False(Global.charIsPlay_0);
		Assert.NotNull(GameObject.Find("charIcon02/unlockByCoin"));
		Assert.NotNull(GameObject.Find("MB02"));
	}

	[Theory]
	[InlineData(-600f, 0f)]
	[InlineData(600f, 1f)]
	public void Slider_GivesVolumeAtBothEnds(float dx, float volume)
	{
		Saved();
		PlayerPrefs.SetFloat("Volume", 0.5f);
		StartTitle();
		TitleScene.Tap("Btn_Option");
		Host.Step();
		Transform slider = GameObject.Find("Btn_Slider").transform;
		Assert.Equal(0.005f, slider.localPosition.x, 4);
		Drag(slider.position, dx, 2);
		Assert.Equal(volume, Global.volumeValue, 4);
		// The listener volume is 1 - volume, so 0 gives 1 and 1 gives 0. Drags of 600 px each way
		// end at exactly 0 and 1.
		Assert.Equal(1f - volume, AudioListener.volume, 4);
		TitleScene.Tap("Btn_Title");
		Host.Step(60);
		// The value is checked as saved only after leaving through Btn_Title.
		Assert.Equal(volume, PlayerPrefs.GetFloat("Volume"), 4);
	}

	[Theory]
	[InlineData(4, 10, "star3", "100%")]
	[InlineData(3, 10, "star1", "50%")]
	[InlineData(4, 7, "star2", "70%")]
	[InlineData(1, 5, "star0", "6%")]
	public void DifficultyAct_StarsAndPercentage(int value, int stages, string star, string percent)
	{
		Saved();
		// Level 2 of land 0 shows on difficultyStar03 and diffPercent03, since the names count
		// from one. Level 0 has nothing saved and stays star0 at 0%.
		for (int j = 0; j < stages; j++) PlayerPrefs.SetInt("stage_0_2_" + j, value);
		LandSelect();
		TitleScene.Tap("Btn_Land01");
		Assert.Equal((star, percent), (MeshOf("difficultyStar03"), Text("diffPercent03")));
		Assert.Equal(("star0", "0%"), (MeshOf("difficultyStar01"), Text("diffPercent01")));
	}

	[Fact]
	public void StageListAct_LocksAndMedals()
	{
		// Stage 1 saved as 3 shows medal2, and stage 2 saved as 4 shows medal3. Stage 0 has no
		// save and shows medal0 with no lock. Stage 3 stays locked.
		Saved(("stage_0_4_1", 3), ("stage_0_4_2", 4));
		UI_Main ui = LandSelect();
		TitleScene.Tap("Btn_Land01");
		TitleScene.Tap("Btn_DiffSelect_5");
		Assert.Equal("Very hard", Text("difficultyFace/difficultyText"));
		Assert.Null(GameObject.Find("SelectList(Clone)/lockIcon01"));
		Assert.Null(GameObject.Find("SelectList(Clone)/lockIcon03"));
		Assert.NotNull(GameObject.Find("SelectList(Clone)/lockIcon04"));
		Assert.Equal(("medal0", "medal2", "medal3", "medal0"), (MeshOf("medal01"), MeshOf("medal02"), MeshOf("medal03"), MeshOf("medal04")));

		// Tapping the locked fourth stage changes nothing: the stage list stays and no scene
		// loads.
		TitleScene.Tap("Btn_StageList_4");
		Host.Step(60);
		Assert.True(ui._CompareLevel(LevelName.stageSelect));
		Assert.Equal(-1, Application.loadedLevel);
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData("Btn_TOPUPClick", 0)]
	[InlineData("Btn_TOPDownClick", 2)]
	public void LandRows_StayWithin0To2(string button, int end)
	{
		UI_Main ui = LandSelect();
		TitleScene.Tap(button);
		Assert.Equal(end, Global.seletLandNum);
		Assert.Null(GameObject.Find(button));
		// Calling the row method once more shows the index itself is held at 0 or 2, not only that
		// the button is hidden.
		if (end == 0) ui.RunUPLevel();
		else ui.RunDownLevel();
		Assert.Equal(end, Global.seletLandNum);
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData(1, 500, "Msg_Previous", 500)]
	[InlineData(2, 99, "Msg_NotMoney", 99)]
	[InlineData(2, 100, null, 0)]
	public void LandStage_UnlocksForCoinsAfterThePreviousStage(int previous, int coin, string message, int left)
	{
		// stage_0_4_0 must be 2 before buying. A value of 1 shows Msg_Previous, 99 coins show
		// Msg_NotMoney, and 100 coins unlock the stage and spend them all. A null message makes
		// Find look for "(Clone)" alone, which must then be absent.
		Saved(("stage_0_4_0", previous), ("coin", coin));
		LandSelect();
		TitleScene.Tap("Btn_LandStage");
		Assert.Equal(message != null, GameObject.Find(message + "(Clone)") != null);
		Assert.Equal((left, left), (Global.coin, PlayerPrefs.GetInt("coin")));
		Assert.Equal(message == null ? 1 : 0, PlayerPrefs.GetInt("R_stage_0_0_1"));
		TitleScene.Tap("Btn_LandStage");
		Host.Step(60);
		// The second tap loads scene 2 only when the first tap unlocked the stage.
		Assert.Equal(message == null ? 2 : -1, Application.loadedLevel);
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData("", "Btn_GotoTuto", "tutorial01", 200)]
	[InlineData("", "Btn_FaceTuto1", "tutorial01", 200)]
	[InlineData("", "Btn_FaceTuto2", "tutorial01", 98)]
	[InlineData("stage_200_0_2", "faceTuto/step03", "tutorial03", 200)]
	[InlineData("R_stage_99_0_0", "Btn_FaceMarathon", "stageMarathon01", 99)]
	[InlineData("stage_0_2_0", "faceStage/step03", "1", 0)]
	public void DirectEntries_LoadTheirScene(string saved, string button, string level, int land)
	{
		Saved((saved, 1));
		// landNum starts at -1, so the asserted land must come from the entry tapped.
		Global.landNum = -1;
		LandSelect();
		TitleScene.Tap(button);
		Host.Step(60);
		// ?? binds looser than +, so this reads the loaded name, or the index as text when no name
		// was set.
		Assert.Equal(level, Application.loadedLevelName ?? "" + Application.loadedLevel);
		Assert.Equal(land, Global.landNum);
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData(0, 0, false, false)]
	[InlineData(2, 1, false, true)]
	[InlineData(2, 5, true, true)]
	public void ClearFlags_ShowFromSavedLevels(int value, int levels, bool all, bool first)
	{
		Saved();
		for (int i = 0; i < levels; i++) PlayerPrefs.SetInt("stage_0_" + i + "_0", value);
		LandSelect();
		// With levels saved as 2: none shows neither flag, one shows only the first flag, and five
		// show both.
		Assert.Equal((all, first), (GameObject.Find("clearFlag").renderer.enabled, GameObject.Find("clearFlagFirst").renderer.enabled));
	}
}
