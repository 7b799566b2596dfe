/*
 * Saves Global.controlMethod to PlayerPrefs under ControlMethod. It then moves TutorialText_1 to
 * FiveMessage when Global.landNum is 98, and to FourMessage for any other land.
 */
using UnityEngine;
using System;

[Serializable]
public class Btn_TutoCancel : MonoBehaviour 
{
    public Btn_TutoCancel()
    {
    }

    public virtual void BtnAction()
    {
		TutorialText_1 script = (TutorialText_1)UnityEngine.Object.FindObjectOfType(typeof(TutorialText_1));

		PlayerPrefs.SetInt("ControlMethod", Global.controlMethod);

		if(Global.landNum == 98)
			script.FiveMessage();
		else
			script.FourMessage();
    }

    public virtual void Main()
    {
    }
}
