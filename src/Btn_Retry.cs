/*
 * Calls RunRun.PlayAndPause, clears Global.marathonLap, starts the Reset coroutine and plays the
 * parent's inGameMenuOut animation.
 */
using UnityEngine;

public class Btn_Retry : MonoBehaviour
{
	//ボタンアクション
	public virtual void BtnAction ()
	{
		RunRun script = (RunRun)FindObjectOfType (typeof(RunRun));
		script.PlayAndPause ();

		//残像スプライトを初期化する
		Global.marathonLap = 0;
		script.StartCoroutine(script.Reset());
		transform.parent.animation.Play ("inGameMenuOut");
	}
	
	public virtual void Main ()
	{
	}
}
