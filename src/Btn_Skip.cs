/*
 * Calls VideoFromCount on the scene's RunRun when pressed.
 */
using UnityEngine;

public class Btn_Skip : MonoBehaviour
{
		//ボタンアクション
		public virtual void BtnAction ()
		{
				RunRun script = (RunRun)FindObjectOfType (typeof(RunRun));
				script.VideoFromCount ();
		}
		
		public virtual void Main ()
		{
		}
}
