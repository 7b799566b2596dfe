/*
 * Writes the given number as text into the TextMesh at stageUnlock/stageNumber.
 */
using UnityEngine;


[System.Serializable]
public class UnlockAct : MonoBehaviour
{

	//튜토리얼 스테이지 넘버 올려줌
	public virtual void _SetStageNumber(int num)
	{
		((TextMesh)transform.Find("stageUnlock/stageNumber").GetComponent(typeof(TextMesh))).text = string.Empty + num;
	}

}
