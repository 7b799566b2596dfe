/*
 * On touch, spawns an explosion one unit above this object and moves the object 100 units down its
 * own up axis.
 */
using UnityEngine;

public class TouchMe : MonoBehaviour {
	public Transform	exploParticle;

	public virtual void TouchEvent () {
		Transform boomObj = (Transform)Instantiate(exploParticle, transform.position + new Vector3(0, 1, 0), transform.rotation);
		transform.Translate(0, -100, 0);
	}
}
