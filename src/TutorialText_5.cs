/*
 * Shows one of six children at a time after AllHide clears them all. The start messages use
 * text1–text3, and the matching end messages use the underscore-suffixed text1_–text3_.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TutorialText_5 : MonoBehaviour
{
	public virtual void OneMessage()
	{
		AllHide();
		transform.Find("text1").gameObject.SetActiveRecursively(true);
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

	public virtual void OneEndMessage()
	{
		AllHide();
		transform.Find("text1_").gameObject.SetActiveRecursively(true);
	}

	public virtual void TwoEndMessage()
	{
		AllHide();
		transform.Find("text2_").gameObject.SetActiveRecursively(true);
	}

	public virtual void ThreeEndMessage()
	{
		AllHide();
		transform.Find("text3_").gameObject.SetActiveRecursively(true);
	}

	/// <summary>
	/// Hides both the plain and the suffixed names, so switching between start and end messages
	/// leaves only one visible.
	/// </summary>
	public virtual void AllHide()
	{
		transform.Find("text1").gameObject.SetActiveRecursively(false);
		transform.Find("text2").gameObject.SetActiveRecursively(false);
		transform.Find("text3").gameObject.SetActiveRecursively(false);
		transform.Find("text1_").gameObject.SetActiveRecursively(false);
		transform.Find("text2_").gameObject.SetActiveRecursively(false);
		transform.Find("text3_").gameObject.SetActiveRecursively(false);
	}

	public virtual void Main()
	{
	}
}
