/*
 * Calls PlayAndPause and LoadingLevel on the scene's TutorialRun component, waits 0.3 seconds,
 * sets Global.titleEvent to 0 and loads build scene 0.
 */
using UnityEngine;
using System.Collections;

public class Btn_GotoTitle1 : MonoBehaviour
{
    public virtual IEnumerator  BtnAction ()
    {
        TutorialRun script = (TutorialRun)FindObjectOfType(typeof(TutorialRun));
        script.PlayAndPause();
        script.LoadingLevel();
        yield return new WaitForSeconds (0.3f);
        Global.titleEvent = 0;
        Application.LoadLevel(0);
    }
}
