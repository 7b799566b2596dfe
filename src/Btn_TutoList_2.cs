/*
 * If TutorialListAct reports a positive value for entry 1, sends index 1 as a ShareStage message
 * to this GameObject's components.
 */
using UnityEngine;

[System.Serializable]
public class Btn_TutoList_2 : MonoBehaviour
{
	//===============================================================================
    public void BtnAction()
    {
    	int num = 1;
    	TutorialListAct script =  (TutorialListAct)FindObjectOfType(typeof(TutorialListAct));
    	
    	if( script._GetStageInfo(num) > 0 )
            SendMessage ("ShareStage", num);
    }
}
