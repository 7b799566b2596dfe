/*
 * Tutorial button that _SetVar gives a stage number and an enabled flag. When enabled, BtnAction
 * sets Global to land 200, level 0 and that stage, plays feedback, calls LoadingLevel after half a
 * second and loads a tutorial scene by name after another.
 */
using System;
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Btn_FaceTuto : MonoBehaviour {
    private int stage;
    private bool isClick;
    public Btn_FaceTuto() {
    }
    public virtual IEnumerator BtnAction() {
        if (isClick) 
        {
            SoundOneShot1 SndScr = (SoundOneShot1) FindObjectOfType(typeof(SoundOneShot1));
            SndScr.EffectSnd(0);
            Global.landNum = 200;
            Global.levelNum = 0;
            Global.stageNum = stage;
            UnityEngine.Object obj = Resources.Load("particles/particleCollectStarGUI");
            GameObject.Instantiate(obj, (transform.position + new Vector3(0, 0, -0.1f)), transform.rotation);
            UI_Main UIScr = (UI_Main) FindObjectOfType(typeof(UI_Main));
            yield return new WaitForSeconds(0.5f);
            UIScr.LoadingLevel();
            yield return new WaitForSeconds(0.5f);
            int stageNum = checked(Global.stageNum + 1);
            Application.LoadLevel(GotoTutorial(stageNum));
        }
    }
    public virtual void _SetVar(int _s, bool _i) {
        stage = _s;
        isClick = _i;
    }
    /// <summary>
    /// Prefixes "tutorial0", so stage 0 gives num 1 and "tutorial01"; a stage of 9 gives
    /// "tutorial010", not "tutorial10".
    /// </summary>
    public virtual String GotoTutorial(int num) {
        return "tutorial0" + num;
    }
}
