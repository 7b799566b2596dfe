/*
 * Swaps between two text children, hiding both through AllHide before showing text1 or text2.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TutorialText_6 : MonoBehaviour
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

	public virtual void AllHide()
	{
		transform.Find("text1").gameObject.SetActiveRecursively(false);
		transform.Find("text2").gameObject.SetActiveRecursively(false);
	}

	public virtual void Main()
	{
	}
}
