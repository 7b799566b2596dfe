/*
 * Drives the title scene through its screens with TitleScene and Host. It covers the logo and main
 * menu, options, help, characters, land select, stages, the marathon and tutorial lists, and the
 * GUI_Title menu. The internal helpers are shared with TitleRuleTests. Saved writes saves that
 * outlive the Ver1.1 wipe, StartTitle builds the scene and taps past the logo, Text reads a
 * TextMesh, and Drag turns a world point into a mouse press, drag and release. Each test checks
 * Global values, PlayerPrefs, the objects shown and the scene loaded.
 */
using UnityEngine;
using Xunit;

public class TitleTests : SceneTest
{
	/// <summary>Saved values that outlive SettingLoad's Ver1.1 wipe.</summary>
	internal static void Saved(params (string key, int value)[] ints)
	{
		// The mark is written first so that SettingLoad keeps the values written after it.
		PlayerPrefs.SetInt("Ver1.1", 1);
		foreach (var p in ints) PlayerPrefs.SetInt(p.key, p.value);
	}

	internal static UI_Main StartTitle()
	{
		UI_Main ui = TitleScene.Build();
		// Two frames let the scene start. The centre tap, at 480 by 320, leaves the logo for the
		// main menu.
		Host.Step(2);
		Host.Tap(new Vector2(480, 320));
		return ui;
	}

	internal static string Text(string path)
	{
		return ((TextMesh)GameObject.Find(path).GetComponent(typeof(TextMesh))).text;
	}

	/// <summary>A press at a world point, a drag by dx pixels and a release, then frames.</summary>
	internal static void Drag(Vector3 at, float dx, int frames = 300)
	{
		// The press is made at the point's screen position under the main camera. All three mouse
		// events are sent before the frames are stepped, so the drag is a single step of dx
		// pixels.
		Vector3 p = Camera.main.WorldToScreenPoint(at);
		Host.Mouse(EventType.MouseDown, new Vector2(p.x, p.y));
		Host.Mouse(EventType.MouseDrag, new Vector2(p.x + dx, p.y));
		Host.Mouse(EventType.MouseUp, new Vector2(p.x + dx, p.y));
		Host.Step(frames);
	}

	[Fact]
	public void T1_StartTheGame()
	{
		Saved(("ControlMethod", 2), ("Sensitivity", 1), ("coin", 120));
		PlayerPrefs.SetFloat("Volume", 0.25f);
		UI_Main ui = TitleScene.Build();
		Host.Step(2);
		Assert.True(ui._CompareLevel(LevelName.logo));
		// The saved options are in Global while still on the logo, and the listener gets 1 - 0.25
		// = 0.75.
		Assert.Equal((2, 1, 0.25f, 120), (Global.controlMethod, Global.SensValue, Global.volumeValue, Global.coin));
		Assert.Equal(0.75f, AudioListener.volume);
		Assert.False(ui.TextBoxObj.active);

		Host.Tap(new Vector2(480, 320));
		Assert.True(ui._CompareLevel(LevelName.main));
		Assert.True(ui.TextBoxObj.active);
		// Leaving the logo writes IsTutorial as 1.
		Assert.Equal(1, PlayerPrefs.GetInt("IsTutorial"));
		Assert.Equal("120", Text("TopMenu(Clone)/coinNumber"));
		Assert.NotNull(GameObject.Find("Btn_Run"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void T2_Options()
	{
		UI_Main ui = StartTitle();
		TitleScene.Tap("Btn_Option");
		Assert.True(ui._CompareLevel(LevelName.option));

		TitleScene.Tap("Btn_TiltOff");
		Assert.Equal(1, Global.controlMethod);
		// The chosen tilt button keeps its own texture, while the other two share one dimmed
		// texture.
		Texture dimmed = GameObject.Find("Btn_TiltOn").renderer.material.mainTexture;
		Assert.NotNull(dimmed);
		Assert.Equal(dimmed, GameObject.Find("Btn_TiltMid").renderer.material.mainTexture);
		Assert.NotEqual(dimmed, GameObject.Find("Btn_TiltOff").renderer.material.mainTexture);

		TitleScene.Tap("Btn_TiltMid");
		Assert.Equal(2, Global.controlMethod);
		Assert.Equal(dimmed, GameObject.Find("Btn_TiltOff").renderer.material.mainTexture);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void T3_Help()
	{
		UI_Main ui = StartTitle();
		TitleScene.Tap("Btn_Help");
		Assert.True(ui._CompareLevel(LevelName.help));
		Transform panel = GameObject.Find("HelpScene(Clone)").transform;
		// 300 frames let the help panel settle at x 100.
		Host.Step(300);
		Assert.Equal(100f, panel.position.x, 2);

		// Eight left drags move the panel only six pages of 0.6608 each, so it stops after the
		// sixth. One right drag brings it back one page, to 100 - 5 × 0.6608.
		for (int i = 0; i < 8; i++) Drag(new Vector3(0f, -4f, 0f), -200f);
		Assert.Equal(100f - 6 * 0.6608f, panel.position.x, 2);
		Drag(new Vector3(0f, -4f, 0f), 200f);
		Assert.Equal(100f - 5 * 0.6608f, panel.position.x, 2);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void T4_Characters()
	{
		Saved(("coin", Global.char_0 + 5));
		UI_Main ui = StartTitle();
		TitleScene.Tap("Btn_Char");
		Assert.True(ui._CompareLevel(LevelName.charSelect));
		// The lock shows the price, char_0.
		Assert.Equal("" + Global.char_0, Text("charIcon02/unlockByCoin/unlockCoinNum"));

		TitleScene.Tap("charIcon02");
		// The first tap buys: char_0 + 5 coins leave 5, also saved, and Player_0 becomes 1. The
		// character is not yet chosen.
		Assert.Equal((5, 5, 1), (Global.coin, PlayerPrefs.GetInt("coin"), PlayerPrefs.GetInt("Player_0")));
		Assert.Null(GameObject.Find("charIcon02/unlockByCoin"));
		Assert.Equal(0, Global.charNumber);

		TitleScene.Tap("charIcon02");
		// The second tap chooses it, swapping MB02 for MB03 and moving checkIcon.
		Assert.Equal(1, Global.charNumber);
		Assert.Null(GameObject.Find("MB02"));
		Assert.NotNull(GameObject.Find("MB03"));
		Assert.Equal(0.0594f - 0.035f, GameObject.Find("checkIcon").transform.position.y, 4);
		TitleScene.Tap("charIcon01");
		Assert.Equal(0, Global.charNumber);
		Assert.NotNull(GameObject.Find("MB02"));
		TitleScene.Tap("charIcon02");

		TitleScene.Tap("Btn_Title");
		Host.Step(60);
		Assert.Null(GameObject.Find("CharSelect(Clone)"));
		// The choice is saved as CharNum after leaving through Btn_Title.
		Assert.Equal(1, PlayerPrefs.GetInt("CharNum"));
		Assert.Empty(Host.errors);

		// After a reset with charNumber back at 0, a new title reads 1 from CharNum and shows
		// MB03.
		Host.Reset();
		Global.charNumber = 0;
		TitleScene.Build();
		Host.Step(2);
		Assert.Equal(1, Global.charNumber);
		Assert.NotNull(GameObject.Find("MB03"));
	}

	[Fact]
	public void T5_LandSelect()
	{
		UI_Main ui = StartTitle();
		TitleScene.Tap("Btn_Run");
		Assert.True(ui._CompareLevel(LevelName.run));
		// Land select opens on row 1, with Tutorial above and Marathon below.
		Assert.Equal(1, Global.seletLandNum);
		Assert.Equal(("Tutorial", "Marathon"), (Text("Btn_TOPUPClick/topButton/name"), Text("Btn_TOPDownClick/bottomButton/name")));

		TitleScene.Tap("Btn_TOPUPClick");
		Assert.Equal(0, Global.seletLandNum);
		// At row 0 the up button is gone and the down button names Stage. After 120 frames,
		// UpDownLand sits at local y -0.6.
		Assert.Null(GameObject.Find("Btn_TOPUPClick"));
		Assert.Equal("Stage", Text("Btn_TOPDownClick/bottomButton/name"));
		Host.Step(120);
		Assert.Equal(-0.6f, GameObject.Find("UpDownLand").transform.localPosition.y, 2);

		TitleScene.Tap("Btn_TOPDownClick");
		TitleScene.Tap("Btn_TOPDownClick");
		Assert.Equal(2, Global.seletLandNum);
		Assert.Null(GameObject.Find("Btn_TOPDownClick"));
		Assert.Equal("Stage", Text("Btn_TOPUPClick/topButton/name"));

		TitleScene.Tap("Btn_TOPUPClick");
		Transform anchor = GameObject.Find("stageAnchor").transform;
		float x = anchor.position.x;
		// A 100 px drag to the right must move stageAnchor at least 0.1 to the right and keep it
		// below 99.77889.
		Drag(new Vector3(0f, -5f, 0f), 100f, 120);
		Assert.InRange(anchor.position.x, x + 0.1f, 99.77889f);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void T6_Stages()
	{
		Saved(("stage_0_1_0", 4), ("stage_0_1_1", 2));
		UI_Main ui = StartTitle();
		TitleScene.Tap("Btn_Run");
		TitleScene.Tap("Btn_Land01");
		Assert.True(ui._CompareLevel(LevelName.diffSelect));
		Assert.Equal(0, Global.landNum);
		// Stage 0 at 4 and stage 1 at 2 of level 1 give 12% on diffPercent02.
		Assert.Equal("12%", Text("diffPercent02"));

		TitleScene.Tap("Btn_DiffSelect_2");
		Assert.True(ui._CompareLevel(LevelName.stageSelect));
		Assert.Equal(1, Global.levelNum);
		Assert.Null(GameObject.Find("SelectList(Clone)/lockIcon02"));
		Assert.NotNull(GameObject.Find("SelectList(Clone)/lockIcon03"));

		TitleScene.Tap("Btn_StageList_2");
		Host.Step(30);
		// Btn_StageList_2 is the second stage, loaded as scene 2 with the zero-based stageNum 1.
		Assert.Equal((2, 1), (Application.loadedLevel, Global.stageNum));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void T7_MarathonEntry()
	{
		Saved(("coin", 350), ("marathon_0", 12), ("marathon_1", 7));
		StartTitle();
		TitleScene.Tap("Btn_Run");
		Assert.Equal("12", Text("faceMarathon/record"));

		TitleScene.Tap("Btn_FaceMarathon");
		// Entering the marathon costs 300 of the 350 coins and saves R_stage_99_0_0 as 1.
		Assert.Equal((50, 50, 1), (Global.coin, PlayerPrefs.GetInt("coin"), PlayerPrefs.GetInt("R_stage_99_0_0")));

		TitleScene.Tap("Btn_Land04");
		Assert.Equal(99, Global.landNum);
		// marathon_1's record shows on marathon02, and Btn_GotoMaraton_2 then loads
		// stageMarathon02.
		Assert.Equal("7", Text("Marathon(Clone)/marathon02/record"));
		TitleScene.Tap("Btn_GotoMaraton_2");
		Host.Step(30);
		Assert.Equal("stageMarathon02", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void T8_TutorialList()
	{
		Saved(("stage_200_0_1", 2));
		UI_Main ui = StartTitle();
		TitleScene.Tap("Btn_Run");
		TitleScene.Tap("Btn_TOPUPClick");
		TitleScene.Tap("Btn_LandTutorial");
		Assert.True(ui._CompareLevel(LevelName.tutoSelect));
		Assert.Equal(200, Global.landNum);
		// Tutorial 2 is open because stage_200_0_1 is saved. Tutorial 3 is locked, so tapping it
		// loads nothing.
		Assert.Null(GameObject.Find("TutorialList(Clone)/lockIcon02"));
		Assert.NotNull(GameObject.Find("TutorialList(Clone)/lockIcon03"));

		TitleScene.Tap("Btn_TutoList_3");
		Host.Step(30);
		Assert.Null(Application.loadedLevelName);
		TitleScene.Tap("Btn_TutoList_2");
		Host.Step(30);
		Assert.Equal("tutorial02", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}

	/// <summary>A touch at a point of the 960 x 640 design (origin top left), then a second.</summary>
	static void Touch(float x, float y)
	{
		// The design's top-left origin is flipped to the screen's bottom-left: y becomes
		// Screen.height - y.
		Vector2 p = new Vector2(x, Screen.height - y);
		// Began and Ended come in separate frames. The touch list is then emptied so no touch
		// carries over, and 60 frames let the menu react.
		Input.touches = new[] { new Touch(0, TouchPhase.Began, p) };
		Host.Step();
		Input.touches = new[] { new Touch(0, TouchPhase.Ended, p) };
		Host.Step();
		Input.touches = new Touch[0];
		Host.Step(60);
	}

	[Fact]
	public void T9_OnGUITitle()
	{
		PlayerPrefs.SetInt("Stage2", 1);
		// Only a camera, the GUI_title and tapScreenMessage objects, and two empty SelectMain
		// textures are made for GUI_Title.
		GameObject cam = new GameObject("Camera");
		GameObject title = new GameObject("GUI_title");
		new GameObject("tapScreenMessage");
		GUI_Title gui = new GameObject("GUI").AddComponent<GUI_Title>();
		gui.CamObj = cam;
		gui.SelectMain = new Texture[2];
		Host.Step(2);
		Touch(480, 320);

		// The first touch has already left the tap screen. The next two touches hide the title,
		// and the touch at 480 by 560 brings it back.
		Touch(140, 330);
		Assert.False(title.active);
		Touch(480, 300);
		Assert.False(title.active);
		Touch(480, 560);
		Assert.True(title.active);

		Touch(200, 430);
		Touch(600, 317);
		Host.Mouse(EventType.MouseDown, new Vector2(407 + 380 * 0.75f, Screen.height - 226));
		Touch(470, 505);
		// The option touches save Reverse as 1, Sensitivity as 1 and a volume near 0.7525, while
		// the title stays shown.
		Assert.Equal((1, 1f), (PlayerPrefs.GetInt("Reverse"), PlayerPrefs.GetFloat("Sensitivity")));
		Assert.Equal(0.7525, PlayerPrefs.GetFloat("Volume"), 3);
		Assert.True(title.active);

		Touch(300, 550);
		Assert.False(title.active);
		// Paging right, then left: each OnGUI call moves the boxes on until they sit on the page.
		gui.SelectPrev = gui.SelectNext = gui.SelectStage = gui.SelectMain;
		Touch(800, 560);
		for (int f = 0; f < 120; f++) Host.Mouse(EventType.MouseDrag, new Vector2(0, 0));
		// Paging right moves the boxes one 960-wide design page, to -960, and paging left brings
		// them back to 0.
		Assert.Equal(-960, gui.moveBox);
		Touch(140, 560);
		for (int f = 0; f < 120; f++) Host.Mouse(EventType.MouseDrag, new Vector2(0, 0));
		Assert.Equal(0, gui.moveBox);
		Touch(280, 218);
		// The first stage touch loads nothing, and the second loads scene 3.
		Assert.Equal(-1, Application.loadedLevel);
		Touch(470, 218);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Empty(Host.errors);
	}
}
