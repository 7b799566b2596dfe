/*
 * Opens the in-game menu only while TutorialRun is in its play state and not in fixed time, and
 * then sets isClick so further presses do nothing until _SetIsClick resets it.
 */
using UnityEngine;

[System.Serializable]
public class Btn_TutoPause : MonoBehaviour
{
	//===============================================================================
	private bool isClick;
	//===============================================================================
    public void BtnAction()
    {
    	if(isClick == false){
			TutorialRun script =  (TutorialRun)FindObjectOfType(typeof(TutorialRun));
			if(script._CompareCurrentPlay(TutorialLevel.play) && script._GetFiexedTime() == false){
				CallMenu();
				isClick = true;
			}
        }
    }
    
	//===============================================================================
    public void CallMenu()
    {
    	// Each call creates a new copy of the menu prefab, which is why isClick limits it to one.
    	Transform callMenu1 = (Transform)Resources.Load("prefabs/inGameMenu1", typeof(Transform));
    	Instantiate(callMenu1 );
    }
    
    
    //===============================================================================
    public void _SetIsClick(bool val)
	{
		isClick = val;
	}
	
}
