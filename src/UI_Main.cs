/*
 * Drives the title scene's menu as a state machine over currentLevel. Each level method sends open
 * panels out through AllClearObj, instantiates the next panel prefab, moves the background camera
 * through bgCamMove and records the new LevelName. titleDown tracks whether the title banner has
 * been sent out, so its out and pop clips play only when that state changes. Start loads
 * PlayerPrefs settings into Global, spawns the title and, when Global.titleEvent is 1 or 2, goes
 * straight on to land selection. While in the run state, Update eases the UpDownLand object toward
 * the selected land's height.
 */
using UnityEngine;

[System.Serializable]
/// <summary>
/// 주 UI 스크립트. Title씬 메인으로, 하이어라키 이름은 Main_UI이다.
/// </summary>
public class UI_Main : MonoBehaviour
{
	//CONSTANT - TITLE
	public Transform TitlePref;			//타이틀 오브젝트 구조체
	public Transform TitleMenuPref;		//메트로놈 함수 호출하여 일정간격마다색상을 반전된다
	public Transform TopMenuPref;		//전체적인 버튼 구조체

	//CONSTANT - MENU
	public Transform bgCamera;			//배경, 카메라 세트
	public Transform SelectLandPref;	//랜드셀렉트
	public Transform HelpScenePref;		//도움말 구조체
	public Transform OptionScenePref;	//옵션 구조체
	public Transform CharSelectPref;	//캐릭터 셀렉트 구조체
	public Transform DifficultyPref;	//난이도 구조체
	public Transform SelectListPref;	//스테이지 구조체
	public Transform MarathonPref;		//마라톤 리밋/무한
	public Transform LoadingPref;		//로딩창

	//튜토리얼
	public Transform TutorialListPref;
	public GameObject TextBoxObj;

	//수평 버튼들
	public Transform LandButtonPref;
	private Transform LandButton;

	private Transform TutorialList;
	private Transform Difficulty;
	private Transform SelectList;
	private Transform Marathon;
	private Transform CharSelect;
	private Transform OptionScene;
	private Transform HelpScene;
	private Transform SelectLand;
	private Transform TitleMenu;
	private Transform TopMenu;
	private Transform TitleObj;
	private Transform ChildTitleObj;

	private bool isStageMove;
	private float stageMaximum;
	private LevelName currentLevel;
	/// <summary>
	/// True after titleAnchorOut has played, and false again once titleAnchorPop has brought the
	/// title back.
	/// </summary>
	private bool titleDown;

	public virtual void Start()
	{
		//화면 자동 off 막기
		Screen.sleepTimeout = 0;

		//세이브 불러오기
		SettingLoad();

		currentLevel = LevelName.logo;

		//로고 시간 대기
		TitleObj = (Transform)Instantiate(TitlePref);
		// TitleStart animates ChildTitleObj, so this lookup must come before the titleEvent branch
		// below.
		ChildTitleObj = TitleObj.transform.Find("titleTitle");

		TextBoxObj.SetActiveRecursively(false);


		Global.marathonLap = 0;

		//로고 타이머 종료 및 이벤트 처리
		if (Global.titleEvent == 1 || Global.titleEvent == 2) //타이틀 씬이 아님
		{
			// TitleStart sets currentLevel to main, which lets RunLevel pass its guard against the
			// run state and open land selection.
			TitleStart();
			RunLevel();
		}

		AdBinding.CreateAdBanner();
		AdBinding.SetBottom(1);

	}

	public virtual void Update()
	{
		//6레벨일때만 (스테이지 골라커짐)
		if (currentLevel == LevelName.run)
		{
			GameObject UpDownLand = GameObject.Find("UpDownLand");

			if (UpDownLand != null)
			{
				// Maps the land index, which RunUPLevel and RunDownLevel keep in 0..2, to a target
				// local y.
				if (Global.seletLandNum == 0)
					stageMaximum = -0.6f; //밑에
				else if (Global.seletLandNum == 1)
					stageMaximum = 0; //가운데
				else
					stageMaximum = 0.55f; //오른쪽

				// Each frame covers a fraction 5*deltaTime of the remaining gap. At 60 fps that
				// fraction is about 0.083, so the first step from y 0 toward 0.55 is about 0.046.
				float interpol = Mathf.Lerp(UpDownLand.transform.localPosition.y, stageMaximum, 5 * Time.deltaTime);

				Vector3 movement = UpDownLand.transform.localPosition;
				movement.y = interpol;
				UpDownLand.transform.localPosition = movement;
			}
		}
	}

	public virtual void BGCamMove(int num)
	{
		// bgCamMove.FixedUpdate ignores an index outside its camPoint array, so such a call leaves
		// the camera where it is.
		bgCamMove bcm = (bgCamMove)bgCamera.GetComponent("bgCamMove");
		bcm.moveCamTo(num);
	}

	public virtual void AllClearObj()
	{
		// Only panels that have been instantiated at least once are sent out. The help panel
		// leaves through its own OutPage instead of a clip.
		if (TitleMenu != null)
			TitleMenu.animation.Play("titleMenuOut");

		if (OptionScene != null)
			OptionScene.animation.Play("optionOut");

		if (HelpScene != null)
		{
			Btn_HelpMove HelpMove = (Btn_HelpMove)HelpScene.GetComponent("Btn_HelpMove");
			HelpMove.OutPage();
		}

		if (SelectLand != null)
			SelectLand.animation.Play("landSeletOut");

		if (CharSelect != null)
			CharSelect.animation.Play("charMenuOut");

		if (Difficulty != null)
			Difficulty.animation.Play("difficultyOut");

		if (SelectList != null)
			SelectList.animation.Play("stageListOut");

		if (Marathon != null)
			Marathon.animation.Play("marathonLisOut");

		if (TutorialList != null)
			TutorialList.animation.Play("stageListOut");

		if (LandButton != null)
			LandButton.animation.Play("topBottomBtnOut");
	}

	public virtual void TitleStart()
	{
		// An unset IsTutorial reads as 0, so the text box shows on the first run and the stored 1
		// suppresses it afterwards.
		if (!CheckTutorial())
		{
			TextBoxObj.SetActiveRecursively(true);
			PlayerPrefs.SetInt("IsTutorial", 1);
		}

		TitleMenu = (Transform)Instantiate(TitleMenuPref);
		TopMenu = (Transform)Instantiate(TopMenuPref);

		//배경조정
		BGCamMove(1 + Global.charNumber);

		//타이틀조정
		ChildTitleObj.animation.Play("titleTitleShrink");
		// CompleteOthers starts the small loop only after the shrink clip has finished.
		ChildTitleObj.animation.PlayQueued("titleTitleSmallLoop", QueueMode.CompleteOthers);

		currentLevel = LevelName.main;
	}

	public virtual void TitleLevel()
	{
		PlayBGSound(0);

		// Entering main while already in main only sends the sound request above.
		if (currentLevel != LevelName.main)
		{
			AllClearObj();

			//배경조정
			BGCamMove(1 + Global.charNumber);

			TitleMenu = (Transform)Instantiate(TitleMenuPref);

			// Pops the title back only if an earlier state sent it out.
			if (titleDown)
			{
				TitleObj.animation.Play("titleAnchorPop");
				titleDown = false;
			}

			currentLevel = LevelName.main;
		}
	}

	public virtual void CharLevel()
	{
		PlayBGSound(1);
		AllClearObj();

		//배경조정
		BGCamMove(1 + Global.charNumber);

		if (titleDown)
		{
			TitleObj.animation.Play("titleAnchorPop");
			titleDown = false;
		}

		CharSelect = (Transform)Instantiate(CharSelectPref);

		currentLevel = LevelName.charSelect;
	}

	public virtual void RunLevel()
	{
		// Music is requested even when already in run; only the panel setup is guarded.
		PlayBGSound(2);
		if (currentLevel != LevelName.run)
		{
			AllClearObj();

			//배경조정
			BGCamMove(3);

			if (!titleDown)
			{
				TitleObj.animation.Play("titleAnchorOut");
				titleDown = true;
			}

			// Selection starts on the middle land, whose target y in Update is 0.
			Global.seletLandNum = 1;

			SelectLand = (Transform)Instantiate(SelectLandPref);
			// RunUPLevel and RunDownLevel read LandButton, so it must be created here before they
			// are called.
			LandButton = (Transform)Instantiate(LandButtonPref);
			currentLevel = LevelName.run;
		}
	}

	public virtual void RunUPLevel()
	{
		currentLevel = LevelName.run;

		// The index is clamped to 0..2 to match the three targets in Update; for example, 0 minus
		// 1 stays 0.
		Global.seletLandNum -= 1;
		if (Global.seletLandNum < 0)
			Global.seletLandNum = 0;

		TOPButtonAct ButtonAnim = (TOPButtonAct)LandButton.GetComponent(typeof(TOPButtonAct));
		ButtonAnim.ShowButton();
	}

	public virtual void RunDownLevel()
	{
		currentLevel = LevelName.run;

		Global.seletLandNum += 1;
		if (Global.seletLandNum > 2)
			Global.seletLandNum = 2;

		TOPButtonAct ButtonAnim = (TOPButtonAct)LandButton.GetComponent(typeof(TOPButtonAct));
		ButtonAnim.ShowButton();
	}

	public virtual void RunSelectLevel()
	{
		if (currentLevel != LevelName.run)
		{
			AllClearObj();

			//타이틀 라이프업
			if (!titleDown)
			{
				TitleObj.animation.Play("titleAnchorOut");
				titleDown = true;
			}

			SelectLand = (Transform)Instantiate(SelectLandPref);
			// A Global.landNum of 0 plays landFocus01, 1 plays landFocus02, and so on.
			SelectLand.transform.Find("selectLand").animation.Play("landFocus0" + (Global.landNum + 1));

			currentLevel = LevelName.run;
		}
	}

	//마라톤용 런 레벨
	public virtual void MarathonSelectLevel()
	{
		if (currentLevel != LevelName.run)
		{
			AllClearObj();

			//타이틀 라이프업
			if (!titleDown)
			{
				TitleObj.animation.Play("titleAnchorOut");
				titleDown = true;
			}

			SelectLand = (Transform)Instantiate(SelectLandPref);
			SelectLand.transform.Find("selectLand").animation.Play("landFocus04");

			currentLevel = LevelName.run;
		}
	}

	public virtual void HelpLevel()
	{
		PlayBGSound(0);
		AllClearObj();

		//타이틀 라이프업
		if (!titleDown)
		{
			TitleObj.animation.Play("titleAnchorOut");
			titleDown = true;
		}

		HelpScene = (Transform)Instantiate(HelpScenePref);

		currentLevel = LevelName.help;
	}

	public virtual void OptionLevel()
	{
		PlayBGSound(0);
		AllClearObj();

		OptionScene = (Transform)Instantiate(OptionScenePref);

		//타이틀 리프업 추가x

		currentLevel = LevelName.option;
	}

	public virtual void DiffListLevel()
	{
		// Only the stage list is sent out here; any other open panel stays.
		if (currentLevel == LevelName.stageSelect)
			SelectList.animation.Play("stageListOut");

		Difficulty = (Transform)Instantiate(DifficultyPref);
		currentLevel = LevelName.diffSelect;
	}

	public virtual void TutoListLevel()
	{
		TutorialList = (Transform)Instantiate(TutorialListPref);
		currentLevel = LevelName.tutoSelect;
	}

	public virtual void MarathonLevel()
	{
		Marathon = (Transform)Instantiate(MarathonPref);
		currentLevel = LevelName.marathonList;
	}

	public virtual void StageListLevel()
	{
		// The difficulty panel is sent out if one has ever been created.
		if (Difficulty != null)
			Difficulty.animation.Play("difficultyOut");

		SelectList = (Transform)Instantiate(SelectListPref);
		currentLevel = LevelName.stageSelect;
	}

	//튜토리얼->타이틀
	public virtual void TutorialList2Title()
	{
		AllClearObj();

		if (!titleDown)
		{
			TitleObj.animation.Play("titleAnchorOut");
			titleDown = true;
		}

		SelectLand = (Transform)Instantiate(SelectLandPref);
		SelectLand.transform.Find("selectLand").animation.Play("landFocus01");

		// landClearFlag treats landNum 200 as the tutorial set and reads seven stage keys for it.
		Global.landNum = 200;
		Global.levelNum = 0;

		// Always opens the tutorial list, since this method has no currentLevel guard.
		TutoListLevel();
	}

	public virtual void LoadingLevel()
	{
		Transform loadingTransform = (Transform)Instantiate(LoadingPref);
		currentLevel = LevelName.loading;

		// The loop starts only after the prefab's currently playing clips complete.
		loadingTransform.animation.PlayQueued("loadingLoop", QueueMode.CompleteOthers);

		AdBinding.SetBottom(2);
	}

	//레벨비교
	public virtual bool _CompareLevel(LevelName name)
	{
		if (currentLevel == name)
			return true;
		else
			return false;
	}

	public virtual void SettingSave()
	{
		PlayerPrefs.SetInt("ControlMethod", Global.controlMethod);
		PlayerPrefs.SetInt("Sensitivity", Global.SensValue);
		PlayerPrefs.SetFloat("Volume", Global.volumeValue);
		PlayerPrefs.SetInt("CharNum", Global.charNumber);
	}

	public virtual void SettingLoad()
	{
		// An unset marker key reads as 0, so all prefs are wiped once. Storing 1 keeps later
		// launches from wiping them again.
		if (PlayerPrefs.GetInt("Ver1.1") == 0)
			PlayerPrefs.DeleteAll();

		PlayerPrefs.SetInt("Ver1.1", 1);

		Global.controlMethod = PlayerPrefs.GetInt("ControlMethod");
		Global.SensValue = PlayerPrefs.GetInt("Sensitivity");
		Global.volumeValue = PlayerPrefs.GetFloat("Volume");
		Global.coin = PlayerPrefs.GetInt("coin");
		// The stored value is inverted. An unset value, read as 0, gives full volume, and 0.3
		// gives 0.7.
		AudioListener.volume = 1 - Global.volumeValue;
	}

	public virtual void PlayBGSound(int num)
	{
		// Goes to every component on this GameObject that defines BGSnd. With Unity's default
		// options, a missing receiver logs an error.
		SendMessage("BGSnd", num);
	}

	public virtual bool CheckTutorial()
	{
		//튜토리얼을 진행했나 플레이어피렙즈 확인
		if (PlayerPrefs.GetInt("IsTutorial") == 0)
			return false;
		else
			return true;
	}
}
