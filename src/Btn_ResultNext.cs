/*
 * Coroutine that waits 0.3 seconds after RunRun.LoadingLevel, adds one to Global.levelNum, then
 * loads the next stage scene or returns to scene 0.
 */
using UnityEngine;
using System.Collections;

public class Btn_ResultNext : MonoBehaviour
{

		public virtual void Start ()
		{
				// The button is removed when both levelNum and stageNum are 4 or more.
				if (Global.levelNum >= 4 && Global.stageNum >= 4) {
						Destroy (gameObject);
				}
		}

		//ボタンアクション
		public virtual IEnumerator BtnAction ()
		{
				RunRun script = (RunRun)FindObjectOfType (typeof(RunRun));
				script.LoadingLevel ();
				yield return new WaitForSeconds (0.3f);

				Global.levelNum += 1;
				//タイトルの処理をやり直し
				if (Global.levelNum > 4) {
						Global.titleEvent = 2;
						Application.LoadLevel (0);
				} else {
						// For example, landNum 1 and stageNum 2 give scene 1 + 10 + 2 = 13;
						// levelNum is not part of the index.
						int sceneIndex = (1 + (Global.landNum * 10) + (Global.stageNum));
						Application.LoadLevel (sceneIndex);
				}
		}
		
		public virtual void Main ()
		{
		}
}
