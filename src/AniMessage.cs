/*
 * Loads the gauge, banner and countdown prefabs from Resources in Start, then spawns them on
 * request to show speed changes, the countdown, marathon laps, the goal, course-out, time-out and
 * unlocks. One gauge reference is kept, so each new speed gauge replaces the last and the
 * end-of-run methods can play its out animation. The coroutines wait a fixed delay or a clip
 * length. They then use SendMessage on this same object to set the play state and resume running.
 * The goal and unlock paths recheck the RunRun state after waiting before they go on. Start has to
 * run before any spawn method, because those methods instantiate the prefabs it loads.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class AniMessage : MonoBehaviour {
	private  GameObject GUICamObj; // 자식들을 찾기위한 메인 오브젝트
	
	// 리소스 파일 경로를 포함하고 있는 오브젝트
	private  GameObject  superTurboObj; 
	private  GameObject  turboObj; 
	private  GameObject  superSlowObj; 
	private  GameObject  superTurboMsg; 
	private  GameObject  normalTurboMsg;
	private  GameObject  superSlowMsg;
	private  GameObject  superJumpMsg;
	private  GameObject  CountMsg; 
	private  GameObject  GoalMsg;
	private  GameObject  CourseOutMsg;
	private  GameObject  TimeOutMsg;
	
	// 실제로 스테이지에서 돌아가고 있는 오브젝트
	private  GameObject  GuageObj;
	private  GameObject  LapStarObj;
	private  GameObject  MarathonEndObj;
	/// <summary>
	/// Held as a Transform because the unlock prefab is loaded and instantiated as a Transform;
	/// LockObjDestroy removes its game object.
	/// </summary>
	private Transform LockObj;
	/// <summary>
	/// Continue prompt created by MessageGoinTouch and destroyed by MessageResultMenu.
	/// </summary>
	private  GameObject  JustMoment;
	/// <summary>
	/// These three are kept so MassageMarathonReset can remove leftover course-out, time-out and
	/// goal banners before the next lap.
	/// </summary>
	private  GameObject  CosOutObj;
	private  GameObject  TimeOutObj;
	private  GameObject GoalMsgObj;
	
	public AniMessage () {}
	public virtual  void Start () {
		GUICamObj = GameObject.Find("GUICamera");
		superTurboObj = (GameObject) Resources.Load("message/guageSuperTurbo", typeof(GameObject));
		turboObj = (GameObject) Resources.Load("message/guageTurbo", typeof(GameObject));
		superSlowObj = (GameObject) Resources.Load("message/guageSlow", typeof(GameObject));
		superTurboMsg = (GameObject) Resources.Load("message/superTurboMessage", typeof(GameObject));
		normalTurboMsg = (GameObject) Resources.Load("message/turboMessage", typeof(GameObject));
		superSlowMsg = (GameObject) Resources.Load("message/slowDownMessage", typeof(GameObject));
		superJumpMsg = (GameObject) Resources.Load("message/jumpUpMessage", typeof(GameObject));
		CountMsg = (GameObject) Resources.Load("message/countAnim", typeof(GameObject));
		GoalMsg = (GameObject) Resources.Load("message/goalAnim", typeof(GameObject));
		CourseOutMsg = (GameObject) Resources.Load("message/courseOutAnim", typeof(GameObject));
		TimeOutMsg = (GameObject) Resources.Load("message/timeOutAnim", typeof(GameObject));
		LapStarObj = (GameObject) Resources.Load("message/lapStar", typeof(GameObject));
		MarathonEndObj = (GameObject) Resources.Load("message/marathonEnd", typeof(GameObject));
	}
	public virtual  void Update () {}
	public virtual  void MassageSuperTurbo () {
		// 가이지가 있을 때는 없애버리고 새로 표시한다.
		if(GuageObj != null) Object.Destroy( GuageObj);
		GuageObj = (GameObject) UnityEngine.Object.Instantiate(superTurboObj);
		// The text message is a separate object with no stored reference, so only the gauge gets
		// replaced later.
		UnityEngine.Object.Instantiate(superTurboMsg);		
	}
	public virtual  void MassageTurbo () {
		// 가이지가 있을 때는 없애버리고 새로 표시한다.
		if(GuageObj != null) Object.Destroy( GuageObj);
		GuageObj = (GameObject) UnityEngine.Object.Instantiate(turboObj);
		UnityEngine.Object.Instantiate(normalTurboMsg);		
	}
	public virtual  void MassageSlow () {
		// 가이지가 있을 때는 없애버리고 새로 표시한다.
		if(GuageObj != null) Object.Destroy( GuageObj);
		GuageObj = (GameObject) UnityEngine.Object.Instantiate(superSlowObj);
		UnityEngine.Object.Instantiate(superSlowMsg);		
	}
	/// <summary>
	/// Shows only a message; the current gauge is left in place.
	/// </summary>
	public virtual  void MassageJump () {
		GameObject prefabs = null;
		prefabs = (GameObject) Object.Instantiate(superJumpMsg);
		prefabs.animation.Play();
	}
	/// <summary>
	/// Returns an iterator, so it has to be started with StartCoroutine; a plain call runs none of
	/// its body.
	/// </summary>
	public virtual IEnumerator MassageCount () {
		GameObject prefabs = null;
		prefabs = (GameObject) Object.Instantiate(CountMsg);
		prefabs.animation.Play();		
		// 시간과 액션에 대한UI에 대한 것.
		GUICamObj.transform.Find("timeRecord").animation.Play("TimePop");
		GUICamObj.transform.Find("UI_Anchor").animation.Play("UI_pop");
		
		// Play starts only after the countdown clip has fully played.
		yield return new WaitForSeconds( prefabs.animation.clip.length);
		// SendMessage reaches every component on this game object, so the state setters must sit
		// on the same object as this script.
		SendMessage("_SetCurrentPlay", PlayLevel.play);
		SendMessage("_SetPlayIsRun", true);
		// Stages above 98 show the runner and play sound 7 as the count ends.
		if(Global.landNum > 98){ SendMessage("ShowMB"); SendMessage("EffectSnd", 7);}
	}
	public virtual  void MessageTutoEnd () {
		GUICamObj.transform.Find("timeRecord").animation.Play("TimeOut");
		GUICamObj.transform.Find("UI_Anchor").animation.Play("UI_out");
	}
	public virtual IEnumerator MassageLapStar () {
		
		GameObject prefabs = null;
		prefabs = (GameObject) Object.Instantiate(LapStarObj);
		// Lap banner stays 3 seconds, then its out animation plays before running resumes.
		yield return new WaitForSeconds(3);
		// PlayQueued waits for the clip the banner is already playing before the out clip starts.
		prefabs.animation.PlayQueued("marathonLapOut");
		
		// Running resumes only once the out clip has finished.
		yield return new WaitForSeconds (prefabs.animation["marathonLapOut"].length);
		SendMessage("_SetCurrentPlay", PlayLevel.play);
		SendMessage("_SetPlayIsRun", true);
		SendMessage("ShowMB");
		SendMessage("EffectSnd", 7);
	}
	public virtual IEnumerator MassageGoal () {
		GoalMsgObj = (GameObject ) Object.Instantiate(GoalMsg);
		// The gauge plays its out animation and is not destroyed here.
		if(GuageObj != null) GuageObj.animation.Play("inGameGuageOut");
		yield return new WaitForSeconds(2.8f);
		RunRun script = (RunRun) transform.GetComponent(typeof(RunRun));
		// After the delay the result screen opens only if the state is still goin, so a state
		// change in between cancels it.
		if(script._CompareCurrentPlay(PlayLevel.goin)) {
			GoalMsgObj.animation.Play("goalAnimOut");
			// Looks up the result screen script anywhere in the scene when the goal is confirmed.
			ResultAct ResultScript = (ResultAct) Object.FindObjectOfType(typeof(ResultAct));
			yield return new WaitForSeconds(0.25f);
			ResultScript.ResultLevel();
		} 
	}
	public virtual  void MessageGoinTouch () {
		JustMoment = (GameObject ) Object.Instantiate((GameObject) Resources.Load("prefabs/tapContinue", typeof(GameObject)));
		// goinTouch is one of the two states that let MassageUnlock show its banner.
		SendMessage("_SetCurrentPlay", PlayLevel.goinTouch);
	}
	public virtual  void MessageResultMenu () {
		// The state becomes result before the prompt is destroyed, which keeps an unlock that is
		// still waiting eligible.
		SendMessage("_SetCurrentPlay", PlayLevel.result);
		Object.Destroy(JustMoment);
		ResultAct resultScript = (ResultAct) Object.FindObjectOfType(typeof(ResultAct));
		resultScript.NextResult();
	}
	/// <summary>
	/// The stage number is handed to the banner's UnlockAct once the banner is created.
	/// </summary>
	public virtual IEnumerator MassageUnlock (int stageNumber) {
		yield return new WaitForSeconds(2);
		RunRun script = (RunRun) transform.GetComponent(typeof(RunRun));
		// Unlock banner appears only if the player is on the continue or result screen after the 2
		// second wait.
		if(script._CompareCurrentPlay(PlayLevel.goinTouch) || script._CompareCurrentPlay(PlayLevel.result)) {
			Transform resourcesPrefab = (Transform) Resources.Load("prefabs/unlockAnimAnchor", typeof(Transform));
			LockObj = (Transform) Object.Instantiate(resourcesPrefab);
			UnlockAct stageScript = (UnlockAct) LockObj.GetComponent(typeof(UnlockAct));
			stageScript._SetStageNumber(stageNumber);
		}
	}
	public virtual  void LockObjDestroy () { 
		// Does nothing when no unlock banner was ever created.
		if(LockObj != null) Object.Destroy(LockObj.gameObject);
	}
	
	
	
	public virtual  void MassageMarathonReset () {
		// Runs between marathon laps and clears the banners from the previous lap so the next one
		// starts clear.
		if(GuageObj != null) GuageObj.animation.Play("inGameGuageOut");
		if(TimeOutObj != null) Object.Destroy(TimeOutObj);
		if(CosOutObj != null) Object.Destroy(CosOutObj);
		if(GoalMsgObj != null) Object.Destroy(GoalMsgObj);
	}
	public virtual  void MassageCosOut () {
		if(GuageObj != null) GuageObj.animation.Play("inGameGuageOut");
		SendMessage("HiddenMB");
		SendMessage("EffectSnd",5);
		// Stops camera follow and steering until something clears the flag.
		Global.isCamMove = true;
		CosOutObj = (GameObject) Object.Instantiate(CourseOutMsg);
	}
	public virtual  void MassageTimeOut () {
		if(GuageObj != null) GuageObj.animation.Play("inGameGuageOut");
		SendMessage("EffectSnd",5);
		Global.isCamMove = true;
		// Stored so MassageMarathonReset can destroy it.
		TimeOutObj = (GameObject) Object.Instantiate(TimeOutMsg);
	}
	public virtual  void MassageMarathonEnd () {
		if(GuageObj != null) GuageObj.animation.Play("inGameGuageOut");
		SendMessage("EffectSnd",5);
		Global.isCamMove = true;
		GameObject prefabs = null;
		// Not stored, so MassageMarathonReset does not remove this banner.
		prefabs = (GameObject) Object.Instantiate(MarathonEndObj);
	}
}
