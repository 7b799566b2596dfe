/*
 * Advances RunRun's comment sequence first, then deactivates this button's whole root hierarchy to
 * close its panel.
 */
using UnityEngine;

[System.Serializable]
public class Btn_TutorialNext : MonoBehaviour
{
	//===============================================================================
    public void BtnAction()
    {
        RunRun script =  (RunRun)FindObjectOfType(typeof(RunRun));
        script.CommentFromCount();
         
        transform.root.gameObject.SetActiveRecursively(false);
               
    }
}
