/*
 * Pressing the button spawns a star particle at its position, plays the parent's AudioSource and
 * calls CharLevel on the UI_Main cached at Start.
 */
using System;
using UnityEngine;


[System.Serializable]
public class Btn_Char : MonoBehaviour {
    private UI_Main UIScript;
    public Btn_Char() {
    }
    public virtual void popParticle() {
        UnityEngine.Object obj = Resources.Load("particles/particleCollectStarGUI");
        GameObject.Instantiate(obj, transform.position, transform.rotation);
    }
    public virtual void Start() {
        // Looked up once, so a UI_Main must already exist in the scene when Start runs.
        UIScript = (UI_Main) FindObjectOfType(typeof(UI_Main));
    }
    public virtual void BtnAction() {
        popParticle();
        transform.parent.audio.Play();
        UIScript.CharLevel();
    }
}
