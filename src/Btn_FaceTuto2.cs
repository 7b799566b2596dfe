/*
 * Sets Global to land 98, level 0, stage 0, plays a sound and a star particle offset by -0.1 on z,
 * then loads "tutorial01" after two half-second waits with LoadingLevel between them.
 */
using System;
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Btn_FaceTuto2 : MonoBehaviour {
    public Btn_FaceTuto2() {
    }
    public virtual IEnumerator BtnAction() {
        SoundOneShot1 SndScr = (SoundOneShot1) FindObjectOfType(typeof(SoundOneShot1));
        SndScr.EffectSnd(0);
        Global.landNum = 98;
        Global.levelNum = 0;
        Global.stageNum = 0;
        UnityEngine.Object obj = Resources.Load("particles/particleCollectStarGUI");
        GameObject.Instantiate(obj, (transform.position + new Vector3(0, 0, -0.1f)), transform.rotation);
        UI_Main UIScr = (UI_Main) FindObjectOfType(typeof(UI_Main));
        yield return new WaitForSeconds(0.5f);
        UIScr.LoadingLevel();
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("tutorial01");
    }
}
