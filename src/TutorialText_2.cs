/*
 * Uses the same hide-then-show pattern over children text1–text4. TwoMessage shows text3 and
 * OneEndMessage shows text2, so child names do not follow method order.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TutorialText_2 : MonoBehaviour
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

	/// <summary>
	/// Covers all four children, so only one message is visible after any call.
	/// </summary>
	public virtual void AllHide()
	{
		transform.Find("text1").gameObject.SetActiveRecursively(false);
		transform.Find("text2").gameObject.SetActiveRecursively(false);
		transform.Find("text3").gameObject.SetActiveRecursively(false);
		transform.Find("text4").gameObject.SetActiveRecursively(false);
	}

	public virtual void Main()
	{
	}
}
