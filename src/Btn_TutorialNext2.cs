/*
 * Hides this button's root hierarchy first, then asks RunRun to show the third tutorial panel.
 */
using UnityEngine;

[System.Serializable]
public class Btn_TutorialNext2 : MonoBehaviour
{
    //===============================================================================
    public void BtnAction()
    {
        RunRun script = (RunRun)FindObjectOfType(typeof(RunRun));
        transform.root.gameObject.SetActiveRecursively(false);
        script.ShowTutorialThree();
    }
}
