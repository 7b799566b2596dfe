/*
 * Works as a pair with Btn_SensNormal: the chosen button shows its own texture, the other shows
 * the deactive texture, and Global.SensValue holds 1 for this one.
 */
using UnityEngine;

[System.Serializable]
public class Btn_SensFast : MonoBehaviour
{
		private Texture texture;
		private Texture BacTexure;


		// Use this for initialization
		public virtual void Start ()
		{
				// The original texture is saved before any swap so that BtnAction can restore it.
				BacTexure = renderer.material.mainTexture;
				texture = (Texture)Resources.Load ("GUI/mainTitle/GUI_options_btn_merge_deactive", typeof(Texture));
				if (Global.SensValue == 0) {
						renderer.material.mainTexture = texture;
				}
		}
		
		public virtual void BtnAction ()
		{
				transform.parent.audio.Play ();
				renderer.material.mainTexture = BacTexure;
				// Turns the other button to its deactive texture before recording this choice.
				Btn_SensNormal script = (Btn_SensNormal)FindObjectOfType (typeof(Btn_SensNormal));
				script.BtnDown ();
				Global.SensValue = 1;

		}

		public virtual void BtnDown ()
		{
				renderer.material.mainTexture = texture;

		}

		public virtual void Main ()
		{
		}
}
