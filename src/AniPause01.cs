/*
 * Calls PlayAndPause on the first RunRun in the scene, then passes false to _SetIsClick on the
 * first Btn_Pause.
 */
using UnityEngine;

[System.Serializable]
public class AniPause01 : MonoBehaviour {

	public AniPause01 () {}
	public virtual  void AniPause () {
		RunRun script = (RunRun) Object.FindObjectOfType(typeof(RunRun));
		script.PlayAndPause();
		Btn_Pause pScript = (Btn_Pause) Object.FindObjectOfType(typeof(Btn_Pause));
		pScript._SetIsClick( false);
	}
}
