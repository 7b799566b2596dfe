/*
 * Spawns the rankBox prefab, sets its rank number to 2 before starting its setupDisplay coroutine,
 * then destroys this button's root object.
 */
using UnityEngine;

public class Btn_ShowRank1 : MonoBehaviour
{
	//ボタンアクション
	public virtual void BtnAction ()
	{
		Transform rankEffect = (Transform)Instantiate (
				(Transform)Resources.Load ("prefabs/rankBox", typeof(Transform)));
		rankBox script = (rankBox)rankEffect.GetComponent ("rankBox");
		script.setRankNo (2);
		script.StartCoroutine (script.setupDisplay ());
		Destroy (transform.root.gameObject);
	
	}
	
	public virtual void Main ()
	{
	}
}
