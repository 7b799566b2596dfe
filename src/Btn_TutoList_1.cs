/*
 * If TutorialListAct reports a positive value for entry 0, sends index 0 as a ShareStage message
 * to this GameObject's components.
 */
using UnityEngine;

[System.Serializable]
public class Btn_TutoList_1 : MonoBehaviour
{
	//===============================================================================
    public void BtnAction()
    {
    	int num = 0;
    	TutorialListAct script =  (TutorialListAct)FindObjectOfType(typeof(TutorialListAct));
    	
    	if( script._GetStageInfo(num) > 0 )
            SendMessage ("ShareStage", num);
    }
}
