/*
 * Drives the stage-scene tutorials 2 to 7 through their whole series, and checks the keys each
 * tutorial's last button saves. Build puts together one tutorial's scene from three tables indexed
 * by stageNum: Series (the script), Panels and Texts. The same Series string drives both the
 * buttons Build attaches and the steps the test plays. The scene loader is pointed back at Build,
 * so loading the next tutorial builds it in place. Star groups are kept in the static stars
 * dictionary by their parent's name, so a group step in a script finds its stars by that name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Tutorials 2 to 7: the stage scene with land 200 and the tutorial's own message box, stars and minimap.</summary>
public class TutorialStageTests : SceneTest
{
	public TutorialStageTests() { StageScene.ResetGlobals(); }

	/// <summary>What the player meets in each tutorial (stageNum 1 to 6): a panel shown, a button tapped, a goal line, stars collected.</summary>
	static readonly string[] Series = {
		"",
		"text1 Btn_TutorialNext play EndLine1 text2 Btn_TutorialNext1 text3 Btn_TutorialNext play EndLine2 text4 Btn_TutoGotoTuto2",
		"text1 Btn_TutorialNext play EndLine1 text2 Btn_TutorialNext1 text3 Btn_TutorialNext play EndLine2 text4 Btn_TutoGotoTuto3",
		"text1 Btn_TutorialNext play starCollect03 EndLine1 text2 Btn_TutorialNext1 text3 Btn_TutorialNext play starCollect05 EndLine2 text4 Btn_TutoGotoTuto4",
		"text1 finger Btn_TutorialNext play EndLine1 text2 Btn_TutorialNext1 text3 Btn_TutorialNext play EndLine2 text4 Btn_TutoGotoTuto5",
		"text1 Btn_TutorialNext play EndLine1 text1_ Btn_TutorialNext1 text2 Btn_TutorialNext play EndLine2 text2_ Btn_TutorialNext2 text3 Btn_TutorialNext play EndLine3 text3_ Btn_TutoGotoTuto6",
		"text1 Btn_TutorialNext play tutorial07 text2 Btn_TutoGotoTitle",
	};

	/// <summary>
	/// Panel names each tutorial's message box holds; each one is checked to be shown only on its
	/// own text step. Index 0 is empty because tutorial 1 is built by TutorialTests.
	/// </summary>
	static readonly string[][] Panels = {
		null, new[] { "text1", "text2", "text3", "text4" }, new[] { "text1", "text2", "text3", "text4" },
		new[] { "text1", "text2", "text3", "text4", "text5", "text6" }, new[] { "text1", "text2", "text3", "text4" },
		new[] { "text1", "text2", "text3", "text1_", "text2_", "text3_" }, new[] { "text1", "text2" },
	};

	/// <summary>
	/// Message-box script per stageNum; tutorials 2 and 3 share TutorialText_2.
	/// </summary>
	static readonly Type[] Texts = { null, typeof(TutorialText_2), typeof(TutorialText_2), typeof(TutorialText_3), typeof(TutorialText_4), typeof(TutorialText_5), typeof(TutorialText_6) };

	/// <summary>The scene of tutorial stage+1: the stage scene, the message box with each panel's buttons (as the script lays them out), restart points, rings or the star hunt.</summary>
	static void Build(int stage, string script)
	{
		StageScene.Build(200, 0, stage);
		GameObject box = new GameObject("tutorialMessage");
		Component text = box.AddComponent(Texts[stage]);
		foreach (string p in Panels[stage]) TitleScene.Child(box.transform, p);
		if (stage == 4) ((TutorialText_4)text).FingerObj = TitleScene.Child(box.transform, "finger").gameObject;
		// A button belongs to the panel named just before it in the script, skipping a "finger"
		// step. For example, "text1 finger Btn_TutorialNext" puts the button on text1. The
		// button's script type is looked up by name in the assembly that holds RunRun.
		string[] steps = script.Split(' ');
		for (int i = 0; i < steps.Length; i++)
			if (steps[i].StartsWith("Btn_"))
				StageScene.Button(box.transform.Find(steps[i - 1] == "finger" ? steps[i - 2] : steps[i - 1]), steps[i], typeof(RunRun).Assembly.GetType(steps[i]));
		// Makes two objects, ResponseStart1 at z 100 and ResponseStart2 at z 200.
		for (int i = 1; i <= 2; i++) new GameObject("ResponseStart" + i).transform.position = new Vector3(0f, 0f, 100f * i);
		if (stage == 3)
			foreach (string group in new[] { "starCollect03", "starCollect05" }) Stars(new GameObject(group).transform, 13, "Untagged");
		if (stage == 6) {
			GameObject map = new GameObject("minimap");
			TitleScene.Child(map.transform, "bgAnchor");
			TitleScene.Child(map.transform, "minimap_Tangya");
			// The hunt object is named "tutorial07", which is also the group step in the last
			// script, so its 20 stars are found under that key.
			tutorial07 hunt = new GameObject("tutorial07").AddComponent<tutorial07>();
			hunt.originPoint = new GameObject("originPoint");
			hunt.minimapAnchor = TitleScene.Child(map.transform, "markerAnchor").gameObject;
			hunt.minimapMarker = TitleScene.Prefab("starMarker", root => { });
			Stars(hunt.transform, 20, "randomBlocker");
		}
	}

	/// <summary>
	/// Static, so it outlives each test instance. Each call of Stars replaces its group's entry
	/// rather than adding to it.
	/// </summary>
	static readonly Dictionary<string, List<GameObject>> stars = new Dictionary<string, List<GameObject>>();

	/// <summary>Stars (starObj) with colliders; the star hunt's start hidden, as tutorial07 expects.</summary>
	static void Stars(Transform parent, int n, string tag)
	{
		// Keyed by the parent's name. A script's group step must match that name exactly, or the
		// lookup in the series test throws.
		List<GameObject> list = stars[parent.name] = new List<GameObject>();
		for (int i = 0; i < n; i++) {
			GameObject star = TitleScene.Child(parent, "starObj").gameObject;
			star.tag = tag;
			// Stars stand in a row at z 50, 10 apart: x = 0, 10, … 10(n-1).
			star.transform.position = new Vector3(10f * i, 0f, 50f);
			star.AddComponent<BoxCollider>();
			list.Add(star);
			if (tag == "randomBlocker") {
				star.AddComponent<linkToMinimap>();
				// Only the hunt's stars start hidden; the series test later expects every star to
				// be active before it is collected.
				star.active = false;
			}
		}
	}

	static int Markers()
	{
		int n = 0;
		Transform anchor = GameObject.Find("minimap/markerAnchor").transform;
		// Each marker found is detached so the next Find returns another one; without that the
		// loop would never end. The detached markers become root objects, which the end-of-hunt
		// check then expects gone.
		for (Transform m; (m = anchor.Find("starMarker(Clone)")) != null; n++) m.parent = null;
		return n;
	}

	/// <summary>Runs the series from tutorial02 (stageNum 1): each Btn_TutoGotoTuto loads the next scene, built by the host's scene loader.</summary>
	[Fact]
	public void U2_Tutorials2To7()
	{
		// Character 9 of the scene name is its digit: "tutorial03" gives '3' - '1' = 2, i.e.
		// stageNum 2. A load with a null name (by index, as the title) builds nothing.
		Application.sceneLoader = (index, name) => { if (name != null) Build(name[9] - '1', Series[name[9] - '1']); };
		Build(1, Series[1]);
		for (int stage = 1; stage <= 6; stage++) {
			Assert.Equal(stage, Global.stageNum);
			string[] panels = Panels[stage];
			foreach (string step in Series[stage].Split(' ')) {
				if (step.StartsWith("text")) {
					// Every text step waits up to 400 frames for the comment or end state. Then
					// exactly the panel named by the step must exist among the stage's panels.
					StageScene.RunUntil(() => StageScene.Is(PlayLevel.comment) || StageScene.Is(PlayLevel.tutorialEnd), 400);
					foreach (string p in panels) Assert.Equal(p == step, GameObject.Find("tutorialMessage/" + p) != null);
				} else if (step == "finger") Assert.NotNull(GameObject.Find("tutorialMessage/finger"));
				else if (step.StartsWith("Btn_")) StageScene.Tap(step);
				else if (step == "play") {
					// During play the message box must be gone entirely, not just hidden.
					Assert.Null(GameObject.Find("tutorialMessage"));
					StageScene.RunUntil(() => StageScene.Is(PlayLevel.play), 400);
				} else if (step.StartsWith("EndLine")) {
					StageScene.Trigger(step);
					Assert.True(StageScene.Is(PlayLevel.tutorialEnd));
				} else {
					// Any other step is a star group. The counter must show the whole group (13,
					// or 20 for the hunt) before any star is touched. Each star is sent to the
					// runner as an OnTriggerEnter with its collider, one frame apart.
					List<GameObject> group = stars[step];
					Host.Step(2);
					if (stage == 6) Assert.Equal(20, Markers());
					Assert.Equal(stage == 6 ? "Coin:20" : "Coin:13", StageScene.TextOf("GUICamera/timeRecord/timeNumber"));
					foreach (GameObject star in group) {
						Assert.True(star.active);
						StageScene.Runner.SendMessage("OnTriggerEnter", star.GetComponent(typeof(BoxCollider)));
						Host.Step();
					}
					Host.Step(2);
					// After the last hunt star, the tutorial must reach its end state and leave no
					// markers. The other groups count back down to Coin:0.
					if (stage == 6) Assert.True(StageScene.Is(PlayLevel.tutorialEnd) && GameObject.Find("starMarker(Clone)") == null);
					else Assert.Equal("Coin:0", StageScene.TextOf("GUICamera/timeRecord/timeNumber"));
				}
			}
			// The last tap leaves the tutorial done (2) and opens the next one (1). For stage 1
			// the next scene is "tutorial03" and the key stage_200_0_2.
			Host.Step(30);
			Assert.Equal(2, PlayerPrefs.GetInt("stage_200_0_" + stage));
			if (stage < 6) {
				Assert.Equal("tutorial0" + (stage + 2), Application.loadedLevelName);
				Assert.Equal(1, PlayerPrefs.GetInt("stage_200_0_" + (stage + 1)));
			}
		}
		// Tutorial 7's last button loads the title by index, so no scene name is set.
		Assert.Equal(0, Application.loadedLevel);
		Assert.Null(Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("stage_200_0_0"));
		Assert.Empty(Host.errors);
	}

	/// <summary>Each Btn_TutoGoto* marks its tutorial done (2) and opens the next entry (1) only when it was still 0, then loads the next scene.</summary>
	[Theory]
	[InlineData("Btn_TutoGotoTuto1", 0, "tutorial02", "stage_200_0_0", "stage_200_0_1", 2)]
	[InlineData("Btn_TutoGotoStage", 0, "1", "stage_200_0_0", "stage_0_0_0", 0)]
	[InlineData("Btn_TutoGotoTuto2", 1, "tutorial03", "stage_200_0_1", "stage_200_0_2", 2)]
	[InlineData("Btn_TutoGotoTuto3", 2, "tutorial04", "stage_200_0_2", "stage_200_0_3", 2)]
	[InlineData("Btn_TutoGotoTuto4", 3, "tutorial05", "stage_200_0_3", "stage_200_0_4", 2)]
	[InlineData("Btn_TutoGotoTuto5", 4, "tutorial06", "stage_200_0_4", "stage_200_0_5", 2)]
	[InlineData("Btn_TutoGotoTuto6", 5, "tutorial07", "stage_200_0_5", "stage_200_0_6", 2)]
	[InlineData("Btn_TutoGotoTitle", 6, "0", "stage_200_0_6", "stage_200_0_7", 0)]
	public void TutoGoto_SavesTheKeys(string button, int stage, string level, string doneKey, string openKey, int openBefore)
	{
		// The next key's value beforehand decides whether the button opens it. 0 becomes 1 unless
		// the tutorial is the last; 2 stays 2.
		PlayerPrefs.SetInt(openKey, openBefore);
		if (stage == 0) {
			// Tutorial 1 is its own scene. The goto buttons go on panel text1, tapped once it
			// shows and more than 2 seconds have passed.
			TutorialTests.BuildTutorial01(1);
			StageScene.RunUntil(() => GameObject.Find("tutorialMessage/text1") != null && Time.time > 2f, 400);
			TutorialTests.Tap(button);
		} else {
			// A two-step script is enough to put the button under test on text1.
			Build(stage, "text1 " + button);
			StageScene.RunUntil(() => StageScene.Is(PlayLevel.comment), 400);
			StageScene.Tap(button);
		}
		Host.Step(30);
		Assert.Equal(2, PlayerPrefs.GetInt(doneKey));
		Assert.Equal(openBefore == 0 && stage < 6 ? 1 : openBefore, PlayerPrefs.GetInt(openKey));
		// Scene loads by name report a name; the stage and title loads are by index, so the index
		// is compared as text ("1", "0").
		Assert.Equal(level, Application.loadedLevelName ?? Application.loadedLevel.ToString());
		// The stage button sets stageNum to 0, the title button leaves it at 6, and the other
		// buttons advance it by one.
		Assert.Equal(button == "Btn_TutoGotoStage" ? 0 : button == "Btn_TutoGotoTitle" ? 6 : stage + 1, Global.stageNum);
		Assert.Empty(Host.errors);
	}
}
