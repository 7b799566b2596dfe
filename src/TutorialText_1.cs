/*
 * Shows one instruction at a time under this object. Each message method first calls AllHide,
 * which deactivates children text1–text5 and both anchors, then activates its own child.
 * OneMessage and OneHalfMessage share text1 but add ModeAnchorObj or DirectAnchorObj respectively.
 * Every named child must exist, because Find results are used without checks.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TutorialText_1 : MonoBehaviour
{
	public GameObject ModeAnchorObj;

	public GameObject DirectAnchorObj;

	public virtual void OneMessage()
	{
		AllHide();
		transform.Find("text1").gameObject.SetActiveRecursively(true);
		ModeAnchorObj.SetActiveRecursively(true);
	}

	public virtual void OneHalfMessage()
	{
		AllHide();
		transform.Find("text1").gameObject.SetActiveRecursively(true);
		DirectAnchorObj.SetActiveRecursively(true);
	}

	public virtual void TwoMessage()
	{
		AllHide();
		transform.Find("text2").gameObject.SetActiveRecursively(true);
	}

	public virtual void ThreeMessage()
	{
		AllHide();
		transform.Find("text3").gameObject.SetActiveRecursively(true);
	}

	public virtual void FourMessage()
	{
		AllHide();
		transform.Find("text4").gameObject.SetActiveRecursively(true);
	}

	public virtual void FiveMessage()
	{
		AllHide();
		transform.Find("text5").gameObject.SetActiveRecursively(true);
	}

	/// <summary>
	/// Must list every object a message method can enable, or an earlier message stays visible.
	/// </summary>
	public virtual void AllHide()
	{
		transform.Find("text1").gameObject.SetActiveRecursively(false);
		transform.Find("text2").gameObject.SetActiveRecursively(false);
		transform.Find("text3").gameObject.SetActiveRecursively(false);
		transform.Find("text4").gameObject.SetActiveRecursively(false);
		transform.Find("text5").gameObject.SetActiveRecursively(false);
		ModeAnchorObj.SetActiveRecursively(false);
		DirectAnchorObj.SetActiveRecursively(false);
	}

	public virtual void Main()
	{
	}
}
