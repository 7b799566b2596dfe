// The engine's part for the title scene (scene 0): the objects that the scene file and the prefabs
// would hold, built only as far as the title scripts use them. No art: textures are blank.
using System;
using UnityEngine;

/// <summary>
/// Every helper here builds plain GameObjects at once; because Button and the slider bar take
/// screen places from the shared slot counter, the order of calls in Build decides where each
/// button lands.
/// </summary>
public static class TitleScene
{
	/// <summary>
	/// Index of the next free screen place; NextSlot hands it out and ClearSlots sets it back to 0.
	/// </summary>
	static int slot;

	/// <summary>Builds the title scene and returns its UI_Main; Start runs on the first frame.</summary>
	public static UI_Main Build()
	{
		// Starting at place 0 makes a rebuild after a reset put every button where the first build
		// put it.
		ClearSlots();
		GameObject cam = new GameObject("Main Camera");
		// Camera.main finds the camera by this tag, and Tap projects through Camera.main unless
		// given another camera.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		// With the camera at z -10, a button on the plane z = 0 lies 10 units in front of it, so
		// WorldToScreenPoint divides by a depth of 10 rather than 0.
		cam.transform.position = new Vector3(0f, 0f, -10f);
		cam.AddComponent<MouseBtnTitleAction>();

		GameObject bgCamera = new GameObject("bgCamera");
		bgCamMove move = bgCamera.AddComponent<bgCamMove>();
		move.camPoint = new Transform[5];
		for (int i = 0; i < move.camPoint.Length; i++) {
			move.camPoint[i] = new GameObject("camPoint" + i).transform;
			// The points sit 10 units apart along x: camPoint0 at 0, camPoint4 at 40.
			move.camPoint[i].position = new Vector3(i * 10f, 0f, 0f);
		}

		GameObject textBox = new GameObject("TextBoxObj");

		GameObject main = new GameObject("Main_UI");
		BGSoundsAct sounds = main.AddComponent<BGSoundsAct>();
		sounds.BGSoundSnd = new[] { Clip("bgTitle"), Clip("bgChar"), Clip("bgRun") };
		main.audio.clip = sounds.BGSoundSnd[0];
		UI_Main ui = main.AddComponent<UI_Main>();
		ui.bgCamera = bgCamera.transform;
		ui.TextBoxObj = textBox;
		// Prefab runs each builder right here, inside Build, so every prefab button takes its slot
		// now, in the order the prefabs are listed, and its instances keep that position.
		ui.TitlePref = Prefab("TitlePref", root => Child(root, "titleTitle"));
		ui.TitleMenuPref = Prefab("TitleMenu", root => {
			// Each name is both the child's name and, through Script, the script type it carries;
			// a name with no matching type throws here.
			foreach (string b in new[] { "Btn_Option", "Btn_Help", "Btn_Char", "Btn_Run" }) Button(root, b, "BtnOver", Script(b));
		});
		ui.TopMenuPref = Prefab("TopMenu", root => {
			root.gameObject.AddComponent<TopMenuAct>();
			Child(root, "coinNumber").gameObject.AddComponent<TextMesh>();
		});
		ui.OptionScenePref = Prefab("OptionScene", root => {
			root.gameObject.AddComponent<SavePref>();
			root.gameObject.AddComponent<AniDestroy>();
			// Both events fire together when the clip reaches 0.5 s and are sent to this root
			// object's components, which is where SavePref and AniDestroy were just added.
			Clip(root, "optionOut", 0.5f, "SettingSave", "EndAni");
			Transform tilt = Child(root, "tilt");
			tilt.gameObject.AddComponent<AudioSource>();
			Button(tilt, "Btn_TiltOn", "BtnOver", typeof(Btn_TiltOn));
			Button(tilt, "Btn_TiltOff", "BtnOver", typeof(Btn_TiltOff));
			Button(tilt, "Btn_TiltMid", "BtnOver", typeof(Btn_TiltMid));
			Transform sens = Child(root, "sens");
			Button(sens, "Btn_SensNormal", "BtnOver", typeof(Btn_SensNormal));
			Button(sens, "Btn_SensFast", "BtnOver", typeof(Btn_SensFast));
			Transform bar = Child(root, "sliderBar");
			// The bar takes a slot of its own, set as a local position under the root, so it draws
			// on the same counter as the buttons.
			bar.localPosition = NextSlot();
			Transform slider = Child(bar, "Btn_Slider");
			slider.localScale = new Vector3(0.1f, 0.5f, 0.1f);
			// Built by hand rather than through Button: it gets the BtnDrag tag and ButtonNoOver,
			// takes no slot of its own and adds no AudioSource to its parent.
			slider.gameObject.tag = "BtnDrag";
			slider.gameObject.AddComponent<BoxCollider>();
			slider.gameObject.AddComponent<ButtonNoOver>();
			slider.gameObject.AddComponent<Btn_Slider>();
			Button(root, "Btn_Title", "BtnOver", typeof(Btn_Title));
		});
		new GameObject("SoundOneShot").AddComponent<SoundOneShot1>();
		GameObject character = new GameObject("mainCharactor");
		Child(character.transform, "MB02");
		Child(character.transform, "MB03");
		character.AddComponent<MainCharactorAct>();

		// Btn_HelpMove slides the panel to its pages near x = 100, so it is wide enough to stay under the camera.
		ui.HelpScenePref = Prefab("HelpScene", root => {
			Child(root, "help");
			root.position = new Vector3(0f, -4f, 0f);
			root.localScale = new Vector3(250f, 0.8f, 0.1f);
			root.gameObject.tag = "HelpDrag";
			root.gameObject.AddComponent<BoxCollider>();
			root.gameObject.AddComponent<Btn_HelpMove>();
		});
		ui.CharSelectPref = Prefab("CharSelect", root => {
			root.gameObject.AddComponent<CharSelectAct>();
			Clip(root, "charMenuOut", 0.5f, "EndCharScene");
			Child(root, "checkIcon");
			Button(root, "charIcon01", "BtnOver", typeof(Btn_CharSelect_1));
			Transform icon = Button(root, "charIcon02", "BtnOver", typeof(Btn_CharSelect_2)).transform;
			Child(icon, "lockIconAnchor");
			Text(Child(icon, "unlockByCoin"), "unlockCoinNum");
			Button(root, "Btn_Title", "BtnOver", typeof(Btn_Title));
		});
		ui.SelectLandPref = Prefab("SelectLand", root => {
			// UI_Main moves UpDownLand up and down by row; MouseBtnTitleAction drags the anchors within x 96.85..99.78.
			Transform rows = Child(root, "UpDownLand");
			Transform stage = Anchor(rows, "stageAnchor", 98f);
			Button(stage, "Btn_Land01", "BtnOver", typeof(Btn_Land01));
			Btn_LandStage landStage = (Btn_LandStage)Button(stage, "Btn_LandStage", "BtnNoOver", typeof(Btn_LandStage)).GetComponent(typeof(Btn_LandStage));
			landStage.stage = 1;
			landStage.audioClip = new[] { Clip("unlock") };
			// Rock builds the lock under this button and returns it, with RockState's coin set to
			// 100.
			landStage.RockObj = Rock(landStage.transform, 100);
			Transform faces = Child(stage, "faceStage");
			// Five face buttons, step01 to step05, each get a MeshFilter, and the replacer gets
			// five meshes, face0 to face4.
			for (int i = 1; i <= 5; i++) Meshed(Button(faces, "step0" + i, "BtnNoOver", typeof(Btn_FaceStage)).transform);
			faces.gameObject.AddComponent<linkFaceTitleReplace>().faceMesh = Meshes("face", 5);
			Child(stage, "clearFlag").gameObject.AddComponent<landClearFlag>();
			Child(stage, "clearFlagFirst").gameObject.AddComponent<landClearFlagFirst>();

			Transform tuto = Anchor(rows, "tutorialAnchor", 99.6f);
			Button(tuto, "Btn_LandTutorial", "BtnOver", typeof(Btn_LandTutorial));
			Button(tuto, "Btn_GotoTuto", "BtnNoOver", typeof(Btn_GotoTuto));
			Button(tuto, "Btn_FaceTuto1", "BtnNoOver", typeof(Btn_FaceTuto1));
			Button(tuto, "Btn_FaceTuto2", "BtnNoOver", typeof(Btn_FaceTuto2));
			Transform tutoFaces = Child(tuto, "faceTuto");
			for (int i = 1; i <= 7; i++) Meshed(Button(tutoFaces, "step0" + i, "BtnNoOver", typeof(Btn_FaceTuto)).transform);
			linkFaceTitle7Replace tutoLink = tutoFaces.gameObject.AddComponent<linkFaceTitle7Replace>();
			tutoLink.landNum = 200;
			tutoLink.faceMesh = Meshes("face", 6);

			Transform marathon = Anchor(rows, "marathonAnchor", 0f);
			Button(marathon, "Btn_Land04", "BtnOver", typeof(Btn_Land04));
			Btn_FaceMarathon face = (Btn_FaceMarathon)Button(marathon, "Btn_FaceMarathon", "BtnNoOver", typeof(Btn_FaceMarathon)).GetComponent(typeof(Btn_FaceMarathon));
			face.audioClip = new[] { Clip("unlock") };
			face.RockObj = Rock(face.transform, 300);
			Transform record = Child(marathon, "faceMarathon");
			Text(record, "record");
			record.gameObject.AddComponent<linkFaceTitleMaReplace>();
		});
		ui.LandButtonPref = Prefab("LandButton", root => {
			TOPButtonAct act = root.gameObject.AddComponent<TOPButtonAct>();
			act.UpButton = Button(root, "Btn_TOPUPClick", "BtnOver", typeof(Btn_TOPUPClick));
			Text(Child(act.UpButton.transform, "topButton"), "name");
			act.DownButton = Button(root, "Btn_TOPDownClick", "BtnOver", typeof(Btn_TOPDownClick));
			Text(Child(act.DownButton.transform, "bottomButton"), "name");
		});
		ui.DifficultyPref = Prefab("Difficulty", root => {
			root.gameObject.AddComponent<DifficultyAct>().StarMesh = Meshes("star", 4);
			// Each pass makes the i-th star, percent text and select button; only the button takes
			// a screen slot.
			for (int i = 1; i <= 5; i++) {
				Meshed(Child(root, "difficultyStar0" + i));
				Text(root, "diffPercent0" + i);
				Button(root, "Btn_DiffSelect_" + i, "BtnOver", Script("Btn_DiffSelect_" + i));
			}
		});
		ui.SelectListPref = Prefab("SelectList", root => {
			StageListAct act = root.gameObject.AddComponent<StageListAct>();
			act.MedalMesh = Meshes("medal", 4);
			act.FaceMesh = Meshes("difficulty", 5);
			act.FaceMat = new[] { new Material(), new Material() };
			Text(Meshed(Child(root, "difficultyFace")), "difficultyText");
			for (int i = 1; i <= 10; i++) {
				Child(root, "lockIcon0" + i);
				Meshed(Child(root, "medal0" + i));
				// Every list button carries two scripts: its numbered one, looked up by name, and
				// the shared Btn_StageShare.
				Button(root, "Btn_StageList_" + i, "BtnOver", Script("Btn_StageList_" + i), typeof(Btn_StageShare));
			}
		});
		ui.MarathonPref = Prefab("Marathon", root => {
			root.gameObject.AddComponent<MarathonAct>();
			for (int i = 1; i <= 4; i++) Text(Child(root, "marathon0" + i), "record");
			Button(root, "Btn_GotoMaraton_1", "BtnOver", typeof(Btn_GotoMaraton_1));
			Button(root, "Btn_GotoMaraton_2", "BtnOver", typeof(Btn_GotoMaraton_2));
		});
		ui.TutorialListPref = Prefab("TutorialList", root => {
			root.gameObject.AddComponent<TutorialListAct>();
			for (int i = 1; i <= 7; i++) {
				Child(root, "lockIcon0" + i);
				Button(root, "Btn_TutoList_" + i, "BtnOver", Script("Btn_TutoList_" + i), typeof(Btn_TutoShare));
			}
		});
		ui.LoadingPref = Prefab("Loading", root => { });
		return ui;
	}

	/// <summary>A prefab: an asset that the scripts Instantiate.</summary>
	public static Transform Prefab(string name, Action<Transform> build)
	{
		// Host.Asset raises the asset flag while the builder runs, so every object made inside,
		// children included, stays out of the scene and does not wake until a script instantiates
		// the root.
		return Host.Asset(() => {
			GameObject root = new GameObject(name);
			build(root.transform);
			return root.transform;
		});
	}

	/// <summary>
	/// Sets only the parent; position, scale and tag stay as a new object has them.
	/// </summary>
	public static Transform Child(Transform parent, string name)
	{
		Transform t = new GameObject(name).transform;
		t.parent = parent;
		return t;
	}

	/// <summary>A button in its own place on the screen (half a slot high, so a moved land row meets no other), with a box collider, the tag that the input script reads and its scripts.</summary>
	public static GameObject Button(Transform parent, string name, string tag, params Type[] scripts)
	{
		Transform t = Child(parent, name);
		// Placed in world space from the shared counter; see NextSlot for the grid.
		t.position = NextSlot();
		t.localScale = new Vector3(0.8f, 0.4f, 0.1f);
		t.gameObject.tag = tag;
		t.gameObject.AddComponent<BoxCollider>();
		// The tag picks the hover script: BtnOverNS gives ButtonOver1, BtnNoOver gives
		// ButtonNoOver, and any other tag, such as BtnOver, gives ButtonOver.
		t.gameObject.AddComponent(tag == "BtnOverNS" ? typeof(ButtonOver1) : tag == "BtnNoOver" ? typeof(ButtonNoOver) : typeof(ButtonOver));
		foreach (Type s in scripts) t.gameObject.AddComponent(s);
		// Only the first button under a parent adds the AudioSource, so siblings share one, and a
		// parent that already has one keeps it.
		if (parent.gameObject.GetComponent(typeof(AudioSource)) == null) parent.gameObject.AddComponent<AudioSource>();
		return t.gameObject;
	}

	/// <summary>A game script by name, for the numbered button scripts.</summary>
	public static Type Script(string name)
	{
		// GetType with throwOnError true throws when the name is not a type in the game's
		// assembly, instead of returning null.
		return typeof(UI_Main).Assembly.GetType(name, true);
	}

	static Transform Anchor(Transform parent, string name, float x)
	{
		Transform t = Child(parent, name);
		t.position = new Vector3(x, 0f, 0f);
		return t;
	}

	static Transform Text(Transform parent, string name)
	{
		Transform t = Child(parent, name);
		t.gameObject.AddComponent<TextMesh>();
		return t;
	}

	static Transform Meshed(Transform t)
	{
		t.gameObject.AddComponent<MeshFilter>();
		return t;
	}

	/// <summary>
	/// Blank meshes named by index: Meshes("star", 4) gives star0, star1, star2 and star3.
	/// </summary>
	public static Mesh[] Meshes(string name, int count)
	{
		Mesh[] meshes = new Mesh[count];
		for (int i = 0; i < count; i++) meshes[i] = new Mesh { name = name + i };
		return meshes;
	}

	/// <summary>A coin lock with its price, as RockState shows it.</summary>
	static GameObject Rock(Transform parent, int price)
	{
		Transform rock = Child(parent, "rock");
		// The chain is rock, lockIcon, lockCost, then Cost, which holds the TextMesh that shows
		// the price.
		Text(Child(Child(rock, "lockIcon"), "lockCost"), "Cost");
		rock.gameObject.AddComponent<RockState>().coin = price;
		return rock.gameObject;
	}

	/// <summary>A new scene's buttons start again from the first place on the screen.</summary>
	public static void ClearSlots() { slot = 0; }

	static Vector3 NextSlot()
	{
		// Fifteen places per row, one unit apart from x -7 to 7, with rows going down from y 5:
		// place 0 is (-7, 5), place 14 is (7, 5), place 15 is (-7, 4) and place 31 is (-6, 3).
		int n = slot++;
		return new Vector3(-7f + (n % 15), 5f - (n / 15), 0f);
	}

	public static AudioClip Clip(string name)
	{
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}

	/// <summary>Declares a clip on the object's Animation whose events, all at its end, call the given receivers.</summary>
	public static void Clip(Transform on, string name, float length, params string[] events)
	{
		// Every event sits at time = length; the player clamps a clip's time to its length and
		// fires the events in (from, to], so they fire on the frame the clip ends, after 0.5 s for
		// a length of 0.5.
		AnimationClip clip = new AnimationClip { length = length };
		foreach (string e in events) clip.AddEvent(new AnimationEvent { functionName = e, time = length });
		on.gameObject.animation.AddClip(clip, name);
	}

	/// <summary>Taps the active object of that name where the main camera (or the named one) sees it, through the scene's input script.</summary>
	public static void Tap(string name, string camera = null)
	{
		GameObject target = GameObject.Find(name);
		// When no active object has the name, Find gives null and this throws rather than tapping
		// nowhere.
		if (target == null) throw new InvalidOperationException("no active " + name + " to tap");
		Vector3 p = (camera == null ? Camera.main : GameObject.Find(camera).camera).WorldToScreenPoint(target.transform.position);
		// Host.Tap sends a press, steps a frame, sends a release and steps another, so the input
		// script sees both within two frames.
		Host.Tap(new Vector2(p.x, p.y));
	}
}
