/*
 * Plays the parent's audio, calls LoadingLevel on the scene's UI_Main, waits 0.3 seconds, then
 * loads the resultPlace scene by name.
 */
using UnityEngine;
using System.Collections;

public class Btn_StageList_resultPlace : MonoBehaviour
{
		//ボタンアクション
		public virtual IEnumerator BtnAction ()
		{
				transform.parent.audio.Play ();

				//マスタースクリプトのLoadlevelボタンを点滅させる
				UI_Main UIScript = (UI_Main)FindObjectOfType (typeof(UI_Main));
				UIScript.LoadingLevel ();
				yield return new WaitForSeconds (0.3f);
				Application.LoadLevel ("resultPlace");
		}

		public virtual void Main ()
		{
		}
}
