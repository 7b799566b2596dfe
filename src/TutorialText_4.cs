/*
 * Shows one of four text children at a time, hiding all first with AllHide. FingerObj appears only
 * with OneMessage, and AllHide turns it off for every other message.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TutorialText_4 : MonoBehaviour
{
	public GameObject FingerObj;

	public virtual void OneMessage()
	{
		AllHide();
		// FingerObj is enabled before the text, but both appear in the same frame.
		FingerObj.SetActiveRecursively(true);
		transform.Find("text1").gameObject.SetActiveRecursively(true);
	}

	public virtual void TwoMessage()
	{
		AllHide();
		transform.Find("text3").gameObject.SetActiveRecursively(true);
	}

	public virtual void OneEndMessage()
	{
		AllHide();
		transform.Find("text2").gameObject.SetActiveRecursively(true);
	}

	public virtual void TwoEndMessage()
	{
		AllHide();
		transform.Find("text4").gameObject.SetActiveRecursively(true);
	}

	public virtual void AllHide()
	{
		transform.Find("text1").gameObject.SetActiveRecursively(false);
		transform.Find("text2").gameObject.SetActiveRecursively(false);
		transform.Find("text3").gameObject.SetActiveRecursively(false);
		transform.Find("text4").gameObject.SetActiveRecursively(false);
		FingerObj.SetActiveRecursively(false);
	}

	public virtual void Main()
	{
	}
}
