// The engine's part for the title scene (scene 0): the objects that the scene file and the prefabs
// would hold, built only as far as the title scripts use them. No art: textures are blank.
using System;
using UnityEngine;

public static class TitleScene
{
	static int slot;

	/// <summary>Builds the title scene and returns its UI_Main; Start runs on the first frame.</summary>
	public static UI_Main Build()
	{
		slot = 0;
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0f, 0f, -10f);
		cam.AddComponent<MouseBtnTitleAction>();

		GameObject bgCamera = new GameObject("bgCamera");
		bgCamMove move = bgCamera.AddComponent<bgCamMove>();
		move.camPoint = new Transform[5];
		for (int i = 0; i < move.camPoint.Length; i++) {
			move.camPoint[i] = new GameObject("camPoint" + i).transform;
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
		ui.TitlePref = Prefab("TitlePref", root => Child(root, "titleTitle"));
		ui.TitleMenuPref = Prefab("TitleMenu", root => {
			Button(root, "Btn_Option", "BtnOver", typeof(Btn_Option));
		});
		ui.TopMenuPref = Prefab("TopMenu", root => {
			root.gameObject.AddComponent<TopMenuAct>();
			Child(root, "coinNumber").gameObject.AddComponent<TextMesh>();
		});
		ui.OptionScenePref = Prefab("OptionScene", root => {
			root.gameObject.AddComponent<SavePref>();
			root.gameObject.AddComponent<AniDestroy>();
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
			bar.localPosition = NextSlot();
			Transform slider = Child(bar, "Btn_Slider");
			slider.localScale = new Vector3(0.1f, 0.5f, 0.1f);
			slider.gameObject.tag = "BtnDrag";
			slider.gameObject.AddComponent<BoxCollider>();
			slider.gameObject.AddComponent<ButtonNoOver>();
			slider.gameObject.AddComponent<Btn_Slider>();
			Button(root, "Btn_Title", "BtnOver", typeof(Btn_Title));
		});
		return ui;
	}

	/// <summary>A prefab: an asset that the scripts Instantiate.</summary>
	public static Transform Prefab(string name, Action<Transform> build)
	{
		return Host.Asset(() => {
			GameObject root = new GameObject(name);
			build(root.transform);
			return root.transform;
		});
	}

	public static Transform Child(Transform parent, string name)
	{
		Transform t = new GameObject(name).transform;
		t.parent = parent;
		return t;
	}

	/// <summary>A button in its own place on the screen, with a box collider, the tag that the input script reads and its scripts.</summary>
	public static GameObject Button(Transform parent, string name, string tag, params Type[] scripts)
	{
		Transform t = Child(parent, name);
		t.position = NextSlot();
		t.localScale = new Vector3(0.8f, 0.8f, 0.1f);
		t.gameObject.tag = tag;
		t.gameObject.AddComponent<BoxCollider>();
		t.gameObject.AddComponent(tag == "BtnOverNS" ? typeof(ButtonOver1) : tag == "BtnNoOver" ? typeof(ButtonNoOver) : typeof(ButtonOver));
		foreach (Type s in scripts) t.gameObject.AddComponent(s);
		if (parent.gameObject.GetComponent(typeof(AudioSource)) == null) parent.gameObject.AddComponent<AudioSource>();
		return t.gameObject;
	}

	static Vector3 NextSlot()
	{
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
		AnimationClip clip = new AnimationClip { length = length };
		foreach (string e in events) clip.AddEvent(new AnimationEvent { functionName = e, time = length });
		on.gameObject.AddComponent<Animation>().AddClip(clip, name);
	}

	/// <summary>Taps the active object of that name where the main camera sees it, through the scene's input script.</summary>
	public static void Tap(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null) throw new InvalidOperationException("no active " + name + " to tap");
		Vector3 p = Camera.main.WorldToScreenPoint(target.transform.position);
		Host.Tap(new Vector2(p.x, p.y));
	}
}
