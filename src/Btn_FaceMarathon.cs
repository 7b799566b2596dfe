/*
 * Runs the marathon stage button, which must be bought with coins. At Start, RoadStage checks a
 * saved unlock key and, if set, hides RockObj and marks the stage open. When open, BtnAction sets
 * the Global indices to land 99, level 0, stage 0 and lap 0, then loads "stageMarathon01" after
 * two half-second waits; otherwise it tries to pay RockObj's RockState price.
 */
using System;
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Btn_FaceMarathon : MonoBehaviour {
    public GameObject RockObj;
    public AudioClip[] audioClip;
    /// <summary>
    /// Becomes true from saved data in RoadStage or from a purchase in this session.
    /// </summary>
    private bool isRock;
    public Btn_FaceMarathon() {
    }
    public virtual void Start() {
        RoadStage();
    }
    public virtual IEnumerator BtnAction() {
        SoundOneShot1 SndScr = (SoundOneShot1) FindObjectOfType(typeof(SoundOneShot1));
        SndScr.EffectSnd(0);
        if (isRock) 
        {
            Global.landNum = 99;
            Global.levelNum = 0;
            Global.stageNum = 0;
            Global.marathonLap = 0;
            UnityEngine.Object obj = Resources.Load("particles/particleCollectStarGUI");
            GameObject.Instantiate(obj, (transform.position + new Vector3(0, 0, -0.1f)), transform.rotation);
            UI_Main UIScr = (UI_Main) FindObjectOfType(typeof(UI_Main));
            yield return new WaitForSeconds(0.5f);
            UIScr.LoadingLevel();
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("stageMarathon01");
        }
        else {
            RockState RockScr = (RockState) RockObj.GetComponent(typeof(RockState));
            if (Global.coin >= RockScr.coin) 
            {
                Global.coin = checked(Global.coin - RockScr.coin);
                SaveCoin();
                // Builds "stage_99_0_0", so the saved key is "R_stage_99_0_0"; RoadStage builds
                // the same key, and the two must stay in step.
                String stageName = "stage_" + 99 + "_" + 0 + "_" + 0;
                String rockName = "R_" + stageName;
                PlayerPrefs.SetInt(rockName, 1);
                isRock = true;
                audio.PlayOneShot(audioClip[0]);
                // The stage is now open, so the next press loads the marathon scene.
                RockObj.animation.Play("stageUnlockPop");
            }
            else {
                // Too few coins only spawns a message prefab and leaves the lock in place.
                GameObject.Instantiate((Transform) Resources.Load("message/Msg_NotMoney", typeof(Transform)));
            }
        }
    }
    public virtual void RoadStage() {
        String stageName = "stage_" + 99 + "_" + 0 + "_" + 0;
        String rockName = "R_" + stageName;
        int rockState = PlayerPrefs.GetInt(rockName);
        if (rockState > 0) 
        {
            RockObj.SetActiveRecursively(false);
            isRock = true;
        }
    }
    public virtual void SaveCoin() {
        PlayerPrefs.SetInt("coin", Global.coin);
    }
}
