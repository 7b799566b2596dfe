/*
 * Same flow as the stage exit, but sets Global.titleEvent to 0 before reloading scene 0 after the
 * 0.3 second wait.
 */
using UnityEngine;
using System.Collections;

public class Btn_OutGotoTitle : MonoBehaviour
{
		//ボタンアクション
		public virtual IEnumerator BtnAction ()
		{
				RunRun script = (RunRun)FindObjectOfType (typeof(RunRun));
				script.LoadingLevel ();
				yield return new WaitForSeconds (0.3f);
				
				//タイトルイベント番号０にする
				Global.titleEvent = 0;

				//タイトルからやり直し
				Application.LoadLevel (0);
		}
		
		public virtual void Main ()
		{
		}
}
