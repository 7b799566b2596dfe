/*
 * Spawns a star particle at the button, plays the parent's audio and calls RunLevel on the UI_Main
 * found in Start.
 */
using UnityEngine;

[System.Serializable]
public class Btn_Run : MonoBehaviour
{
		/// <summary>
		/// Null until Start runs, or if the scene has no UI_Main.
		/// </summary>
		private UI_Main UIScript;

		public virtual void popParticle ()
		{
				Object effObj = Resources.Load ("particles/particleCollectStarGUI");
				Instantiate (effObj, transform.position, transform.rotation);
		}

		public virtual void Start ()
		{
				//UIスクリプトを取得する
				UIScript = (UI_Main)FindObjectOfType (typeof(UI_Main));

		}

		//ボタンアクション
		public virtual void BtnAction ()
		{
				this.popParticle ();
				//オーディオ再生
				transform.parent.audio.Play ();
				//レベル選択開始
				UIScript.RunLevel ();

		}

		public virtual void Main ()
		{
		}

}
