/*
 * Button component whose BtnAction is empty, so pressing it has no effect.
 */
using System;
using UnityEngine;


[System.Serializable]
public class Btn_CharSelect_4 : MonoBehaviour {
	public Btn_CharSelect_4() {
	}
	public virtual void BtnAction() {
	}
}
