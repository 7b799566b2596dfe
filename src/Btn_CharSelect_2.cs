/*
 * Handles character 1, which is locked until Global.charIsPlay_0 is set: once unlocked it selects
 * the character, otherwise it tries to buy the unlock with coins.
 */
using System;
using UnityEngine;


[System.Serializable]
public class Btn_CharSelect_2 : MonoBehaviour {
	public Btn_CharSelect_2() {
	}
	public virtual void BtnAction() {
		if (Global.charIsPlay_0) 
		{
            int temp = 1;
			if (Global.charNumber != temp) 
			{
				Global.charNumber = temp;
                CharSelectAct CharScr = (CharSelectAct) FindObjectOfType(typeof(CharSelectAct));
                MainCharactorAct MainScr = (MainCharactorAct) FindObjectOfType(typeof(MainCharactorAct));
                CharScr.CharSelect(temp);
                MainScr.SelectChar(temp);
            }
        }
        else if (Global.coin >= Global.char_0) {
            transform.Find("lockIconAnchor").animation.Play("unlockAnimOnce");
            transform.Find("unlockByCoin").gameObject.SetActiveRecursively(false);
            // For example, 150 coins and a price of 100 leave 50.
            Global.coin = checked(Global.coin - Global.char_0);
            Global.charIsPlay_0 = true;
            PlayerPrefs.SetInt("Player_0", 1);
            PlayerPrefs.SetInt("coin", Global.coin);
        }
    }
}
