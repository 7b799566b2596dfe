/*
 * From the run menu, selects the tutorial land and opens its list through UI_Main; otherwise a
 * press only plays the parent's sound.
 */
using UnityEngine;

public class Btn_LandTutorial : MonoBehaviour
{
    public virtual void  BtnAction ()
    {
        this.gameObject.transform.parent.audio.Play();
        UI_Main UIScript = (UI_Main)FindObjectOfType( typeof(UI_Main) ); 
        if(UIScript._CompareLevel(LevelName.run)) {
            Global.landNum = 200;
            // Level is reset to 0 for the tutorial; land 200 marks the tutorial.
            Global.levelNum = 0;
            // Unlike levelNum, stageNum is not reset and keeps its earlier value.
            UIScript.TutoListLevel();
            GameObject buttonAni = this.gameObject.transform.parent.gameObject;
            buttonAni.animation.Play("landFocus01");   
        }
    }
}
