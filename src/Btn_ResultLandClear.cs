/*
 * Loads the scene named resultPlace at once, with no wait.
 */
using UnityEngine;

public class Btn_ResultLandClear : MonoBehaviour
{
		//ボタンアクション
		public virtual void BtnAction ()
		{
				Application.LoadLevel ("resultPlace");
		}
		
		public virtual void Main ()
		{
		}
}
