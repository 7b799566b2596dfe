/*
 * Moves on to scene tutorial06. It shows RunRun's loading state and saves progress, then after 0.3
 * seconds sets land 200 and stage 5 before loading.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class Btn_TutoGotoTuto5 : MonoBehaviour 
{
    public Btn_TutoGotoTuto5()
    {
    }

    public virtual IEnumerator BtnAction()
    {
		RunRun script = (RunRun)UnityEngine.Object.FindObjectOfType(typeof(RunRun));
		script.LoadingLevel();
		saveTutoStage();
		
		yield return new WaitForSeconds(0.3f);
		
		Global.landNum = 200;
		Global.stageNum = 5;
		
		Application.LoadLevel("tutorial06");
    }

    public virtual void saveTutoStage()
    {
        // Stores 2 for tutorial stage 4, then sets stage 5 to 1 only while it still reads 0.
        string key = "stage_200_0_" + 4;
		PlayerPrefs.SetInt(key, 2);
		
		RoadNextStage();
    }

    public virtual void RoadNextStage()
    {
		string key = "stage_200_0_" + 5;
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
