/*
 * Builds tutorial 1's scene by hand and plays it through the GUI camera's TutoTouch and simulated
 * tilt. It also checks the arrow bands, which decide which heading counts as facing each arrow,
 * and the tutorial list's lock icons. An arrow counts as shown when its renderer's material is the
 * shared lit material. The arrows left to hit are read from the timeNumber text. BuildTutorial01
 * is also used by the stage tests to reach tutorial 1's goto buttons.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Tutorial 1 (scene "tutorial01"): the host's part of its scene, and the tutorial jobs.</summary>
public class TutorialTests : SceneTest
{
	/// <summary>
	/// The one material that marks an arrow as lit. Tests compare renderers against this instance.
	/// </summary>
	static readonly Material lit = new Material();

	public TutorialTests() { TitleScene.ClearSlots(); }

	/// <summary>A button of the GUI camera's screen in its own place.</summary>
	static GameObject Btn(Transform parent, string name, Type script) { return TitleScene.Button(parent, name, "BtnOver", script); }

	/// <summary>Declares a clip on the object's Animation and returns that Animation.</summary>
	static Animation Anim(Transform on, string name, float length, params string[] events)
	{
		TitleScene.Clip(on, name, length, events);
		return on.gameObject.animation;
	}

	static Transform Child(Transform parent, string name) { return TitleScene.Child(parent, name); }

	/// <summary>The tutorial01 scene: GUI camera with TutoTouch, message box, arrows, the runner, the gauge and menus.</summary>
	internal static TutorialRun BuildTutorial01(int gotoPanel = 4)
	{
		GameObject gui = new GameObject("GUICamera");
		gui.AddComponent<Camera>();
		gui.transform.position = new Vector3(0f, 0f, -10f);
		gui.AddComponent<TutoTouch>();
		Child(Child(gui.transform, "timeRecord"), "timeNumber").gameObject.AddComponent<TextMesh>();
		Btn(Child(gui.transform, "UI_Anchor"), "Btn_TutoPause", typeof(Btn_TutoPause));

		GameObject box = new GameObject("tutorialMessage");
		TutorialText_1 text = box.AddComponent<TutorialText_1>();
		Transform[] t = new Transform[6];
		for (int i = 1; i < 6; i++) t[i] = Child(box.transform, "text" + i);
		text.ModeAnchorObj = Child(box.transform, "modeAnchor").gameObject;
		text.DirectAnchorObj = Child(box.transform, "directAnchor").gameObject;
		Btn(text.ModeAnchorObj.transform, "Btn_TiltOnTuto", typeof(Btn_TiltOnTuto));
		Btn(text.ModeAnchorObj.transform, "Btn_TiltOffTuto", typeof(Btn_TiltOffTuto));
		Btn(text.ModeAnchorObj.transform, "Btn_TiltMidTuto1", typeof(Btn_TiltMidTuto1));
		Btn(text.DirectAnchorObj.transform, "Btn_TiltMidTuto", typeof(Btn_TiltMidTuto));
		Btn(t[2], "Btn_TutorialRot1", typeof(Btn_TutorialRot1));
		Btn(t[2], "Btn_TutoReset", typeof(Btn_TutoReset));
		Btn(t[3], "Btn_TutoCancel", typeof(Btn_TutoCancel));
		// gotoPanel picks which panel holds the two goto buttons. The key test passes 1 so they
		// can be tapped on text1. t[0] is never filled, so gotoPanel must be 1 to 5.
		Btn(t[gotoPanel], "Btn_TutoGotoTuto1", typeof(Btn_TutoGotoTuto1));
		Btn(t[gotoPanel], "Btn_TutoGotoStage", typeof(Btn_TutoGotoStage));

		GameObject arrows = new GameObject("tutoArrow");
		TutoArrowEvent arrowEvent = arrows.AddComponent<TutoArrowEvent>();
		arrowEvent.LightObj = new GameObject("arrowLight");
		// Index 1 is the lit material, compared by Hit and the band test.
		arrowEvent.ArrowMaterial = new[] { new Material(), lit };
		for (int i = 0; i < 5; i++) Child(arrows.transform, "arrow0" + i);

		GameObject runner = new GameObject("tutoRunner");
		runner.AddComponent<SoundOneShot1>();
		TutorialRun run = runner.AddComponent<TutorialRun>();
		run.GuagePosition = new Transform[5];
		for (int i = 0; i < 5; i++) run.GuagePosition[i] = new GameObject("guagePos" + i).transform;
		// The gauge circle plays its one-second clip on its own and raises EndEvent when it ends.
		run.GuageCirclePref = TitleScene.Prefab("GuageCircle", root => {
			root.gameObject.AddComponent<CircleGuageEvent>();
			Anim(root, "guageCircle", 1f, "EndEvent").playAutomatically = true;
		}).gameObject;
		new GameObject("Main Camera").AddComponent<TutoAcceleation>().Target = runner;

		Resources.registry["message/countAnim"] = TitleScene.Prefab("countAnim", root => Anim(root, "count", 1f));
		Resources.registry["prefabs/inGameMenu1"] = TitleScene.Prefab("inGameMenu1", root => {
			root.gameObject.AddComponent<AniPause1>();
			root.gameObject.AddComponent<AniDestroy>();
			Anim(root, "inGameMenuIn", 0.3f, "AniPause").playAutomatically = true;
			Anim(root, "inGameMenuOut", 0.3f, "EndAni");
			Btn(root, "Btn_Resume1", typeof(Btn_Resume1));
			Btn(root, "Btn_Retry1", typeof(Btn_Retry1));
		});
		return run;
	}

	/// <summary>Taps the active object of that name where the GUI camera sees it, through TutoTouch.</summary>
	internal static void Tap(string name) { TitleScene.Tap(name, "GUICamera"); }

	static bool Shown(string name) { return GameObject.Find(name) != null; }

	/// <summary>
	/// The timeNumber text, e.g. "Arrow:5" with five arrows left.
	/// </summary>
	static string ArrowText { get { return ((TextMesh)GameObject.Find("GUICamera/timeRecord/timeNumber").GetComponent(typeof(TextMesh))).text; } }

	/// <summary>Tilts the phone so that TutoAcceleation turns the runner to the heading, by the chosen control method.</summary>
	static void Tilt(float heading)
	{
		// Method 2 uses a third of the turn left to 360°. Heading 0 gives d = 120°, so
		// acceleration is (0.866, -1, 0.5). The other methods use (-cos, ±sin, 0) of the heading;
		// 180° gives (1, 0, 0). The y sign is +1 for method 0 and -1 for method 1.
		float rad = heading * Mathf.Deg2Rad, d = (360f - heading) / 3f * Mathf.Deg2Rad;
		Input.acceleration = Global.controlMethod == 2 ? new Vector3((float)Math.Sin(d), -1f, -(float)Math.Cos(d))
			: new Vector3(-(float)Math.Cos(rad), (Global.controlMethod == 0 ? 1f : -1f) * (float)Math.Sin(rad), 0f);
	}

	/// <summary>Waits for the shown arrow, faces it until the gauge's EndEvent counts the hit.</summary>
	void Hit()
	{
		// One heading per arrow, each inside that arrow's band in TutorialRun_NumberIsDirBands.
		// For example, 65 lies in 51.5–79.5 (arrow 0), and 0 lies in the band that wraps through
		// 360 (arrow 2).
		float[] centre = { 65f, 34f, 0f, 326f, 293f };
		string before = ArrowText;
		int shown = -1;
		// Waits up to 120 frames for an arrow to light.
		for (int f = 0; f < 120 && shown < 0; f++) {
			Host.Step();
			for (int i = 0; i < 5; i++) if (GameObject.Find("tutoArrow/arrow0" + i).renderer.material == lit) shown = i;
		}
		Assert.True(shown >= 0, "no arrow shown");
		Tilt(centre[shown]);
		// Holds the heading for up to 200 frames until the count changes. By frame 30 the gauge
		// circle must have appeared.
		for (int f = 0; f < 200 && ArrowText == before; f++) {
			Host.Step();
			if (f == 30) Assert.NotNull(GameObject.Find("GuageCircle(Clone)"));
		}
		Assert.NotEqual(before, ArrowText);
	}

	/// <summary>Starts an aiming round from text 2 facing away from every arrow, and waits out the count.</summary>
	static void StartRound()
	{
		// 180° falls in no arrow's band, so no hit is counted while the count runs.
		Tilt(180f);
		Tap("Btn_TutorialRot1");
		Assert.False(Shown("tutorialMessage"));
		// 100 frames wait out the count before aiming starts.
		Host.Step(100);
	}

	[Fact]
	public void U1_Tutorial1()
	{
		TutorialRun run = BuildTutorial01();
		// 130 frames let text1 and the control-mode choice appear.
		Host.Step(130);
		Assert.True(Shown("tutorialMessage/text1") && Shown("tutorialMessage/modeAnchor"));
		Assert.Equal("Arrow:5", ArrowText);

		Tap("Btn_TiltOnTuto");
		Assert.Equal(0, Global.controlMethod);
		Assert.True(Shown("tutorialMessage/text2") && !Shown("tutorialMessage/modeAnchor"));
		Tap("Btn_TutoReset");
		Tap("Btn_TiltOffTuto");
		Assert.Equal(1, Global.controlMethod);
		StartRound();
		Assert.True(run._CompareCurrentPlay(TutorialLevel.play));
		Hit();
		Assert.Equal("Arrow:4", ArrowText);
		Tilt(180f);

		// Pausing sets timeScale to 0 and resuming sets it back to 1. Thirty frames later the menu
		// must have played out and destroyed itself.
		Tap("Btn_TutoPause");
		Host.Step(30);
		Assert.Equal(0f, Time.timeScale);
		Tap("Btn_Resume1");
		Assert.Equal(1f, Time.timeScale);
		Host.Step(30);
		Assert.False(Shown("inGameMenu1(Clone)"));
		Tap("Btn_TutoPause");
		Host.Step(30);
		// Retry restarts the tutorial: all five arrows back and text1 shown in the comment state.
		// The count must stay at 5 while the comment waits.
		Tap("Btn_Retry1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("Arrow:5", ArrowText);
		Assert.True(Shown("tutorialMessage/text1") && run._CompareCurrentPlay(TutorialLevel.comment));
		Host.Step(90);
		Assert.Equal("Arrow:5", ArrowText);

		Tap("Btn_TiltMidTuto1");
		Assert.True(Shown("tutorialMessage/directAnchor") && !Shown("tutorialMessage/modeAnchor"));
		Tap("Btn_TiltMidTuto");
		Assert.Equal(2, Global.controlMethod);
		StartRound();
		// Five hits by method 2 count 4, 3, 2, 1. The fifth puts the text back to "Arrow:5", and
		// the tutorial is saved as done (2).
		for (int i = 4; i >= 0; i--) {
			Hit();
			Assert.Equal("Arrow:" + (i > 0 ? i : 5), ArrowText);
		}
		Assert.Equal(2, PlayerPrefs.GetInt("stage_200_0_0"));
		Assert.True(Shown("tutorialMessage/text3"));

		// Cancel saves the control method chosen (2) and moves on to text4.
		Tap("Btn_TutoCancel");
		Assert.Equal(2, PlayerPrefs.GetInt("ControlMethod"));
		Assert.True(Shown("tutorialMessage/text4"));
		// Going on to tutorial 2 opens both tutorial 2's key and stage_0_0_0, then loads
		// tutorial02 with land 200, stage 1.
		Tap("Btn_TutoGotoTuto1");
		Host.Step(30);
		Assert.Equal(1, PlayerPrefs.GetInt("stage_200_0_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("stage_0_0_0"));
		Assert.Equal("tutorial02", Application.loadedLevelName);
		Assert.Equal(200, Global.landNum);
		Assert.Equal(1, Global.stageNum);
		Assert.Empty(Host.errors);
	}

	/// <summary>
	/// Headings 0.5° inside and outside each arrow's band. Arrow 0 is 51.5–79.5, arrow 1 is
	/// 17.5–50.5, and arrow 2 is 343.5–16.5 through 0. Arrow 3 is 310.5–342.5 and arrow 4 is
	/// 277.5–309.5. 80.5, 276.5 and 180 face no arrow.
	/// </summary>
	[Theory]
	[InlineData(50.5f, 1)]
	[InlineData(51.5f, 0)]
	[InlineData(79.5f, 0)]
	[InlineData(80.5f, -1)]
	[InlineData(16.5f, 2)]
	[InlineData(17.5f, 1)]
	[InlineData(0f, 2)]
	[InlineData(343.5f, 2)]
	[InlineData(342.5f, 3)]
	[InlineData(310.5f, 3)]
	[InlineData(309.5f, 4)]
	[InlineData(277.5f, 4)]
	[InlineData(276.5f, -1)]
	[InlineData(180f, -1)]
	public void TutorialRun_NumberIsDirBands(float heading, int arrow)
	{
		TutorialRun run = BuildTutorial01();
		Host.Step(130);
		run.transform.eulerAngles = new Vector3(0f, heading, 0f);
		bool[] seen = new bool[5];
		// PlayEventshow is called until every arrow has lit at least once, at most 200 times. Each
		// lit arrow's material is cleared so the next call's arrow can be told apart. NumberIsDir
		// must be true only while the arrow whose band holds the heading is lit.
		for (int n = 0; n < 200 && Array.IndexOf(seen, false) >= 0; n++) {
			run.PlayEventshow();
			for (int i = 0; i < 5; i++)
				if (GameObject.Find("tutoArrow/arrow0" + i).renderer.material == lit) {
					seen[i] = true;
					Assert.Equal(i == arrow, run.NumberIsDir());
					GameObject.Find("tutoArrow/arrow0" + i).renderer.material = null;
				}
		}
		Assert.DoesNotContain(false, seen);
	}

	/// <summary>
	/// saved holds tutorials 1 to 7's values, and locked says which lock icon shows. In these rows
	/// icon 1 never shows, and icon i+1 is hidden when saved[i] is not 0. For example, "0002000"
	/// unlocks icons 1 and 4.
	/// </summary>
	[Theory]
	[InlineData("0000000", "0111111")]
	[InlineData("2100000", "0011111")]
	[InlineData("2222221", "0000000")]
	[InlineData("0002000", "0110111")]
	public void TutorialListAct_Locks(string saved, string locked)
	{
		Global.landNum = 200;
		Global.levelNum = 0;
		for (int i = 0; i < 7; i++) PlayerPrefs.SetInt("stage_200_0_" + i, saved[i] - '0');
		GameObject list = new GameObject("tutorialList");
		for (int i = 1; i <= 7; i++) Child(list.transform, "lockIcon0" + i);
		list.AddComponent<TutorialListAct>();
		Host.Step();
		for (int i = 0; i < 7; i++) Assert.Equal(locked[i] == '1', Shown("tutorialList/lockIcon0" + (i + 1)));
		Assert.Empty(Host.errors);
	}
}
