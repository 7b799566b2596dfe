/*
 * Moves from tutorial stage 0 to scene tutorial02. It shows TutorialRun's loading state and saves
 * progress, then after 0.3 seconds sets land 200 and stage 1 before loading.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class Btn_TutoGotoTuto1 : MonoBehaviour 
{
    public Btn_TutoGotoTuto1()
    {
    }
  
    public virtual IEnumerator BtnAction()
    {
		TutorialRun script = (TutorialRun)UnityEngine.Object.FindObjectOfType(typeof(TutorialRun));
		script.LoadingLevel();
		saveTutoStage();
		
		yield return new WaitForSeconds(0.3f);
		
		Global.landNum = 200;
		Global.stageNum = 1;
		
		Application.LoadLevel("tutorial02");
    }

    public virtual void saveTutoStage()
    {
        // Stores 2 for tutorial stage 0, then raises tutorial stage 1 and regular stage 0 to 1 if
        // they are unset.
        string key = "stage_200_0_" + 0;
		PlayerPrefs.SetInt(key, 2);
		
		RoadNextTutoStage();
		RoadNextStage();
    }

    public virtual void RoadNextTutoStage()
    {
		string key = "stage_200_0_" + 1;
		int isNextStage = PlayerPrefs.GetInt(key);
		
		// GetInt returns 0 for a missing key, so only an unset or zero key becomes 1. A stored 2
		// is left as it is.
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
