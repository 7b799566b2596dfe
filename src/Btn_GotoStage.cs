/*
 * Calls PlayAndPause and LoadingLevel on the scene's RunRun component, waits 0.3 seconds, sets
 * Global.titleEvent to 2 and loads build scene 0.
 */
using UnityEngine;
using System.Collections;

public class Btn_GotoStage : MonoBehaviour
{
    public virtual IEnumerator  BtnAction ()
    {
        RunRun script = (RunRun)FindObjectOfType(typeof(RunRun));
        script.PlayAndPause();
        script.LoadingLevel();
        yield return new WaitForSeconds (0.3f);
        Global.titleEvent = 2;
        Application.LoadLevel(0);
    }
}
