/*
 * Button component whose BtnAction is empty, so pressing it has no effect.
 */
using System;
using UnityEngine;


[System.Serializable]
public class Btn_CharSelect_3 : MonoBehaviour {
	public Btn_CharSelect_3() {
	}
	public virtual void BtnAction() {
	}
}
