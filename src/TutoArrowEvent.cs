/*
 * Highlights one of five tutorial arrows by moving a looping light onto it and giving it the
 * second material. HideArrow turns the light off and resets every arrow to the first material.
 */
using UnityEngine;

public class TutoArrowEvent : MonoBehaviour {
	public GameObject		LightObj;
	public Material[]		ArrowMaterial;
	Transform[]				ArrowObj;

	// Use this for initialization
	void Start () {
		ArrowObj = new Transform[5];

		ArrowObj[0] = transform.Find("arrow00");
		ArrowObj[1] = transform.Find("arrow01");
		ArrowObj[2] = transform.Find("arrow02");
		ArrowObj[3] = transform.Find("arrow03");
		ArrowObj[4] = transform.Find("arrow04");

		HideArrow();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// num must be 0 to 4; arrows highlighted earlier keep the second material until HideArrow
	/// runs.
	/// </summary>
	public virtual void ShowArrow (int num) {
		LightObj.SetActiveRecursively(true);
		LightObj.transform.position = ArrowObj[num].position;
		LightObj.animation.Play("tutoArrowAnimLoop");
		ArrowObj[num].renderer.material = ArrowMaterial[1];
	}

	public virtual void HideArrow () {
		LightObj.animation.Stop("tutoArrowAnimLoop");
		LightObj.SetActiveRecursively(false);

		for(int i=0; i<5; i++)
			ArrowObj[i].renderer.material = ArrowMaterial[0];
	}
}
