/*
 * Rewrites the coin label from Global.coin every frame.
 */
using UnityEngine;

public class TopMenuAct : MonoBehaviour {
	void Update () {
		((TextMesh)transform.Find("coinNumber").GetComponent(typeof(TextMesh))).text = "" + Global.coin;
	}
}
