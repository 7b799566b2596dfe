/*
 * Builds the results place by hand and checks what it shows and where its two buttons lead. Build
 * makes the camera with its MouseBtnAction, the MB02 and MB03 models, the difResult title with ten
 * stage rows, one gauge and the menu. It also registers a limits asset for each stage, then runs
 * 60 frames. Global and PlayerPrefs values must be set before Build, because the limits path and
 * everything shown are read from them. The static meshes and materials are shared by Build and the
 * assertions, which compare them by reference.
 */
using UnityEngine;
using Xunit;

/// <summary>The results place (scene "resultPlace"): MouseBtnAction on the camera is its input script.</summary>
public class ResultPlaceTests : SceneTest
{
	static readonly Material white = new Material(), yellow = new Material(), notYet = new Material();
	static readonly Mesh[] faces = { new Mesh(), new Mesh(), new Mesh(), new Mesh(), new Mesh() };
	static readonly Mesh[] stars = { new Mesh(), new Mesh(), new Mesh(), new Mesh() };
	static readonly Material[] faceMats = { new Material(), new Material() };

	static GameObject mb02, mb03;

	static void Build()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0f, 0f, -10f);
		cam.AddComponent<MouseBtnAction>().EventCamera = cam.AddComponent<Camera>();
		mb02 = new GameObject("MB02");
		mb03 = new GameObject("MB03");
		new GameObject("resultPlace").AddComponent<ResultPlaceAct>();

		// The limits of each stage at this level: the asset stageDifficultTime1/stageN_difMTime.
		for (int i = 1; i <= 10; i++)
			Resources.registry["prefabs/stageDifficultTime1/stage" + i + "_dif" + (Global.levelNum + 1) + "Time"] =
				Host.Asset(() => new GameObject("limits").AddComponent<stageProperty>().gameObject);

		Transform dif = new GameObject("difResult").transform;
		foreach (string part in new[] { "title/difficultyFace", "title/difficultyStar" })
			StageScene.Child(dif, part).gameObject.AddComponent<MeshFilter>();
		StageScene.Text(StageScene.Child(dif, "title/resultText"));
		for (int i = 0; i < 10; i++) StageScene.Text(StageScene.Child(dif, "stageList/stage0" + i + "Num"));
		DifResultAct act = dif.gameObject.AddComponent<DifResultAct>();
		act.whiteFontMat = white;
		act.yellowFontMat = yellow;
		act.NotYetFontMat = notYet;
		act.FaceMesh = faces;
		act.FaceMat = faceMats;
		act.StarMesh = stars;

		GameObject gauge = new GameObject("guage01");
		TitleScene.Child(gauge.transform, "blackSheet");
		gauge.AddComponent<resultPlaceGuage>().stageNum = 1;

		Transform menu = new GameObject("menu").transform;
		TitleScene.Button(menu, "Btn_RecGotoStage", "BtnOver", typeof(Btn_RecGotoStage)).transform.position = new Vector3(-2f, -3f, 0f);
		TitleScene.Button(menu, "Btn_RecGotoTitle", "BtnOver", typeof(Btn_RecGotoTitle)).transform.position = new Vector3(2f, -3f, 0f);
		// Sixty frames let the scene's scripts start and fill in the rows before any assertion
		// reads them.
		Host.Step(60);
	}

	static TextMesh Text(string path) { return (TextMesh)GameObject.Find("difResult/" + path).GetComponent(typeof(TextMesh)); }

	[Fact]
	public void R1_ResultsPlace()
	{
		Global.charNumber = 1;
		Global.landNum = 0;
		Global.levelNum = 2;
		// Rank values are hundredths of a second. Stage i's best is 22.50 s for i = 0, 22.25 s for
		// i = 1, and so on. The first five stages are saved as 3 and the rest as 1.
		for (int i = 0; i < 10; i++) {
			PlayerPrefs.SetInt("Rank_0_2_" + i + "_0", 2250 - 25 * i);
			PlayerPrefs.SetInt("stage_0_2_" + i, i < 5 ? 3 : 1);
		}
		Build();

		// With charNumber 1, MB02 is hidden and MB03 shown.
		Assert.False(mb02.active);
		Assert.True(mb03.active);
		Assert.Equal("Normal clear!", Text("title/resultText").text);
		Assert.Equal(faces[2], ((MeshFilter)GameObject.Find("difResult/title/difficultyFace").GetComponent(typeof(MeshFilter))).mesh);
		Assert.Equal(faceMats[0], GameObject.Find("difResult/title/difficultyFace").renderer.material);
		Assert.Equal(stars[1], ((MeshFilter)GameObject.Find("difResult/title/difficultyStar").GetComponent(typeof(MeshFilter))).mesh);
		// Each row shows the best time minus the stage's first limit of 20 s: 22.50 - 20 gives
		// "+2.50", and 22.25 - 20 gives "+2.25".
		Assert.Equal("+2.50", Text("stageList/stage00Num").text);
		Assert.Equal("+2.25", Text("stageList/stage01Num").text);
		// Stage 1's best, 22.50 s, lies halfway between its limits of 20 and 25 s: a sheet of 0.25 + 0.125.
		Assert.Equal(0.375f, GameObject.Find("guage01/blackSheet").transform.localScale.x, 2);

		TitleScene.Tap("Btn_RecGotoStage");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(2, Global.titleEvent);

		// Set back to -1 so that the 0 asserted below can only come from the second tap.
		Application.loadedLevel = -1;
		Build();
		TitleScene.Tap("Btn_RecGotoTitle");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0, Global.titleEvent);
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData(1895, "-1.05", "yellow")]
	[InlineData(2234, "+2.34", "white")]
	[InlineData(0, "No data", "notYet")]
	public void StageTimeAgainstItsLimit(int best, string text, string font)
	{
		Global.landNum = 1;
		Global.levelNum = 4;
		// Only stage 3 of land 1 at level 4 gets a record. In every row the title must read "Very
		// hard mode".
		PlayerPrefs.SetInt("Rank_1_4_3_0", best);
		Build();

		TextMesh stage = Text("stageList/stage03Num");
		Assert.Equal(text, stage.text);
		// From the rows: 18.95 s is 1.05 under 20 s and gets yellow, and 22.34 s is over it and
		// gets white. A best of 0 is no record, shown as "No data" in the notYet material.
		Assert.Equal(font == "white" ? white : font == "yellow" ? yellow : notYet, stage.renderer.material);
		Assert.Equal("Very hard mode", Text("title/resultText").text);
		Assert.Empty(Host.errors);
	}
}
