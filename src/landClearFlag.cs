/*
 * Shows this renderer only if every PlayerPrefs stage value it reads is at least 2.
 */
using UnityEngine;
using System;


[System.Serializable]
public class landClearFlag : MonoBehaviour
{ 
	private int[] stageInfo;
	private bool stageInfoFlag;
	public int stageNum;
	public int landNum;

	public virtual void LoadStageInfo()
	{
		stageInfo = new int[7];
		stageInfoFlag = true;

		int i;
		string key = null;

		if (landNum == 200)
		{
			for (i = 0; i < 7; i++)
			{
				// Land 200 reads seven keys, stage_200_0_0 through stage_200_0_6.
				key = "stage_" + landNum + "_" + 0 + "_" + i;
				stageInfo[i] = PlayerPrefs.GetInt(key);

				if (stageInfo[i] < 2)
					stageInfoFlag = false;
			}
		}
		else
		{
			for (i = 0; i < 5; i++)
			{
				// For example, landNum 1 with stageNum 3 reads stage_1_0_3 through stage_1_4_3.
				key = "stage_" + landNum + "_" + i + "_" + stageNum;
				stageInfo[i] = PlayerPrefs.GetInt(key);

				if (stageInfo[i] < 2)
					stageInfoFlag = false;
			}
		}

	}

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

}
