/*
 * Removes the ad banner, sets titleEvent to 0, and reloads scene 0.
 */
using UnityEngine;

public class Btn_RecGotoTitle : MonoBehaviour
{
	public virtual void BtnAction ()
	{
		AdBinding.RemoveAdBanner ();
		Global.titleEvent = 0;
		Application.LoadLevel (0);
	}
	
	public virtual void Main ()
	{
	}
}
