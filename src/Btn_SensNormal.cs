/*
 * Mirrors Btn_SensFast: pressing this button restores its own texture, greys out the fast button,
 * and sets Global.SensValue to 0.
 */
using UnityEngine;

[System.Serializable]
public class Btn_SensNormal : MonoBehaviour
{
	private Texture texture;
	private Texture BacTexure;

	// Use this for initialization
	public virtual void Start ()
	{	
		// The original texture is kept before any swap so that BtnAction can put it back.
		BacTexure = renderer.material.mainTexture;
		
		texture = (Texture)Resources.Load ("GUI/mainTitle/GUI_options_btn_merge_deactive", typeof(Texture));
		
		// SensValue 1 means the fast button is chosen, so this one starts with the deactive
		// texture.
		if (Global.SensValue == 1) {
			renderer.material.mainTexture = texture;
		}
	}
	
	public virtual void BtnAction ()
	{
		transform.parent.audio.Play ();
		renderer.material.mainTexture = BacTexure;
		Btn_SensFast script = (Btn_SensFast)FindObjectOfType (typeof(Btn_SensFast));
		script.BtnDown ();
		Global.SensValue = 0;
	}

	public virtual void BtnDown ()
	{
		renderer.material.mainTexture = texture;

	}

	public virtual void Main ()
	{
	}
}
