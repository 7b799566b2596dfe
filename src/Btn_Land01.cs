/*
 * Plays the parent's sound on every press, then acts by UI_Main's menu state; the run menu selects
 * land 0 and plays a focus animation.
 */
using UnityEngine;

public class Btn_Land01 : MonoBehaviour
{
    public virtual void  BtnAction ()
    {
        this.gameObject.transform.parent.audio.Play();
        UI_Main UIScript = (UI_Main)FindObjectOfType( typeof(UI_Main) ); 
        if(UIScript._CompareLevel(LevelName.run)){
            Global.landNum = 0;
            UIScript.DiffListLevel();
            // The focus animation plays on the parent object, not on the button itself.
            GameObject buttonAni = this.gameObject.transform.parent.gameObject;
            buttonAni.animation.Play("landFocus02");
            
        } else if(UIScript._CompareLevel(LevelName.stageSelect)){
            // From stage select, landNum keeps its earlier value, so no land is chosen here.
            UIScript.DiffListLevel();   
        }
        
        
    }
}
