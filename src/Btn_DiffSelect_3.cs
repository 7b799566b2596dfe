/*
 * Plays the parent's sound, sets Global.levelNum to 2 and calls StageListLevel on the scene's
 * UI_Main.
 */
using System;
using UnityEngine;


[System.Serializable]
public class Btn_DiffSelect_3 : MonoBehaviour {
	public Btn_DiffSelect_3() {
	}
	public virtual void BtnAction() {
        transform.parent.audio.Play();
        Global.levelNum = 2;
        UI_Main UIScr = (UI_Main) FindObjectOfType(typeof(UI_Main));
        UIScr.StageListLevel();
    }
}
