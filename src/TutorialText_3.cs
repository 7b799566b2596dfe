/*
 * Shows one of six children at a time, hiding all of them first with AllHide. The pairs are
 * One/OneEnd = text1/text2, Two/TwoEnd = text3/text4 and Three/ThreeEnd = text5/text6. Each child
 * must exist under these names, since Find results are dereferenced directly.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TutorialText_3 : MonoBehaviour
{
	public virtual void OneMessage()
	{
		AllHide();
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

	public virtual void ThreeMessage()
	{
		AllHide();
		transform.Find("text5").gameObject.SetActiveRecursively(true);
	}

	public virtual void ThreeEndMessage()
	{
		AllHide();
		transform.Find("text6").gameObject.SetActiveRecursively(true);
	}

	/// <summary>
	/// A new message child needs a line here too, or it will not be hidden.
	/// </summary>
	public virtual void AllHide()
	{
		transform.Find("text1").gameObject.SetActiveRecursively(false);
		transform.Find("text2").gameObject.SetActiveRecursively(false);
		transform.Find("text3").gameObject.SetActiveRecursively(false);
		transform.Find("text4").gameObject.SetActiveRecursively(false);
		transform.Find("text5").gameObject.SetActiveRecursively(false);
		transform.Find("text6").gameObject.SetActiveRecursively(false);
	}

	public virtual void Main()
	{
	}
}
