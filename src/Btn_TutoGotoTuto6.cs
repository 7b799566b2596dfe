/*
 * When pressed, shows loading through RunRun, marks tutorial stage 5 as cleared and unlocks stage
 * 6 in PlayerPrefs, then after 0.3 seconds sets land 200, stage 6 and loads the next tutorial
 * scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Btn_TutoGotoTuto6 : MonoBehaviour
{
	//===============================================================================
    public IEnumerator BtnAction()
    {
        RunRun script =  (RunRun)FindObjectOfType(typeof(RunRun));;
        script.LoadingLevel();
        
        saveTutoStage();

        yield return new WaitForSeconds(0.3f);
        
        Global.landNum = 200;
        Global.stageNum = 6;
        
        Application.LoadLevel("tutorial07");
        
    }
    
    //===============================================================================
    public void saveTutoStage()
    {
        //현재 스테이지 저장.	
    	string presKey = "stage_200_0_" + 5;
    	PlayerPrefs.SetInt( presKey, 2);
    	
    	//다음 스테이지를 엶.
    	RoadNextStage();
    }
    
    //===============================================================================
    public void RoadNextStage()
    {
    	string presKey = "stage_200_0_" +(6) ;
    	int state = PlayerPrefs.GetInt(presKey );
    	
    	// Only a locked stage (0, also the value for a missing key) is raised to 1, so a stored 2
    	// is kept.
    	if( state == 0 )
    	{
    		PlayerPrefs.SetInt(presKey , 1);
        }
    }
}
