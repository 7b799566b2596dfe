/*
 * Calls PlayAndPause on the first TutorialRun in the scene, then passes false to _SetIsClick on
 * the first Btn_TutoPause.
 */
using UnityEngine;

[System.Serializable]
public class AniPause1 : MonoBehaviour {

	public AniPause1 () {}
	public virtual  void AniPause () {
		TutorialRun script = (TutorialRun) Object.FindObjectOfType(typeof(TutorialRun));
		script.PlayAndPause();
		Btn_TutoPause pScript = (Btn_TutoPause) Object.FindObjectOfType(typeof(Btn_TutoPause));
		pScript._SetIsClick( false);
	}
}
