/*
 * Clears Global.marathonLap, starts RunRun's Reset coroutine and plays the parent's courseOutOut
 * animation to retry.
 */
using UnityEngine;

public class Btn_OutRetry : MonoBehaviour
{
		//ボタンアクション
		public virtual void BtnAction ()
		{
				RunRun script = (RunRun)FindObjectOfType (typeof(RunRun));
				//残像スプライトを初期化する
				Global.marathonLap = 0;
				script.StartCoroutine (script.Reset ());
				transform.parent.animation.Play ("courseOutOut");
		}
		
		public virtual void Main ()
		{
		}
}
