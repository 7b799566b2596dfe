/*
 * Caches the scene's UI_Main at Start, but BtnAction is empty, so pressing does nothing.
 */
using System;
using UnityEngine;


[System.Serializable]
public class Btn_Facebook : MonoBehaviour {
    private UI_Main UIScript;
    public Btn_Facebook() {
    }
    public virtual void Start() {
        UIScript = (UI_Main) FindObjectOfType(typeof(UI_Main));
    }
    public virtual void BtnAction() {
    }
}
