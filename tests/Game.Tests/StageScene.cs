// The engine's part for a stage scene (land*10 + stage + 1): the objects that the scene file and the
// prefabs would hold, built only as far as the stage scripts use them. No art: textures are blank.
using System;
using UnityEngine;

public static class StageScene
{
	/// <summary>The GUI camera looks down +z from here; GUI buttons sit in slots in front of it, far above the stage.</summary>
	public static readonly Vector3 GuiOrigin = new Vector3(0f, 1000f, -10f);

	/// <summary>The runner prefab registered as prefabs/MB02 and MB03; add to it before the first frame if a job needs more.</summary>
	public static Transform RunnerPrefab;

	/// <summary>Statics that a fresh start of the app would hold: call from a test's constructor.</summary>
	public static void ResetGlobals()
	{
		Global.turnBoard = false;
		Global.isCamMove = false;
		Global.sensorController = true;
		Global.thangyaSpeed = 0f;
		Global.marathonLap = Global.tuboNum = Global.protectNum = 0;
		Global.medalNumber = Global.previousMedalVar = Global.isBubbleStopIOCount = 0;
		Global.charEq_Leg = Global.charEq_Head = Global.charEq_Body = Global.charEq_Tangya = Global.charEq_Trail = 0;
		Physics.groundLevel = 0f;
	}

	/// <summary>
	/// Sets the land, level and stage as the title does before it loads the scene, registers the prefabs,
	/// and builds the scene. Start runs on the first frame. limits are stageProperty's time limits in seconds.
	/// </summary>
	public static void Build(int land = 0, int level = 0, int stage = 0, float[] limits = null)
	{
		TitleScene.ClearSlots();
		Global.landNum = land;
		Global.levelNum = level;
		Global.stageNum = stage;
		RegisterPrefabs(limits);

		GameObject gui = new GameObject("GUICamera");
		gui.AddComponent<Camera>();
		gui.transform.position = GuiOrigin;
		Transform anchor = TitleScene.Child(gui.transform, "UI_Anchor");
		Text(Child(anchor, "coinIcon/coinNumber"));
		Text(Child(anchor, "turboIcon/turboNumber"));
		Text(Child(anchor, "turboIcon/ProtectIcon/turboNumber"));
		Text(Child(anchor, "meterIcon/meterNumber"));
		Button(anchor, "Btn_Pause", typeof(Btn_Pause));
		Transform timeRecord = TitleScene.Child(gui.transform, "timeRecord");
		TitleScene.Clip(timeRecord, "TimeHurryUpPop", 0.5f);
		TitleScene.Clip(timeRecord, "TimeHurryUpLoop", 60f);
		Text(TitleScene.Child(timeRecord, "timeNumber"));
		ResultAct result = gui.AddComponent<ResultAct>();
		result.rankRecord = new int[4];
		result.TangyaHeadObj = TitleScene.Child(timeRecord, "tangyaHead").gameObject;

		new GameObject("ResponseStart");
		if (land < 200) {
			GameObject introCam = new GameObject("introCam");
			TitleScene.Clip(introCam.transform, "introCam" + (stage < 9 ? "0" : "") + (stage + 1), 10f);
		}
		if (land < 99) {
			GameObject desc = new GameObject("introDesc");
			foreach (string name in new[] { "bestRecordNum", "difficultyText", "limitTime01", "limitTime02", "limitTime03", "limitTime04" })
				Text(Child(desc.transform, name));
			for (int i = 1; i <= 5; i++) Child(desc.transform, "difficulty/difficulty0" + i);
			TitleScene.Child(desc.transform, "stageNum");
			TitleScene.Child(desc.transform, "landIconPoint");
			Button(desc.transform, "Btn_Skip", typeof(Btn_Skip));
			desc.AddComponent<IntroDescAct>();
		}
		stageProperty property = new GameObject("stageProperty").AddComponent<stageProperty>();
		if (limits != null) property.timeLimit = limits;

		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<AcceleationData>();
		cam.AddComponent<AccCorrect>();
	}

	static void RegisterPrefabs(float[] limits)
	{
		RunnerPrefab = TitleScene.Prefab("MB02", root => {
			GameObject go = root.gameObject;
			go.AddComponent<CharacterController>();
			go.AddComponent<Animation>();
			go.AddComponent<AudioSource>();
			go.AddComponent<RunRun>();
			go.AddComponent<PlayUI>();
			go.AddComponent<AniMessage>();
			go.AddComponent<TangyaAct>();
			go.AddComponent<SoundOneShot>();
			go.AddComponent<dCorrection>();
			go.AddComponent<ChrEquipment>();
			foreach (string name in new[] { "boostShine", "jumpPosition", "windAnim", "ring", "particleTrail", "tangya", "runnerBody",
				"runnerHead", "runnerLeg", "particleDust", "Campoint" })
				TitleScene.Child(root, name);
		});
		Resources.registry["prefabs/MB02"] = RunnerPrefab;
		Resources.registry["prefabs/MB03"] = RunnerPrefab;

		Resources.registry["prefabs/loading"] = TitleScene.Prefab("loading", root => {
			root.gameObject.AddComponent<AniDestroy>();
			TitleScene.Clip(root, "loadingLoop", 1f);
			TitleScene.Clip(root, "loadingOut", 0.5f, "EndAni");
		});
		Resources.registry["message/countAnim"] = TitleScene.Prefab("countAnim", root => TitleScene.Clip(root, "countAnim", 3f));
		Resources.registry["message/timeOutAnim"] = TitleScene.Prefab("timeOutAnim", root => {
			Button(root, "Btn_TimeOutRetry", typeof(Btn_TimeOutRetry));
			Button(root, "Btn_OutGotoStage", typeof(Btn_OutGotoStage));
			Button(root, "Btn_OutGotoTitle", typeof(Btn_OutGotoTitle));
		});
		Resources.registry["message/courseOutAnim"] = TitleScene.Prefab("courseOutAnim", root => {
			Button(root, "Btn_OutRetry", typeof(Btn_OutRetry));
			Button(root, "Btn_OutGotoStage", typeof(Btn_OutGotoStage));
			Button(root, "Btn_OutGotoTitle", typeof(Btn_OutGotoTitle));
		});
		Resources.registry["prefabs/inGameMenu"] = TitleScene.Prefab("inGameMenu", root => {
			root.gameObject.AddComponent<AniPause01>();
			root.gameObject.AddComponent<AniDestroy>();
			TitleScene.Clip(root, "inGameMenuIn", 0.5f, "AniPause");
			TitleScene.Clip(root, "inGameMenuOut", 0.5f, "EndAni");
			root.gameObject.animation.playAutomatically = true;
			Button(root, "Btn_Resume", typeof(Btn_Resume));
			Button(root, "Btn_Retry", typeof(Btn_Retry));
			Button(root, "Btn_GotoStage", typeof(Btn_GotoStage));
			Button(root, "Btn_GotoTitle", typeof(Btn_GotoTitle));
			Button(root, "Btn_GotoLand", typeof(Btn_GotoLand));
		});

		Resources.registry["prefabs/stageDifficultTime1/stage" + (Global.stageNum + 1) + "_dif" + (Global.levelNum + 1) + "Time"] =
			Host.Asset(() => {
				stageProperty p = new GameObject("stageTime").AddComponent<stageProperty>();
				if (limits != null) p.timeLimit = limits;
				return p.gameObject;
			});
		Resources.registry["prefabs/resultBox"] = TitleScene.Prefab("resultBox", root => {
			resultBox box = root.gameObject.AddComponent<resultBox>();
			box.audioClip = new[] { TitleScene.Clip("a0"), TitleScene.Clip("a1"), TitleScene.Clip("a2") };
			foreach (string name in new[] { "guageBox/pointNum", "CoinPoint/pointNum", "BumpPoint/pointNum", "totalCoin/totalCoinNum", "goalTime",
				"LimitTime/limitTime01", "LimitTime/limitTime02", "LimitTime/limitTime03", "LimitTime/limitTime04" })
				Text(Child(root, name));
			foreach (string name in new[] { "rank00Anchor", "rank01Anchor", "rank02Anchor", "rank03Anchor", "orangeGuage" })
				TitleScene.Child(root, name);
		});
		Resources.registry["prefabs/nextBox"] = TitleScene.Prefab("nextBox", root => {
			nextBox box = root.gameObject.AddComponent<nextBox>();
			box.audioClip = new[] { TitleScene.Clip("a0") };
			box.rankFace = TitleScene.Meshes("face", 6);
			box.stepList = new Transform[5];
			for (int i = 0; i < 5; i++) {
				box.stepList[i] = TitleScene.Child(root, "step0" + (i + 1));
				TitleScene.Child(box.stepList[i], "step").gameObject.AddComponent<MeshFilter>();
			}
			TitleScene.Child(root, "landIconPoint");
			Button(root, "Btn_ShowRank", typeof(Btn_ShowRank));
			Button(root, "Btn_ResultRePlay", typeof(Btn_ResultRePlay));
			Button(root, "Btn_ResultNext", typeof(Btn_ResultNext));
			Button(root, "Btn_ResultLandClear", typeof(Btn_ResultLandClear));
		});
		Resources.registry["prefabs/rankBox"] = TitleScene.Prefab("rankBox", root => {
			rankBox box = root.gameObject.AddComponent<rankBox>();
			box.audioClip = new[] { TitleScene.Clip("a0") };
			box.faceMesh = TitleScene.Meshes("face", 5);
			box.rankNum = new Transform[6];
			box.rankfaceObj = new Transform[6];
			for (int i = 0; i < 6; i++) {
				box.rankNum[i] = Text(TitleScene.Child(root, "rankNum0" + (i + 1)));
				box.rankfaceObj[i] = TitleScene.Child(root, "rankFace0" + (i + 1));
				box.rankfaceObj[i].gameObject.AddComponent<MeshFilter>();
				TitleScene.Child(root, "shadePoint0" + (i + 1));
			}
		});
	}

	/// <summary>A child at a path of names under parent, making the missing ones.</summary>
	public static Transform Child(Transform parent, string path)
	{
		foreach (string part in path.Split('/')) parent = parent.Find(part) ?? TitleScene.Child(parent, part);
		return parent;
	}

	public static Transform Text(Transform t)
	{
		t.gameObject.AddComponent<TextMesh>();
		return t;
	}

	/// <summary>A GUI button (tag BtnOver) in its own slot in front of the GUI camera.</summary>
	public static GameObject Button(Transform parent, string name, params Type[] scripts)
	{
		GameObject b = TitleScene.Button(parent, name, "BtnOver", scripts);
		b.transform.position = b.transform.position + GuiOrigin + new Vector3(0f, 0f, 10f);
		return b;
	}

	public static GameObject Runner { get { return GameObject.Find("MB00"); } }

	public static RunRun Run { get { return (RunRun)Runner.GetComponent(typeof(RunRun)); } }

	public static bool Is(PlayLevel level) { return Run._CompareCurrentPlay(level); }

	public static string TextOf(string path) { return ((TextMesh)GameObject.Find(path).GetComponent(typeof(TextMesh))).text; }

	/// <summary>Steps frames of dt until the condition holds; fails past maxFrames.</summary>
	public static void RunUntil(Func<bool> condition, int maxFrames = 5000, float dt = 1f / 60f)
	{
		for (int i = 0; !condition(); i++) {
			if (i >= maxFrames) throw new InvalidOperationException("condition not reached in " + maxFrames + " frames");
			Host.Step(1, dt);
		}
	}

	/// <summary>Runs the loading and the intro, skips it with Btn_Skip, and waits out the countdown: the run is in play.</summary>
	public static void StartPlay()
	{
		RunUntil(() => Runner != null && Is(PlayLevel.video));
		Tap("Btn_Skip");
		RunUntil(() => Is(PlayLevel.play));
	}

	/// <summary>Steps play time in frames of 0.25 s, then one frame of the rest (keep it exact in binary, e.g. 1/64).</summary>
	public static void PlayFor(float seconds)
	{
		for (; seconds >= 0.25f; seconds -= 0.25f) Host.Step(1, 0.25f);
		if (seconds > 0f) Host.Step(1, seconds);
	}

	/// <summary>Taps the active object of that name where the GUI camera sees it, through PlayUI.</summary>
	public static void Tap(string name) { TitleScene.Tap(name, "GUICamera"); }

	/// <summary>A press at one screen point and a release at another, each followed by a frame.</summary>
	public static void Swipe(Vector2 from, Vector2 to)
	{
		Host.Mouse(EventType.MouseDown, from);
		Host.Step();
		Host.Mouse(EventType.MouseUp, to);
		Host.Step();
	}

	/// <summary>Delivers OnTriggerEnter to the runner with a collider of that name (and tag), as the engine's physics would.</summary>
	public static GameObject Trigger(string name, string tag = "Untagged")
	{
		GameObject other = new GameObject(name);
		other.tag = tag;
		other.transform.position = Runner.transform.position;
		Runner.SendMessage("OnTriggerEnter", other.AddComponent<BoxCollider>());
		return other;
	}

	/// <summary>Delivers OnControllerColliderHit to the runner from a collider of that name and tag, with the contact normal.</summary>
	public static GameObject Hit(string name, string tag, Vector3 normal)
	{
		GameObject other = new GameObject(name);
		other.tag = tag;
		Runner.SendMessage("OnControllerColliderHit", new ControllerColliderHit(other.AddComponent<BoxCollider>(), normal));
		return other;
	}
}
