/*
 * Destroys the root object of this button's hierarchy, along with all of its children.
 */
using UnityEngine;

public class Btn_RootClose : MonoBehaviour
{
		//ボタンアクション
		public virtual void BtnAction ()
		{
				Destroy (transform.root.gameObject);
		}
		
		public virtual void Main ()
		{
		}
}
