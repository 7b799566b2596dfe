/*
 * Spins rot about its local z axis at rSpeed degrees per second.
 */
using UnityEngine;
using System;

[Serializable]
public class rotateTransform : MonoBehaviour {
	
	public Transform rot;
	
	public float rSpeed = 0.1f;
	
	public void  Update (){
		rot.transform.Rotate(Vector3.forward * Time.deltaTime * rSpeed);
	}
	
}
