/*
 * Forwards trigger enter and exit events from colliders named MB00 or collid to the spinner
 * component on the parent, cached once in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class sensorScript : MonoBehaviour {
	
	private spinner spinnerControll;
	
	public void  Update (){
	}
	
	public void  Awake (){
		spinnerControll = (spinner)transform.parent.GetComponent("spinner");
	}
	
	public void OnTriggerEnter (Collider other){
		if(other.name == "MB00" || other.name == "collid")
			spinnerControll.spinnerEnter();
	}
	
	public void OnTriggerExit (Collider other){
		if(other.name == "MB00" || other.name == "collid")
			spinnerControll.spinnerExit();
	}
	
}
