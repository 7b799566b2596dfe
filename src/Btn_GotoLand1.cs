/*
 * Calls PlayAndPause and LoadingLevel on the scene's TutorialRun, waits 0.3 seconds, sets
 * Global.titleEvent to 1 and loads scene index 0.
 */
using System;
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Btn_GotoLand1 : MonoBehaviour {
	public Btn_GotoLand1() {
	}
	public virtual IEnumerator BtnAction() {
        TutorialRun script = (TutorialRun) FindObjectOfType(typeof(TutorialRun));
        script.PlayAndPause();
        script.LoadingLevel();
        yield return new WaitForSeconds(0.3f);
        Global.titleEvent = 1;
        Application.LoadLevel(0);
    }
}
