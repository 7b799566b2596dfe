using UnityEngine;
using System;

[Serializable]
public class rigidBodyTest : MonoBehaviour {
	
	public GameObject dummy;
	
	// Update is called once per frame
	public void  Update (){
		// Adds a constant forward force every frame, scaled by frame rate rather than time.
		dummy.rigidbody.AddForce(Vector3.forward * 10);
		
		if(Input.GetKeyDown(KeyCode.M))
			dummy.rigidbody.AddForce(Vector3.up*1000);
	}
	
}
