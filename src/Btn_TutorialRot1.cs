/*
 * Deactivates this button's root hierarchy and starts CommentFromCount on TutorialRun itself, so
 * the coroutine belongs to TutorialRun rather than to this button.
 */
using UnityEngine;

[System.Serializable]
public class Btn_TutorialRot1 : MonoBehaviour
{
	//===============================================================================
    public void BtnAction()
    {
    	TutorialRun script =  (TutorialRun)FindObjectOfType(typeof(TutorialRun));
    	
    	
        transform.root.gameObject.SetActiveRecursively(false);
               
        script.StartCoroutine( script.CommentFromCount() );
    }
}
