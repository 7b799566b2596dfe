/*
 * Stage button that does nothing until _SetVar supplies its land, level and stage and enables it.
 * When enabled, BtnAction copies these into Global, plays a sound and particle, calls UI_Main's
 * LoadingLevel after half a second and loads a scene by build index after another half second.
 */
using System;
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Btn_FaceStage : MonoBehaviour {
    private int land;
    private int level;
    private int stage;
    private bool isClick;
    public Btn_FaceStage() {
    }
    public virtual void popParticle() {
        UnityEngine.Object obj = Resources.Load("particles/particleCollectStarGUI");
        GameObject.Instantiate(obj, transform.position, transform.rotation);
    }
    public virtual IEnumerator BtnAction() {
        if (isClick) 
        {
            SoundOneShot1 SndScr = (SoundOneShot1) FindObjectOfType(typeof(SoundOneShot1));
            SndScr.EffectSnd(0);
            Global.landNum = land;
            Global.levelNum = level;
            Global.stageNum = stage;
            // Index is land*10 + stage + 1, e.g. land 2, stage 3 gives scene 24; the level plays
            // no part.
            int sceneIndex = checked(Global.landNum * 10 + Global.stageNum + 1);
            popParticle();
            UI_Main UIScr = (UI_Main) FindObjectOfType(typeof(UI_Main));
            yield return new WaitForSeconds(0.5f);
            UIScr.LoadingLevel();
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel(sceneIndex);
        }
    }
    public virtual void _SetVar(int _r, int _l, int _s, bool _i) {
        land = _r;
        level = _l;
        stage = _s;
        isClick = _i;
    }
}
