/*
 * Deactivates the root hierarchy holding this button, then has the scene's TutorialRun show its
 * second tutorial step.
 */
using UnityEngine;

[System.Serializable]
public class Btn_TutorialRot : MonoBehaviour
{
	//===============================================================================
    public void BtnAction()
    {
    	TutorialRun script =  (TutorialRun)FindObjectOfType(typeof(TutorialRun));
    	
    	
        transform.root.gameObject.SetActiveRecursively(false);
               
        script.ShowTutorialTwo();
    }

}
