/*
 * Acts as one of three control-method buttons, with Btn_TiltOff and Btn_TiltMid. It shows its
 * editor texture while Global.controlMethod is 0 and a shared deactive texture otherwise. Pressing
 * it restores its own texture, dims the other two through BtnDown, and sets the method to 0.
 */
using UnityEngine;
using System;

[Serializable]
public class Btn_TiltOn : MonoBehaviour 
{
	private Texture texture;
	private Texture BacTexure;
	
    public Btn_TiltOn()
    {
    }

	public virtual void Awake()
	{
		// The editor-assigned texture must be captured before the swap below, or it could not be
		// restored later.
		BacTexure = renderer.material.mainTexture;
		texture = (Texture)Resources.Load("GUI/mainTitle/GUI_options_btn_merge_deactive", typeof(Texture));

		if(Global.controlMethod != 0)
			renderer.material.mainTexture = texture; 
	}

	/// <summary>
	/// Re-syncs the texture with Global.controlMethod, for when the method changed elsewhere.
	/// </summary>
	public virtual void Reset()
	{
		if(Global.controlMethod != 0)
			renderer.material.mainTexture = texture; 
		else
			renderer.material.mainTexture = BacTexure; 
	}

	public virtual void BtnAction()
	{
		transform.parent.audio.Play();
		renderer.material.mainTexture = BacTexure; 
 
		Btn_TiltOff scriptOff = (Btn_TiltOff)UnityEngine.Object.FindObjectOfType(typeof(Btn_TiltOff));
		scriptOff.BtnDown();
		
		Btn_TiltMid scriptMid = (Btn_TiltMid)UnityEngine.Object.FindObjectOfType(typeof(Btn_TiltMid));
		scriptMid.BtnDown();
		
		Global.controlMethod = 0;
	}
	
	public virtual void BtnDown()
	{
		renderer.material.mainTexture = texture; 
	}
 
    public virtual void Main()
    {
    }
}
