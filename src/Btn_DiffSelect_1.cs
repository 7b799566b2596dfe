/*
 * Plays the parent's sound, sets Global.levelNum to 0 and calls StageListLevel on the scene's
 * UI_Main.
 */
using System;
using UnityEngine;


[System.Serializable]
public class Btn_DiffSelect_1 : MonoBehaviour {
	public Btn_DiffSelect_1() {
	}
	public virtual void BtnAction() {
        transform.parent.audio.Play();
        Global.levelNum = 0;
        UI_Main UIScr = (UI_Main) FindObjectOfType(typeof(UI_Main));
        UIScr.StageListLevel();
    }
}
