/*
 * On press, asks the scene's TutorialText_1 instance to run OneMessage.
 */
using UnityEngine;

[System.Serializable]
public class Btn_TutoReset : MonoBehaviour
{
	//===============================================================================
    public void BtnAction()
    {
    	TutorialText_1 script =  (TutorialText_1)FindObjectOfType(typeof(TutorialText_1));
    	script.OneMessage();
    }
}
