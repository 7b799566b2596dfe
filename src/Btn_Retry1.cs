/*
 * Calls PlayAndPause and then ShowTutorial on TutorialRun, and plays the parent's inGameMenuOut
 * animation.
 */
using UnityEngine;

public class Btn_Retry1 : MonoBehaviour
{
	//ボタンアクション
	public virtual void BtnAction ()
	{
		TutorialRun script = (TutorialRun)FindObjectOfType (typeof(TutorialRun));
		script.PlayAndPause ();
		script.ShowTutorial ();
		
		transform.parent.animation.Play ("inGameMenuOut");
	}
	
	public virtual void Main ()
	{
	}
}
