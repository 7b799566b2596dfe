/*
 * Handles a press of the title button by spawning a star particle at its position, playing the
 * parent's audio and calling UI_Main.TitleLevel.
 */
using UnityEngine;
using System;

[Serializable]
public class Btn_Title : MonoBehaviour 
{
    private UI_Main UIScript;

    public Btn_Title()
    {
    }

    public virtual void popParticle()
    {
		UnityEngine.Object particle = Resources.Load("particles/particleCollectStarGUI");
		UnityEngine.Object.Instantiate(particle, transform.position, transform.rotation);
    }

    public virtual void Start()
    {
		// UI_Main is cached here, so Start must run before any BtnAction call.
		UIScript = (UI_Main)UnityEngine.Object.FindObjectOfType(typeof(UI_Main));
    }    

    public virtual void BtnAction()
    {
		popParticle();
 
		transform.parent.audio.Play();
		UIScript.TitleLevel();
    }

    public virtual void Main()
    {
    }
}
