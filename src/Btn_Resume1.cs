/*
 * Calls PlayAndPause on the scene's TutorialRun, then plays the parent's inGameMenuOut animation.
 */
using UnityEngine;

public class Btn_Resume1 : MonoBehaviour
{
	//ボタンアクション
	public virtual void BtnAction ()
	{
		TutorialRun script = (TutorialRun)FindObjectOfType (typeof(TutorialRun));
		script.PlayAndPause ();
		
		transform.parent.animation.Play ("inGameMenuOut");
	}
	
	public virtual void Main ()
	{
	}
}
