/*
 * Handles a press of this button by playing the root object's audio, spawning a star particle,
 * playing the buttonClick animation and telling the scene's UI_Main to run RunUPLevel.
 */
using UnityEngine;
using System;

[Serializable]
public class Btn_TOPUPClick : MonoBehaviour 
{
    public Btn_TOPUPClick()
    {
    }

    public virtual void BtnAction()
    {
		transform.root.audio.Play();
		UnityEngine.Object particle = Resources.Load("particles/particleCollectStarGUI");
		// The particle sits 0.1 units toward negative z from the button.
		UnityEngine.Object.Instantiate(particle, transform.position + new Vector3(0, 0, ( -0.1f)), transform.rotation);
		transform.animation.Play("buttonClick");
		UI_Main script = (UI_Main)UnityEngine.Object.FindObjectOfType(typeof(UI_Main));
		script.RunUPLevel();		
    } 

    public virtual void Main()
    {
    }
}
