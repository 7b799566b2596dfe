/*
 * Stage button whose lock state is read from PlayerPrefs at Start: isClear comes from the previous
 * stage's record and isRock from this stage's unlock record. A click plays a sound and then either
 * loads the stage, spends coins to unlock it, or shows a message. Unlocking saves the coin total,
 * the stage key and the R_ key, so the next RoadStage sees the stage as open.
 */
using UnityEngine;
using System.Collections;

public class Btn_LandStage : MonoBehaviour
{
    public virtual void Start ()
    {
        RoadStage();
    }
    
    public AudioClip[] audioClip;
    
    public int land;
    public int level;
    public int stage;
    public GameObject RockObj;
    bool isClear = false;
    bool isRock = false;
	
    public virtual IEnumerator  BtnAction ()
    {
        SoundOneShot1 SndScr = (SoundOneShot1)FindObjectOfType(typeof(SoundOneShot1));
        SndScr.EffectSnd(0);
        if(isClear && isRock) {
            Global.landNum = land; Global.levelNum = level; Global.stageNum = stage;
            // Stages map to build index land*10 + stage + 1, so land 2, stage 3 loads scene 24.
            int sceneIndex = Global.landNum * 10 + Global.stageNum + 1;
            GameObject tmpObj = Resources.Load( "particles/particleCollectStarGUI" ) as GameObject;
            Instantiate( tmpObj, transform.position + new Vector3( 0, 0, -0.1f ), transform.rotation );
            UI_Main UIScr = (UI_Main)FindObjectOfType(typeof(UI_Main));
            // The particle plays for 0.5 s, then the loading screen shows for 0.5 s before the
            // scene loads.
            yield return new WaitForSeconds (0.5f);
            UIScr.LoadingLevel();
            yield return new WaitForSeconds (0.5f);
            Application.LoadLevel(sceneIndex);
        }
        else if(isClear) {
            RockState RockScr = (RockState)RockObj.GetComponent(typeof(RockState));
            // A coin total equal to the lock's cost is enough and leaves 0 coins.
            if(Global.coin >= RockScr.coin) {
                Global.coin = Global.coin - RockScr.coin;
                SaveCoin();
                string stageName = "stage_" + land + "_" + level + "_" + stage;
                string rockName = "R_" + stageName;
                PlayerPrefs.SetInt(stageName, 1);
                PlayerPrefs.SetInt(rockName, 1);
                isRock = true;
                this.audio.PlayOneShot(audioClip[0]);
                RockObj.animation.Play("stageUnlockPop");
            } else {
                Instantiate((Transform)Resources.Load("message/Msg_NotMoney", typeof(Transform)));
            }
        } else {
            Instantiate((Transform)Resources.Load("message/Msg_Previous", typeof(Transform)));
        }
    }
    
    public virtual void  RoadStage ()
    {
        // The previous-stage key always uses level 4 rather than this button's level, together
        // with stage-1. Only a stored value above 1 counts as cleared, and a missing key reads as
        // 0.
        string stagePreName = "stage_"+land+"_"+4+"_"+(stage-1);
        string rockName = "R_stage_"+land+"_"+level+"_"+stage;
        int tmpStage = PlayerPrefs.GetInt(stagePreName);
        int tmpRock = PlayerPrefs.GetInt(rockName);
        if(tmpStage > 1) {
            isClear = true;
        }
        
        // A bought unlock hides the lock object, so it stays hidden on later visits.
        if(tmpRock > 0) {
            isRock = true;
            RockObj.SetActiveRecursively(false);
        }
    }
    
    public virtual void  SaveCoin ()
    {
        PlayerPrefs.SetInt( "coin", Global.coin );  
    }
}
