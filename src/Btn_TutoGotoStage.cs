/*
 * Leaves the first tutorial for the regular game. It shows TutorialRun's loading state and saves
 * progress, then after 0.3 seconds resets land, level and stage to 0 and loads scene index 1.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class Btn_TutoGotoStage : MonoBehaviour 
{
    public Btn_TutoGotoStage()
    {
    }

    public virtual IEnumerator BtnAction()
    {
		TutorialRun script = (TutorialRun)UnityEngine.Object.FindObjectOfType(typeof(TutorialRun));
		script.LoadingLevel();
		saveTutoStage();
		
		yield return new WaitForSeconds(0.3f);
		
		Global.landNum = 0;
		Global.levelNum = 0;
		Global.stageNum = 0;
		
		Application.LoadLevel(1);
    }   

    public virtual void saveTutoStage()
    {
        // Stores 2 for tutorial stage 0 of land 200, then sets the next tutorial stage and regular
        // stage 0 to 1.
        string key = "stage_200_0_" + 0;
		PlayerPrefs.SetInt(key, 2);
		
		RoadNextTutoStage();
		RoadNextStage();
    }

    public virtual void RoadNextTutoStage()
    {
		string key = "stage_200_0_" + 1;
		int isNextStage = PlayerPrefs.GetInt(key);
		
		// GetInt returns 0 for a missing key, so only an unset or zero key is raised to 1. A
		// stored 2 is kept.
		if(isNextStage == 0)
		{
			PlayerPrefs.SetInt(key, 1);
		}
    }

    public virtual void RoadNextStage()
    {
		string key = "stage_0_0_" + 0;
		int isNextStage = PlayerPrefs.GetInt(key);
		
		if(isNextStage == 0)
		{
			PlayerPrefs.SetInt(key, 1);
		}
    }

    public virtual void Main()
    {
    }
}
