/*
 * Calls PlayAndPause on the scene's RunRun and plays the parent's inGameMenuOut animation.
 */
using UnityEngine;

public class Btn_Resume : MonoBehaviour
{
	//ボタンアクション
	public virtual void BtnAction ()
	{
		RunRun script = (RunRun)FindObjectOfType (typeof(RunRun));
		script.PlayAndPause ();

		transform.parent.animation.Play ("inGameMenuOut");
	}
	
	public virtual void Main ()
	{
	}
}
