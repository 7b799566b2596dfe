using System;
using UnityEngine;


[System.Serializable]
public class Btn_DiffSelect_5 : MonoBehaviour {
	public Btn_DiffSelect_5() {
	}
	/// <summary>
	/// Sets difficulty 4 before opening the stage list, which reads Global.levelNum.
	/// </summary>
	public virtual void BtnAction() {
        transform.parent.audio.Play();
        int temp = 4;
        Global.levelNum = temp;
        UI_Main UIScr = (UI_Main) FindObjectOfType(typeof(UI_Main));
        UIScr.StageListLevel();
    }
}
