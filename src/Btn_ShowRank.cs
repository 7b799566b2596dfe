/*
 * Coroutine that plays the wrapStar sound and spawns a star particle, then calls RankResul on the
 * scene's ResultAct.
 */
using UnityEngine;
using System.Collections;

public class Btn_ShowRank : MonoBehaviour
{	
		private AudioClip clickSound;
		
		//ボタンアクション
		public virtual IEnumerator BtnAction ()
		{
				//オーディオを再生する
				clickSound = (AudioClip)Resources.Load ("Sounds/Effect/wrapStar", typeof(AudioClip));
				audio.PlayOneShot (clickSound);
				Object effObj = Resources.Load ("particles/particleCollectStarGUI");
				Instantiate (effObj, transform.position + new Vector3 (0, 0, -0.1f), transform.rotation);
				
				// Yielding null pushes the RankResul call to the next frame.
				yield return null;
				ResultAct resultScr = (ResultAct)FindObjectOfType (typeof(ResultAct));
				resultScr.RankResul ();
		}
	
		public virtual void Main ()
		{
		}
}
