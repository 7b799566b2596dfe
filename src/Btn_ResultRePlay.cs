/*
 * Starts RunRun's Reset coroutine, then destroys this button's root object, taking the whole
 * result prefab with it.
 */
using UnityEngine;

public class Btn_ResultRePlay : MonoBehaviour
{
		//ボタンアクション
		public virtual void BtnAction ()
		{
				RunRun script = (RunRun)FindObjectOfType (typeof(RunRun));
				//残像スプライトを初期化する
				script.StartCoroutine (script.Reset ());
				//リザルトプレハブを削除
				Destroy (transform.root.gameObject);
		}
		
		public virtual void Main ()
		{
		}


}
