/*
 * Shows this renderer only if the PlayerPrefs value stage_{landNum}_0_{stageNum} is above 1. An
 * unset key reads as 0, so the renderer stays hidden.
 */
using UnityEngine;
using System;


[System.Serializable]
public class landClearFlagFirst : MonoBehaviour
{
	private bool stageInfoFlag;

	public int stageNum;
	public int landNum;

	public virtual void Start()
	{
		LoadStageInfo();

		if (!stageInfoFlag)
			transform.renderer.enabled = false;
		else
			transform.renderer.enabled = true;
	}

	public virtual void Update()
	{
	}


	public virtual void LoadStageInfo()
	{
		string readString = "stage_" + landNum + "_0" + "_" + stageNum;
		int stageInfo = PlayerPrefs.GetInt(readString);

		if (stageInfo > 1)
			stageInfoFlag = true; 
	}


}
