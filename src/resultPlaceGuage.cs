/*
 * Shows a stage's stored best time as a black sheet whose x scale eases from 1 toward a target in
 * Update; Start computes that target from the PlayerPrefs record and the stage's four time limits.
 */
using UnityEngine;
using System;

[Serializable]
public class resultPlaceGuage : MonoBehaviour {
	
	public int stageNum;
	public float startTime;
	private float anchorPercentScale;
	private Transform blackSheetObj;
	private bool startToggle;
	
	public void  Start (){
		string key = "Rank_"+Global.landNum+"_"+Global.levelNum+"_"+(stageNum-1)+"_0";
		int myTime = PlayerPrefs.GetInt(key);
		
		//기록 깎일 오브젝트 불러오기.
		GameObject rankObj = (GameObject)Resources.Load("prefabs/stageDifficultTime1/stage"+(stageNum)+"_dif"+(Global.levelNum+1)+"Time", typeof(GameObject));
		stageProperty getRankTime = (stageProperty)rankObj.GetComponent(typeof(stageProperty));
		
		//기록.
		
		float max = 1.25f;
		float min = 1;
		int i;
		for(i=4;i>0;i--) {
			if(getRankTime.timeLimit[i-1] * 100 >= myTime) {
				max-=0.25f;
				min-=0.25f;
			}else{
				break;
			}
		}
		
		// A time of 0, as from a missing record, leaves the sheet full at 1; otherwise each limit
		// at or above the time lowers the segment a quarter, e.g. i=2 spans 0.5 to 0.75.
		if(i==0) {
			if(myTime == 0) {
				anchorPercentScale = 1;
			}else{
				anchorPercentScale = 0;
			}
		}else if (i==4) {
			anchorPercentScale = 1;
		}else {
			anchorPercentScale=min + (((myTime-getRankTime.timeLimit[i-1]*100) *( max-min) /( (getRankTime.timeLimit[i]-getRankTime.timeLimit[i-1]) *100)));
		}
		
		blackSheetObj = transform.Find("blackSheet");
		blackSheetObj.transform.localScale = new Vector3(1,1,1);
		startToggle = false;
		}
	
	// Update is called once per frame
	public void  Update (){
		blackSheetObj.localScale = Vector3.Lerp(blackSheetObj.localScale, new Vector3(anchorPercentScale,1,1), 0.1f);
	}
	
}
