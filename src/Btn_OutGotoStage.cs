/*
 * Coroutine that calls LoadingLevel on the scene's RunRun, waits 0.3 seconds, then sets
 * Global.titleEvent to 2 and reloads scene 0.
 */
using UnityEngine;
using System.Collections;

public class Btn_OutGotoStage : MonoBehaviour
{
		//ボタンアクション
		public virtual IEnumerator BtnAction ()
		{
				//スタージクラスの取得
				RunRun script = (RunRun)FindObjectOfType (typeof(RunRun));
				script.LoadingLevel ();
				yield return new WaitForSeconds (0.3f);
				//タイトルのイベント番号を２のステージ選択にする
				Global.titleEvent = 2;
				//タイトルからやり直し
				Application.LoadLevel (0);
		}
		
		public virtual void Main ()
		{
		}
}
