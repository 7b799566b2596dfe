/*
 * Plays the parent's audio, stores the index in Global.stageNum, shows loading through UI_Main,
 * then after 0.3 seconds loads the scene named tutorial0 plus index+1, so 0 loads tutorial01.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Btn_TutoShare : MonoBehaviour
{
	//===============================================================================
    public IEnumerator ShareStage(int num)
    {
    	
		transform.parent.audio.Play();
    	
        Global.stageNum = num;
        
        
        UI_Main UIScript =  (UI_Main)FindObjectOfType(typeof(UI_Main));;
        UIScript.LoadingLevel();
        
        
        yield return new WaitForSeconds(0.3f);
        
        
        Application.LoadLevel("tutorial0" + (num + 1));
        
   
    }

}
