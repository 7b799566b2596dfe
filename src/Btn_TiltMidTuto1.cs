/*
 * Handles this tutorial button by playing effect sound 0 and showing TutorialText_1's
 * OneHalfMessage. Unlike the other tilt tutorial buttons, it leaves Global.controlMethod as it is.
 */
using UnityEngine;
using System;

[Serializable]
public class Btn_TiltMidTuto1 : MonoBehaviour 
{
    public Btn_TiltMidTuto1()
    {
    }

	public virtual void BtnAction()
	{
		SoundOneShot1 script1 = (SoundOneShot1)UnityEngine.Object.FindObjectOfType(typeof(SoundOneShot1));
		script1.EffectSnd(0);
		
		TutorialText_1 script2 = (TutorialText_1)UnityEngine.Object.FindObjectOfType(typeof(TutorialText_1));
		script2.OneHalfMessage();

	}
 
    public virtual void Main()
    {
    }
}
