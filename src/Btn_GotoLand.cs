/*
 * Calls PlayAndPause and LoadingLevel on the scene's RunRun, waits 0.3 seconds, sets
 * Global.titleEvent to 1 and loads scene index 0.
 */
using System;
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Btn_GotoLand : MonoBehaviour {
	public Btn_GotoLand() {
	}
	public virtual IEnumerator BtnAction() {
        RunRun script = (RunRun) FindObjectOfType(typeof(RunRun));
        script.PlayAndPause();
        script.LoadingLevel();
        yield return new WaitForSeconds(0.3f);
        Global.titleEvent = 1;
        Application.LoadLevel(0);
    }
}
