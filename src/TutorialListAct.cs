/*
 * Unlocks up to seven tutorial entries from saved PlayerPrefs results, using the same
 * stage_<land>_<level>_<index> keys as the stage list. LoadStageInfo must run before SettingStage.
 */
using UnityEngine;

public class TutorialListAct : MonoBehaviour {
	Transform[]		LockObj;
	int[]			stageInfo;

	// Use this for initialization
	void Start () {
		stageInfo = new int[7];
		LockObj = new Transform[7];

		for(int i=0; i<7; i++)	LockObj[i] = transform.Find("lockIcon0" + (i+1));
		LoadStageInfo();
		SettingStage();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public virtual void SettingStage () {
		for(int i=0; i<7; i++)
		{
			if(stageInfo[i] > 0)
				LockObj[i].gameObject.SetActiveRecursively(false);
		}
	}

	public virtual void LoadStageInfo () {
		for(int i=0; i<7; i++)
		{
			string Location = "stage_" + Global.landNum + "_" + Global.levelNum + "_" + i;

			stageInfo[i] = PlayerPrefs.GetInt(Location);
		}

		// With nothing saved, entry 0 becomes 1, so its lock icon is hidden.
		if(stageInfo[0] == 0)
			stageInfo[0] = 1;
	}

	/// <summary>
	/// Valid only after Start; num must be 0 to 6.
	/// </summary>
	public virtual int _GetStageInfo(int num) {
		return stageInfo[num];
	}
}
