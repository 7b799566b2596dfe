/*
 * Opens the inGameMenu prefab on a press only while RunRun is in the play state and _GetFiexedTime
 * is false.
 */
using UnityEngine;

public class Btn_Pause : MonoBehaviour
{
	/// <summary>
	/// Set once the menu opens so later presses do nothing, until _SetIsClick clears it.
	/// </summary>
	private bool isClick;

	//ボタンアクション
	public virtual void BtnAction ()
	{
		if (!isClick) {
			//スタージクラスの取得
			RunRun script = (RunRun)FindObjectOfType (typeof(RunRun));
			if (script._CompareCurrentPlay (PlayLevel.play) && !script._GetFiexedTime ()) {
				CallMenu ();
				isClick = true;
			}
		}
	}
	
	public virtual void CallMenu ()
	{
		Transform PlOtion = (Transform)Resources.Load ("prefabs/inGameMenu", typeof(Transform));
		Instantiate (PlOtion);
	}

	public virtual void _SetIsClick (bool val)
	{
		isClick = val;
	}

	public virtual void Main ()
	{
	}
}
