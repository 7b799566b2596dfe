/*
 * Runs an aiming tutorial. After a two-second loading animation it shows the first message, and a
 * countdown then starts play, where the player turns this object toward one of five randomly
 * picked headings. The current phase lives in currentPlay, and Update acts only during play: it
 * spawns a gauge at GuagePosition[EventNumber] while the heading matches and destroys it once the
 * heading leaves the range. Each hit spends one arrow, and spending the last one shows the third
 * message and writes a PlayerPrefs value. The expected sequence is Start, LoadingStart,
 * ShowTutorial; then CommentFromCount, MassageCount, PlayEventshow, with PlayEventHit repeating
 * the pick after a hit.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class TutorialRun : MonoBehaviour
{
	public GameObject GuageCirclePref;

	/// <summary>
	/// Needs at least five entries, because EventNumber runs from 0 to 4 and indexes this array.
	/// </summary>
	public Transform[] GuagePosition;

	private TutorialText_1 MesScript;

	private GameObject MessageBox;

	private GameObject GUICamObj;

	private TextMesh strTime;

	private TutoArrowEvent ArrowScr;

	private GameObject GuageObj;

	private TutorialLevel currentPlay;

	private int partClear;

	private int arrowNum;

	/// <summary>
	/// True while PlayAndPause has set timeScale to zero; read through _GetFiexedTime.
	/// </summary>
	private bool fiexedTime;

	private bool onUIState;

	/// <summary>
	/// -1 means there is no target. Values 0–4 choose a heading range in NumberIsDir and a gauge
	/// position.
	/// </summary>
	private int EventNumber;

	private bool onGuage;

	private float rotateSpeed;

	public TutorialRun()
	{
		EventNumber = -1;
		rotateSpeed = 5f;
	}

	public virtual void Start()
	{
		currentPlay = TutorialLevel.loading;
		Global.isCamMove = true;
		GUICamObj = GameObject.Find("GUICamera");
		strTime = (TextMesh)GameObject.Find("GUICamera/timeRecord/timeNumber").GetComponent(typeof(TextMesh));
		strTime.text = "Arrow:" + arrowNum;
		MesScript = (TutorialText_1)GameObject.FindObjectOfType(typeof(TutorialText_1));
		ArrowScr = (TutoArrowEvent)GameObject.FindObjectOfType(typeof(TutoArrowEvent));
		MessageBox = GameObject.Find("tutorialMessage");
		// Hidden until the first message is shown.
		MessageBox.SetActiveRecursively(false);
		StartCoroutine(LoadingStart());
	}

	public virtual void Update()
	{
		if (currentPlay == TutorialLevel.play)
		{
			if (!Global.sensorController)
			{
				transform.Rotate(0f, Input.GetAxis("Horizontal") * rotateSpeed, 0f);
			}
			// Checked every frame, so the gauge follows the heading at once.
			onGuage = NumberIsDir();
			if (!onGuage)
			{
				if (GuageObj != null)
				{
					UnityEngine.Object.Destroy(GuageObj);
				}
				return;
			}
			// At most one gauge exists. It is made when the heading first enters the range and
			// kept while it stays there.
			if (GuageObj == null)
			{
				GuageObj = (GameObject)Instantiate(GuageCirclePref, GuagePosition[EventNumber].position, GuagePosition[EventNumber].rotation);
			}
		}
	}

	public virtual void Reset()
	{
		UIOut();
		EventNumber = -1;
		// Reset refills to five arrows, and Start shows 0 until Reset runs.
		arrowNum = 5;
		strTime.text = "Arrow:" + arrowNum;
		ArrowScr.HideArrow();
	}

	public virtual void SubArrowNum()
	{
		SendMessage("EffectSnd", 1);
		arrowNum--;
		strTime.text = "Arrow:" + arrowNum;
		// On the last arrow the target is cleared, so NumberIsDir returns false, and the third
		// message then replaces play.
		if (arrowNum <= 0)
		{
			EventNumber = -1;
			ArrowScr.HideArrow();
			ShowTutorialThree();
		}
	}

	public virtual void ShowTutorial()
	{
		Reset();
		currentPlay = TutorialLevel.comment;
		partClear = 0;
		MessageBox.SetActiveRecursively(true);
		MesScript.OneMessage();
	}

	public virtual void ShowTutorialTwo()
	{
		Reset();
		currentPlay = TutorialLevel.comment;
		partClear = 1;
		MessageBox.SetActiveRecursively(true);
		MesScript.TwoMessage();
	}

	public virtual void ShowTutorialThree()
	{
		Reset();
		currentPlay = TutorialLevel.comment;
		partClear = 2;
		MessageBox.SetActiveRecursively(true);
		MesScript.ThreeMessage();
		// The key is built only from fixed numbers, so every pass writes the same entry.
		string key = "stage_" + 200 + "_" + 0 + "_" + 0;
		PlayerPrefs.SetInt(key, 2);
	}

	public virtual void ShowTutorialFour()
	{
		UIOut();
		currentPlay = TutorialLevel.comment;
		partClear = 3;
		MessageBox.SetActiveRecursively(true);
		MesScript.FourMessage();
	}

	public virtual void FiveMessage()
	{
		UIOut();
		currentPlay = TutorialLevel.comment;
		partClear = 3;
		MessageBox.SetActiveRecursively(true);
		MesScript.FiveMessage();
	}

	public virtual IEnumerator CommentFromCount()
	{
		Global.isCamMove = false;
		currentPlay = TutorialLevel.count;
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(MassageCount());
	}

	public virtual IEnumerator MassageCount()
	{
		Transform countAnim = (Transform)Instantiate(Resources.Load("message/countAnim", typeof(Transform)));
		countAnim.animation.Play();
		// onUIState makes the pop animations play once; UIOut clears it so they can play again.
		if (!onUIState)
		{
			GUICamObj.transform.Find("timeRecord").animation.Play("TimePop");
			GUICamObj.transform.Find("UI_Anchor").animation.Play("UI_pop");
			onUIState = true;
		}
		// Waiting for the count clip's length starts play just as the count finishes.
		yield return new WaitForSeconds(countAnim.animation.clip.length);
		currentPlay = TutorialLevel.play;
		PlayEventshow();
	}

	public virtual void PlayEventshow()
	{
		if (arrowNum > 0)
		{
			// The integer Random.Range excludes its maximum, so the result is 0–4.
			EventNumber = UnityEngine.Random.Range(0, 5);
			ArrowScr.ShowArrow(EventNumber);
		}
	}

	public virtual IEnumerator PlayEventHit()
	{
		// Clearing the target before the one-second wait leaves no gauge during the pause. The new
		// pick happens only if SubArrowNum has not moved the phase out of play.
		EventNumber = -1;
		SubArrowNum();
		ArrowScr.HideArrow();
		yield return new WaitForSeconds(1f);
		if (currentPlay == TutorialLevel.play)
		{
			PlayEventshow();
		}
	}

	public virtual bool NumberIsDir()
	{
		bool result;
		if (EventNumber > -1)
		{
			// eulerAngles.y lies in [0, 360), and each range has an exclusive low bound and an
			// inclusive high one. For example, y=30 with EventNumber 1 gives true (30>17, 30≤51),
			// and y=350 with EventNumber 2 is true through the wrap-around branch.
			float y = transform.eulerAngles.y;
			switch (EventNumber)
			{
			case 0:
				result = (!(y <= 51f) && !(y > 80f));
				break;
			case 1:
				result = (!(y <= 17f) && !(y > 51f));
				break;
			case 2:
				result = ((!(y < 0f) && y <= 17f) || (!(y <= 343f) && !(y > 360f)));
				break;
			case 3:
				result = (!(y <= 310f) && !(y > 343f));
				break;
			case 4:
				result = (!(y <= 277f) && !(y > 310f));
				break;
			default:
				result = false;
				break;
			}
		}
		else
		{
			result = false;
		}
		return result;
	}

	public virtual void UIOut()
	{
		if (onUIState)
		{
			GUICamObj.transform.Find("timeRecord").animation.Play("TimeOut");
			GUICamObj.transform.Find("UI_Anchor").animation.Play("UI_out");
			onUIState = false;
		}
	}

	public virtual IEnumerator LoadingStart()
	{
		Transform Loading = (Transform)Instantiate(Resources.Load("prefabs/loading", typeof(Transform)));
		Loading.animation.Play("loadingLoop");
		// The loading loop shows for two seconds before the first message.
		yield return new WaitForSeconds(2f);
		Loading.animation.Play("loadingOut");
		ShowTutorial();
	}

	public virtual void LoadingLevel()
	{
		Transform loading = (Transform)Instantiate(Resources.Load("prefabs/loading", typeof(Transform)));
		// Update does nothing in the end phase.
		currentPlay = TutorialLevel.end;
		loading.animation.PlayQueued("loadingLoop");
	}

	public virtual void PlayAndPause()
	{
		// Any timeScale other than 1 counts as paused and is set back to 1.
		if (Time.timeScale == 1f)
		{
			Time.timeScale = 0f;
			fiexedTime = true;
		}
		else
		{
			Time.timeScale = 1f;
			fiexedTime = false;
		}
	}

	public virtual bool _CompareCurrentPlay(TutorialLevel current)
	{
		bool result;
		if (current != currentPlay)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	public virtual bool _GetFiexedTime()
	{
		return fiexedTime;
	}

	public virtual void Main()
	{
	}
}
