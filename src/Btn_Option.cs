/*
 * Spawns a star particle just in front of the button, plays the parent's audio, then calls
 * OptionLevel on the UI_Main found in Start.
 */
using UnityEngine;

[System.Serializable]
public class Btn_Option : MonoBehaviour
{
		/// <summary>
		/// Stays null if the scene has no UI_Main, and BtnAction relies on it.
		/// </summary>
		private UI_Main UIScript;
		
		public virtual void Start ()
		{
				//UIスクリプトを取得する
				UIScript = (UI_Main)FindObjectOfType (typeof(UI_Main));
		}
		
		//ボタンアクション
		public virtual void BtnAction ()
		{
				Object effObj = Resources.Load ("particles/particleCollectStarGUI");
				Instantiate (effObj, transform.position + new Vector3 (0, 0, -0.1f), transform.rotation);
				//オーディオ再生
				transform.parent.audio.Play ();
				//レベル選択開始
				UIScript.OptionLevel ();
		}
		
		public virtual void Main ()
		{
		}
}
