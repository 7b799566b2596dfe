/*
 * Handles ShareStage: stores the slot in Global.stageNum, calls UI_Main.LoadingLevel, waits 0.3
 * seconds and loads that stage's scene.
 */
using UnityEngine;
using System.Collections;

public class Btn_StageShare : MonoBehaviour
{
		//ボタンアクション
		public virtual IEnumerator ShareStage (int num)
		{
				transform.parent.audio.Play ();
				
				Global.stageNum = num;
				//マスタースクリプトのLoadlevelボタンを点滅させる
				UI_Main UIScript = (UI_Main)FindObjectOfType (typeof(UI_Main));
				UIScript.LoadingLevel ();
				yield return new WaitForSeconds (0.3f);
				// For example, landNum 1 and slot 2 give scene 10 + 3 = 13.
				int sceneIndex = (Global.landNum * 10) + (num + 1);
				Application.LoadLevel (sceneIndex);
		}
		
		public virtual void Main ()
		{
		}
}
