/*
 * Ties the slider knob's local x to Global.volumeValue as x = value * 0.27 - 0.13, so 0 sits at
 * -0.13 and 1 sits at 0.14.
 */
using UnityEngine;

public class Btn_Slider : MonoBehaviour
{

		// Use this for initialization
		public virtual void Start ()
		{
	
				float posValue = (Global.volumeValue * 0.27f) - 0.13f;
				transform.localPosition = new Vector3 (posValue, transform.localPosition.y, transform.localPosition.z);
		}
	
		public virtual void BtnAction ()
		{
				float value = (Mathf.Abs (0.13f + (transform.localPosition.x))) / 0.27f;
				if (value > 0.99f) {
						value = 1;	
				}
				Global.volumeValue = value;
				// The stored value is inverted, so a value of 1 silences the listener.
				AudioListener.volume = 1 - Global.volumeValue;
		
		}

		public virtual void Main ()
		{
		}
}
