/*
 * On click, spawns a star particle just in front of the button, plays the parent's audio and calls
 * HelpLevel on a UI_Main found once at Start.
 */
using UnityEngine;

public class Btn_Help : MonoBehaviour
{
    private UI_Main UIScript;
    public virtual void  Start ()
    {
        this.UIScript = (UI_Main)FindObjectOfType( typeof(UI_Main) ); 
    }
    
    public virtual void  BtnAction ()
    {
        // The z offset of -0.1 puts the particle just in front of the button.
        GameObject tmpObj = Resources.Load( "particles/particleCollectStarGUI" ) as GameObject;
        Instantiate( tmpObj, transform.position + new Vector3( 0, 0, -0.1f ), transform.rotation );
        this.gameObject.transform.parent.audio.Play();
        this.UIScript.HelpLevel();
    }
}
