/*
 * Plays the end-of-stage result sequence. resultBoxprogress shows the finish time, then awaits
 * three counting coroutines in turn: the time gauge adds the rank reward, the bonus adds collected
 * coins, and the penalty subtracts five per bump, each building on the shared totalCoin field. The
 * last phase adds totalCoin to Global.coin and saves coins and stage progress to PlayerPrefs, and
 * a medal prefab picked by rankNum is spawned after it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

[Serializable]
public class resultBox : MonoBehaviour {
	
	public AudioClip[] audioClip;
	
	//totalCoin.
	private int totalCoin;
	
	//기록.
	private float goalTime;
	private int rankReward;
	private int getCoinNum;
	private int bumpNum;
	private int rankNum;
	private float anchorPercentScale;
	private bool skipmessage;
	private bool guageAnim;
	private bool bonusAnim;
	private bool demeritAnim;
	
	//랭크별 시간 가져오기.
	private GameObject rankObj;
	private stageProperty getRankTime;
	
	//주황색 게이지 요소
	private Transform orangeGuage;
	
	//숫자 요소.
	private Transform guageNumObj;
	private Transform bonusNumObj;
	private Transform demeritNumObj;
	private Transform totalCoinNumObj;
	
	//숫자 요소 TextMesh
	private TextMesh guageNum;
	private TextMesh bonusNum;
	private TextMesh demeritNum;
	private TextMesh totalCoinNum;
	
	//기록 숫자.
	private Transform goalTimeNumObj;
	private Transform rank1TimeObj;
	private Transform rank2TimeObj;
	private Transform rank3TimeObj;
	private Transform rank4TimeObj;
	
	//기록 숫자 TextMesh
	private	TextMesh goalTimeNum;
	private	TextMesh rank1Time;
	private	TextMesh rank2Time;
	private	TextMesh rank3Time;
	private	TextMesh rank4Time;
	
	//랭크 메달.
	private Transform rankIcon01;
	private Transform rankIcon02;
	private Transform rankIcon03;
	private Transform rankIcon04;
	
	public void  setGoalTime (float t){goalTime = t;}
	public void  setRankReward (int r){rankReward = r;}
	public void  setCoin (int c){getCoinNum = c;}
	public void  setBump (int b){bumpNum = b;}
	public void  setRank (int r){rankNum = r;}
	
	/// <summary>
	/// Caches child transforms by path and their TextMesh components; the coroutines use them
	/// without checks, so every path must exist.
	/// </summary>
	public void  Start (){
		
		//코인 획득 숫자.
		guageNumObj = transform.Find("guageBox/pointNum");
		bonusNumObj = transform.Find("CoinPoint/pointNum");
		demeritNumObj = transform.Find("BumpPoint/pointNum");
		totalCoinNumObj = transform.Find("totalCoin/totalCoinNum");
		
		//게이지 랭크아이콘.
		rankIcon01 = transform.Find("rank00Anchor");
		rankIcon02 = transform.Find("rank01Anchor");
		rankIcon03 = transform.Find("rank02Anchor");
		rankIcon04 = transform.Find("rank03Anchor");
		
		//기록 숫자.
		goalTimeNumObj = transform.Find("goalTime");
		rank1TimeObj = transform.Find("LimitTime/limitTime01");
		rank2TimeObj = transform.Find("LimitTime/limitTime02");
		rank3TimeObj = transform.Find("LimitTime/limitTime03");
		rank4TimeObj = transform.Find("LimitTime/limitTime04");
		
		//주황색 게이지.
		orangeGuage = transform.Find("orangeGuage");
		
		//숫자 텍스트메시.
		guageNum = (TextMesh)guageNumObj.GetComponent("TextMesh");
		bonusNum = (TextMesh)bonusNumObj.GetComponent("TextMesh");
		demeritNum = (TextMesh)demeritNumObj.GetComponent("TextMesh");
		totalCoinNum = (TextMesh)totalCoinNumObj.GetComponent("TextMesh");
		
		//기록 숫자 스크립트.
		goalTimeNum = (TextMesh)goalTimeNumObj.GetComponent("TextMesh");
		rank1Time = (TextMesh)rank1TimeObj.GetComponent("TextMesh");
		rank2Time = (TextMesh)rank2TimeObj.GetComponent("TextMesh");
		rank3Time = (TextMesh)rank3TimeObj.GetComponent("TextMesh");
		rank4Time = (TextMesh)rank4TimeObj.GetComponent("TextMesh");
		}
	
	// 결과창 계산 코루틴
	public IEnumerator resultBoxprogress (float t, int c, int h, int b, int r) {
		// Arguments t, c, h, b, r fill goalTime, rankReward, getCoinNum, bumpNum and rankNum in
		// that order.
		goalTime = t;
		rankReward = c;
		getCoinNum = h;
		bumpNum = b;
		rankNum = r;
		//기록.
		print("rankReward ="+rankReward); //기록 확인 debug
		goalTimeNumObj = transform.Find("goalTime");
		goalTimeNum = (TextMesh)goalTimeNumObj.GetComponent("TextMesh");
		goalTimeNum.text = ""+goalTime;
		
		yield return new WaitForSeconds(0.8f);
		//소리 play
		audio.PlayOneShot(audioClip[0]);
				
		yield return StartCoroutine(guageRatioAnim());
		audio.PlayOneShot(audioClip[1]);
		
		yield return StartCoroutine(coinBonusAnim());
		audio.PlayOneShot(audioClip[1]);
		
		yield return StartCoroutine(bumpDemerityAnim());
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot(audioClip[0]);
		rankMedalAnim();
		
	}

	// 코루틴 없음
	public void Update () {
	}

	// 코인, 토탈코인 전역.
	public void inversionTotalCoin (){totalCoin = Global.coin;}

	/// <summary>
	/// Turns the finish time into a gauge fill from 0 to 1 over three equal segments, or -1 for no
	/// fill. The time is scaled by 100 and truncated, and the loop walks the limits from index 3
	/// down, stopping at the first one below the time.
	/// </summary>
	public void getTimeGuageScaleRatio (){
		//기록.
		int myTime = (int)(goalTime * 100);
		
		//기록 깎일 오브젝트 불러오기.
		rankObj = (GameObject)Resources.Load("prefabs/stageDifficultTime1/stage"+(Global.stageNum+1)+"_dif"+(Global.levelNum+1)+"Time", typeof(GameObject));
		getRankTime = (stageProperty)rankObj.GetComponent(typeof(stageProperty));
		
		//기록.
		rank1Time.text = ""+ getRankTime.timeLimit[3];
		rank2Time.text = ""+ getRankTime.timeLimit[2];
		rank3Time.text = ""+ getRankTime.timeLimit[1];
		rank4Time.text = ""+ getRankTime.timeLimit[0];
		
		float max = -0.33333f;
		float min = 0;
		int i;
		for(i=4;i>0;i--) {
			if(getRankTime.timeLimit[i-1] * 100 >= myTime) {
				max+=0.33333f;
				min+=0.33333f;
			}else{
				break;
			}
		}
		
		// i is 0 when no limit is below the time, giving a full gauge unless the time is 0; i is 4
		// when limit 3 is already exceeded.
		if(i==0) {
			if(myTime == 0) {
				anchorPercentScale = -1;
			}else{
				anchorPercentScale = 1;
			}
		}else if (i==4) {
			anchorPercentScale = -1;
		}else {
			// min-max is one third, so the fill is max plus a third of what remains of the
			// segment. Example: limit 30 at index 1, 40 at index 2, limit 3 at least 40, time 35:
			// two passes leave max 0.33333, i=2, fraction 0.5, fill 0.5.
			anchorPercentScale=max + (0.33333f - ((myTime-getRankTime.timeLimit[i-1]*100) *(min-max) /( (getRankTime.timeLimit[i]-getRankTime.timeLimit[i-1]) *100)));
		}
	}

	// 기록판 anim
	public IEnumerator guageRatioAnim (){
		
		getTimeGuageScaleRatio();
		animation.Play("resultBoxGuagePop");
		guageAnim = true;
		float curRatio=0;
		int intCast = 0;
		bool rank01AnimFlag = false;
		bool rank02AnimFlag = false;
		bool rank03AnimFlag = false;
		bool rank04AnimFlag = false;
		
		float inc=0;
		// Same key that StageSave writes, read before StageSave runs, so previousMedalVar keeps
		// the stored value from before this result.
		string key = "stage_"+Global.landNum+"_"+Global.levelNum+"_"+Global.stageNum;
		int currentMedal= PlayerPrefs.GetInt(key);
		// Skipped when the fill is negative. inc grows 0.03 per frame, so the lerp reaches the
		// target within about 34 frames; the 0.01 tolerance snaps to the exact target and ends the
		// loop.
		while(guageAnim && anchorPercentScale>=0) {
			inc+=0.03f;
			curRatio = Mathf.Lerp(0, anchorPercentScale, inc);
			Global.previousMedalVar = currentMedal;
			if(curRatio + 0.01f >= anchorPercentScale) {
				curRatio = anchorPercentScale;
				guageAnim = false;
			}
			
			// Each icon pops once, when the bar reaches 0, a third, two thirds or exactly 1 and
			// the time is within limit 3, 2, 1 or 0 respectively.
			if(!(curRatio < 0) && !rank01AnimFlag && getRankTime.timeLimit[3] >= goalTime) {
				rankIcon01.animation.Play("rankIconPop");
				audio.PlayOneShot(audioClip[2]);
				rank01AnimFlag = true;
				}
				
			if(!(curRatio < 0.33333f) && !rank02AnimFlag && getRankTime.timeLimit[2] >= goalTime) {
				rankIcon02.animation.Play("rankIconPop");
				audio.PlayOneShot(audioClip[2]);
				rank02AnimFlag = true;
			}
				
			if(!(curRatio < 0.66666f) && !rank03AnimFlag && getRankTime.timeLimit[1] >= goalTime) {
				rankIcon03.animation.Play("rankIconPop");
				audio.PlayOneShot(audioClip[2]);
				rank03AnimFlag = true;
				}
				
			if (curRatio == 1 && !rank04AnimFlag && getRankTime.timeLimit[0] >= goalTime) {
				rankIcon04.animation.Play("rankIconPop");
				audio.PlayOneShot(audioClip[2]);
				rank04AnimFlag = true;
				}
			
			
			orangeGuage.localScale = new Vector3(curRatio, 1, 1);
			// Guard avoids dividing by zero; a zero fill keeps the shown reward at 0.
			if(anchorPercentScale != 0)
				intCast = (int)(rankReward * (curRatio / anchorPercentScale));
			guageNum.text = "+"+intCast;
			totalCoinNum.text = ""+(intCast + totalCoin);
			yield return null;
		}
		yield return new WaitForSeconds(0.5f);
		
		guageNum.renderer.enabled = false;
		totalCoin = totalCoin+rankReward;
		
	}

	// 보너스 코인 계산
	public IEnumerator coinBonusAnim (){
		animation.PlayQueued("resultBoxBonusPop");
		bonusAnim = true;
		float curRatio=0;
		int intCast = 0;
		float inc=0;
		while(bonusAnim) {
			inc+=0.02f;
			// Lerps from the current value with a growing factor, so the count eases in; it snaps
			// within 0.1 of getCoinNum, and 0 coins end on the first frame.
			curRatio = Mathf.Lerp(curRatio, getCoinNum, inc);
			if(curRatio + 0.1f >= getCoinNum) {
				bonusAnim = false;
				curRatio = getCoinNum;
			}
			intCast = (int)curRatio;
			bonusNum.text = ""+intCast;
			totalCoinNum.text = ""+(intCast + totalCoin);
			yield return null;
		}
		totalCoin = totalCoin+getCoinNum;
	}

	// 벌점 계산
	public IEnumerator bumpDemerityAnim (){
		animation.PlayQueued("resultBoxDemeritPop");
		animation.PlayQueued("resultBoxEnd");
		demeritAnim = true;
		float curRatio=0;
		int intCast = 0;
		float inc=0;
		while(demeritAnim) {
			inc+=0.02f;
			curRatio = Mathf.Lerp(0, bumpNum, inc);
			if(curRatio + 0.1f >= bumpNum) {
				demeritAnim = false;
				curRatio = bumpNum;
			}
			intCast = (int)curRatio;
			// Each bump costs 5 coins, e.g. 3 bumps take 15 off the shown total.
			demeritNum.text = ""+intCast+" x5";
			totalCoinNum.text = ""+(totalCoin - (intCast*5));
			yield return null;
		}
		totalCoin = totalCoin-(bumpNum*5);
		// Commits the result to the global coin count and PlayerPrefs; an AniMessage must exist in
		// the scene for the final call.
		Global.coin = Global.coin + totalCoin;
		SaveCoin();
		StageSave(Global.medalNumber);
		AniMessage MsgScr = (AniMessage)FindObjectOfType(typeof(AniMessage));
		MsgScr.MessageGoinTouch();
	}

	// 메달 갯수 확인 후 표시
	public void rankMedalAnim (){
		// rankNum 1, 2 and 3 pick gold, silver and bronze; any other value loads outMedal. The
		// copy is parented to this box.
		Transform medalIcon = null;
			//기록에 따라 메달 종류 다르게.
			switch (rankNum){
				case 1:
					medalIcon = (Transform)Resources.Load("prefabs/medalIcon/goldMedal", typeof(Transform));
					break;
				case 2:
					medalIcon = (Transform)Resources.Load("prefabs/medalIcon/silverMedal", typeof(Transform));
					break;
				case 3:
					medalIcon = (Transform)Resources.Load("prefabs/medalIcon/bronzeMedal", typeof(Transform));
					break;
				default:
					medalIcon = (Transform)Resources.Load("prefabs/medalIcon/outMedal", typeof(Transform));
					break;
			}
			Transform newMedal = (Transform)Instantiate(medalIcon);
			newMedal.parent = this.transform;
	}

	// poitint 저장
	public void  SaveCoin (){PlayerPrefs.SetInt("coin",Global.coin);}

	// 메달 총 갯수 저장.
	public void  StageSave (int val){
		// Stored value is 5 minus val, e.g. val 2 stores 3, and it only replaces a lower one; a
		// missing key reads as 0.
		int newMedal=5-val;
		
		string key = "stage_"+Global.landNum+"_"+Global.levelNum+"_"+Global.stageNum;
		int oldMedal= PlayerPrefs.GetInt(key);
		//이전에 입력한 메달보다 높다면,
		if(newMedal > oldMedal) {
			PlayerPrefs.SetInt(key, newMedal);
		}
		// Below level 4, a nonzero result marks the same stage at the next level with 1 if its
		// entry is still 0, leaving higher values alone.
		if (Global.levelNum < 4) {
			key = "stage_"+Global.landNum+"_"+(Global.levelNum+1)+"_"+Global.stageNum;
			int open= PlayerPrefs.GetInt(key);
			if(newMedal>0 && open==0) {
				PlayerPrefs.SetInt(key, 1);
			}
		}
	}
	
}
