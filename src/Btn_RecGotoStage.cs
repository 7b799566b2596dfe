/*
 * Removes the ad banner, sets titleEvent to 2, and reloads scene 0.
 */
using UnityEngine;

public class Btn_RecGotoStage : MonoBehaviour
{
	public virtual void BtnAction ()
	{
		AdBinding.RemoveAdBanner ();
		Global.titleEvent = 2;
		Application.LoadLevel (0);
	}

	public virtual void Main ()
	{
	}
}
