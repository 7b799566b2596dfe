/*
 * Selects character 0 by storing it in Global.charNumber and passing it to the scene's
 * CharSelectAct and MainCharactorAct.
 */
using System;
using UnityEngine;


[System.Serializable]
public class Btn_CharSelect_1 : MonoBehaviour {
	public Btn_CharSelect_1() {
	}
	public virtual void BtnAction() {
        int temp = 0;
		// Pressing while character 0 is already chosen does nothing.
		if (Global.charNumber != temp) 
		{
			Global.charNumber = temp;
            CharSelectAct CharScr = (CharSelectAct) FindObjectOfType(typeof(CharSelectAct));
            MainCharactorAct MainScr = (MainCharactorAct) FindObjectOfType(typeof(MainCharactorAct));
            CharScr.CharSelect(temp);
            MainScr.SelectChar(temp);
        }
    }
}
