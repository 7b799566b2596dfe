/*
 * Button handler that plays the parent's audio, sets the global stage index to 1, shows the
 * loading screen and then loads the second marathon scene.
 */
using UnityEngine;
using System.Collections;

public class Btn_GotoMaraton_2 : MonoBehaviour
{
    public virtual IEnumerator  BtnAction ()
    {
        this.gameObject.transform.parent.audio.Play();
        Global.stageNum = 1;
        UI_Main UIScript = (UI_Main)FindObjectOfType( typeof(UI_Main) ); 
        UIScript.LoadingLevel();
        // The 0.3 second pause comes before the scene switch.
        yield return new WaitForSeconds (0.3f);
        Application.LoadLevel("stageMarathon02");
    }
}
