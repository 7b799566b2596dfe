/*
 * Leaves the tutorial for the title. It shows RunRun's loading state and stores 2 under the key
 * for tutorial stage 6. After 0.3 seconds it clears Global.titleEvent and loads scene index 0.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class Btn_TutoGotoTitle : MonoBehaviour 
{
    public Btn_TutoGotoTitle()
    {
    }
 
    public virtual IEnumerator BtnAction()
    {
		RunRun script = (RunRun)UnityEngine.Object.FindObjectOfType(typeof(RunRun));
		script.LoadingLevel();
		saveTutoStage();
		
		yield return new WaitForSeconds(0.3f);
		
		Global.titleEvent = 0;
		
		Application.LoadLevel(0);
    }

    public virtual void saveTutoStage()
    {
        string key = "stage_200_0_" + 6;
		PlayerPrefs.SetInt(key, 2);
    }

    public virtual void Main()
    {
    }
}
