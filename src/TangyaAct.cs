/*
 * Runs a warp effect on a runner made of named child parts. HiddenMB spawns a warp particle and
 * hides every part, ShowMB spawns the particle again and shows the body parts, and ShowWarpCam
 * spawns a separate camera prefab. The prefabs and child references are set in Start, so these
 * methods depend on Start having run first.
 */
using UnityEngine;

public class TangyaAct : MonoBehaviour {
	Transform	TangyaObj;
	Transform	RunnerLegObj;
	Transform	RunnerHeadObj;
	Transform	RunnerBodyObj;
	Transform	RunnerDustObj;
	Transform	WarpParticle;
	Transform	WarpCam;
	// Use this for initialization
	void Start () {
		TangyaObj = transform.Find("tangya");
		RunnerLegObj = transform.Find("runnerLeg");
		RunnerHeadObj = transform.Find("runnerHead");
		RunnerBodyObj = transform.Find("runnerBody");
		RunnerDustObj = transform.Find("particleDust");
		WarpParticle = (Transform)Resources.Load("particles/particleWarp", typeof(Transform));
		WarpCam = (Transform)Resources.Load("prefabs/warpAnimCam", typeof(Transform));
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public virtual void HiddenMB () {
		Instantiate(WarpParticle,transform.position, transform.rotation);

		TangyaObj.gameObject.active = false;
		RunnerLegObj.gameObject.active = false;
		RunnerHeadObj.gameObject.active = false;
		RunnerBodyObj.gameObject.active = false;
		RunnerDustObj.gameObject.active = false;
		// Setting this flag stops tilt steering in TutoAcceleation, which steers only while the
		// flag is false.
		Global.isCamMove = true;

	}

	/// <summary>
	/// Turns back on four parts but leaves the dust particle hidden and does not reset
	/// Global.isCamMove.
	/// </summary>
	public virtual void ShowMB () {
		Instantiate(WarpParticle,transform.position, transform.rotation);

		TangyaObj.gameObject.active = true;
		RunnerLegObj.gameObject.active = true;
		RunnerHeadObj.gameObject.active = true;
		RunnerBodyObj.gameObject.active = true;
	}

	public virtual void ShowWarpCam () {
		Instantiate(WarpCam);
	}
}
