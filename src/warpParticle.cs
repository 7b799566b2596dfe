/*
 * Spawns particleOBJ[no] at the pose of particlePoint[no], parented to that point's parent. It
 * also plays the attached audio clip when asked.
 */
using UnityEngine;

/*
 *	ワープ専用
 */
public class warpParticle : MonoBehaviour
{
	public Transform[] particleOBJ;
	public Transform[] particlePoint;
	
	//特定のオブジェクトの位置に特定のパーティクルを出現させる・・・特定のオブジェクトの親の子にする
	public virtual void popParticle (int no)
	{
		if (no < particleOBJ.Length) {
			Transform obj = ((Transform)Instantiate (particleOBJ [no], particlePoint [no].transform.position, particlePoint [no].transform.rotation));
			obj.parent = particlePoint [no].parent;
		}
	}

	public virtual void SoundIn ()
	{
		audio.PlayOneShot (audio.clip);
	}
}
