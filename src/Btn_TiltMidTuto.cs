/*
 * Handles this tutorial button by playing effect sound 0, moving TutorialText_1 to its TwoMessage
 * step and setting Global.controlMethod to 2.
 */
using UnityEngine;
using System;

[Serializable]
public class Btn_TiltMidTuto : MonoBehaviour 
{
    public Btn_TiltMidTuto()
    {
    }

	public virtual void BtnAction()
	{
		SoundOneShot1 script1 = (SoundOneShot1)UnityEngine.Object.FindObjectOfType(typeof(SoundOneShot1));
		script1.EffectSnd(0);
		
		TutorialText_1 script2 = (TutorialText_1)UnityEngine.Object.FindObjectOfType(typeof(TutorialText_1));
		script2.TwoMessage();
					
		Global.controlMethod = 2;
	}
 
    public virtual void Main()
    {
    }
}
