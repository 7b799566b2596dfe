/*
 * Plays the parent's audio. Only when UI_Main's _CompareLevel(LevelName.run) is true does it set
 * land 99, open the marathon view and play landFocus03 on the parent.
 */
using UnityEngine;

public class Btn_Land04 : MonoBehaviour
{
    public virtual void  BtnAction ()
    {
        this.gameObject.transform.parent.audio.Play();
        UI_Main UIScript = (UI_Main)FindObjectOfType( typeof(UI_Main) ); 
        if(UIScript._CompareLevel(LevelName.run)) {
            Global.landNum = 99;
            UIScript.MarathonLevel();
            GameObject buttonAni = this.gameObject.transform.parent.gameObject;
            buttonAni.animation.Play("landFocus03");   
        }
    }
}
