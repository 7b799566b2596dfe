/*
 * Acts as one of three control-method buttons, with Btn_TiltOn and Btn_TiltMid. It shows its
 * editor texture while Global.controlMethod is 1 and a shared deactive texture otherwise. Pressing
 * it restores its own texture, dims the other two through BtnDown, and sets the method to 1.
 */
using UnityEngine;
using System;

[Serializable]
public class Btn_TiltOff : MonoBehaviour 
{
	private Texture texture;
	private Texture BacTexure;

    public Btn_TiltOff()
    {
    }

	public virtual void Awake()
	{
		// The editor-assigned texture must be captured before the swap below, or it could not be
		// restored later.
		BacTexure = renderer.material.mainTexture;
		texture = (Texture)Resources.Load("GUI/mainTitle/GUI_options_btn_merge_deactive", typeof(Texture));

		if(Global.controlMethod != 1)
			renderer.material.mainTexture = texture; 
	}

	/// <summary>
	/// Re-syncs the texture with Global.controlMethod, for when the method changed elsewhere.
	/// </summary>
	public virtual void Reset()
	{
		if(Global.controlMethod != 1)
			renderer.material.mainTexture = texture; 
		else
			renderer.material.mainTexture = BacTexure; 
	}

	public virtual void BtnAction()
	{
		transform.parent.audio.Play();
		renderer.material.mainTexture = BacTexure; 
 
		Btn_TiltOn scriptOn = (Btn_TiltOn)UnityEngine.Object.FindObjectOfType(typeof(Btn_TiltOn));
		scriptOn.BtnDown();
		
		Btn_TiltMid scriptMid = (Btn_TiltMid)UnityEngine.Object.FindObjectOfType(typeof(Btn_TiltMid));
		scriptMid.BtnDown();
		
		Global.controlMethod = 1;
	}	
	
	public virtual void BtnDown()
	{
		renderer.material.mainTexture = texture; 
	}
 
    public virtual void Main()
    {
    }
}
