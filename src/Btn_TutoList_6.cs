/*
 * If TutorialListAct reports a positive value for entry 5, sends index 5 as a ShareStage message
 * to this GameObject's components.
 */
using UnityEngine;

[System.Serializable]
public class Btn_TutoList_6 : MonoBehaviour
{
	//===============================================================================
    public void BtnAction()
    {
    	int num = 5;
    	TutorialListAct script =  (TutorialListAct)FindObjectOfType(typeof(TutorialListAct));
    	
    	if( script._GetStageInfo(num) > 0 )
            SendMessage ("ShareStage", num);
    }
}
