/*
 * Copies the Main Camera's pose on Awake, then each frame eases toward the warpCamPosition object.
 * After two seconds it plays camWarpMove. EndAni destroys the parent object.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class WarpCamAniDestroy : MonoBehaviour
{
	private GameObject TargetCamObj;

	public virtual void Awake()
	{
		TargetCamObj = GameObject.Find("warpCamPosition");
		GameObject CamObj = GameObject.Find("Main Camera");

		transform.position = CamObj.transform.position;
		transform.rotation = CamObj.transform.rotation;

		StartCoroutine(AniPlay());
	}

	public virtual void Update()
	{
		MoveCam();
	}

	public virtual void MoveCam()
	{
		// The factor 2*deltaTime covers about 3% of the remaining gap per frame at 60 fps.
		transform.position = Vector3.Lerp(transform.position, TargetCamObj.transform.position, Time.deltaTime * 2);
		transform.rotation = Quaternion.Lerp(transform.rotation, TargetCamObj.transform.rotation, Time.deltaTime * 2);
	}

	public virtual void EndAni()
	{
		Destroy(transform.parent.gameObject);
	}

	public virtual IEnumerator AniPlay()
	{
		yield return new WaitForSeconds(2);

		animation.Play("camWarpMove");
	}

}
