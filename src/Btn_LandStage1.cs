/*
 * Stage button gated only on the tutorial record. At Start, if key stage_200_0_0 holds a value
 * above 1, the lock object is hidden and clicks are allowed. An allowed click stores land, level
 * and stage in Global, spawns a star particle, shows loading after 0.5 s and loads the stage 0.5 s
 * later. Otherwise it shows Msg_Previous.
 */
using UnityEngine;
using System.Collections;

public class Btn_LandStage1 : MonoBehaviour
{
    public virtual void Start ()
    {
        RoadStage();
    }
    
    private bool isClick = false;
    
    public int land;
    public int level;
    public int stage;
    public GameObject RockObj;
	
    public virtual IEnumerator  BtnAction ()
    {
        SoundOneShot1 SndScr = (SoundOneShot1)FindObjectOfType(typeof(SoundOneShot1));
        SndScr.EffectSnd(0);
        if(isClick) {
            Global.landNum = land; Global.levelNum = level; Global.stageNum = stage;
            GameObject tmpObj = Resources.Load( "particles/particleCollectStarGUI" ) as GameObject;
            Instantiate( tmpObj, transform.position + new Vector3( 0, 0, -0.1f ), transform.rotation );
            UI_Main UIScr = (UI_Main)FindObjectOfType(typeof(UI_Main));
            yield return new WaitForSeconds (0.5f);
            UIScr.LoadingLevel();
            yield return new WaitForSeconds (0.5f);
            // The scene index is land*10 + stage + 1, so land 1, stage 0 loads scene 11.
            int sceneIndex = Global.landNum * 10 + Global.stageNum + 1;
            Application.LoadLevel(sceneIndex);
        }
        else {
            Instantiate((Transform)Resources.Load("message/Msg_Previous", typeof(Transform)));
        }
    }
    
    public virtual void  RoadStage ()
    {
        string stagePrevName = "stage_"+200+"_"+0+"_"+0;
        int tmpStage = PlayerPrefs.GetInt(stagePrevName);
        // A value of exactly 1 still leaves the button locked.
        if(tmpStage > 1) {
            RockObj.SetActiveRecursively(false);
            isClick = true;
        }
    }
}
