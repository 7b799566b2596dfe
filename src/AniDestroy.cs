/*
 * Destroys its own game object whenever EndAni is called.
 */
using UnityEngine;

[System.Serializable]
public class AniDestroy : MonoBehaviour {

	public AniDestroy () {}
	public virtual  void EndAni () {
		Object.Destroy( this.gameObject);
	}
}
