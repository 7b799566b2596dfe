/*
 * Steers the runner by device tilt and trails the camera behind it. Awake spawns one of two
 * prefabs picked by Global.charNumber, names it MB00, and SettingLoad then finds its Campoint
 * child and RunRun. Update calls RunScript.AccelUpdate every frame. Only while Global.isCamMove is
 * false does it turn Input.acceleration into a heading, add the degCorrection set through
 * setDCorrection, and ease the runner's yaw toward it. CameraDistance then picks the follow
 * distance and the Campoint offset, and the camera is placed behind Campoint and blended with last
 * frame's pose.
 */
using UnityEngine;
[System.Serializable]
public class AcceleationData : MonoBehaviour {
	private  GameObject Target;
	private  GameObject CamPoint;
	private  GameObject[] CharPrefabs;
	private  RunRun RunScript;
	
	public float minDistance;
	private  float distance;
	private  Vector3 dir;
	private  float rad;
	private  float deg;
	private  float camP_lerp;
	private  float camM_lerp;
	/// <summary>
	/// Yaw offset in degrees that is added to the tilt heading in Update.
	/// </summary>
	private  float degCorrection;
	private  Vector3 oldPosition;
	private  Quaternion oldRotation;
	
	public AcceleationData () {}
	public virtual  void setDCorrection ( float d ) {
		degCorrection = d;
	}
	/// <summary>
	/// Matches the pose that AccCorrect.correct(0) produces, yaw 270 and pitch 65, so the smoothing
	/// starts from the reset pose.
	/// </summary>
	public virtual  void resetOldRotation () {
		oldRotation = Quaternion.AngleAxis( -90, Vector3.up);
		oldRotation = Quaternion.Euler( 65, oldRotation.eulerAngles.y, oldRotation.eulerAngles.z);
	}
	public virtual  void Awake () {
		Global.isCamMove = true;
		oldPosition = transform.position;
		oldRotation = transform.rotation;
		CharPrefabs = new  GameObject[ 2];
		CharPrefabs[ 0] = (GameObject) Resources.Load("prefabs/MB02", typeof(GameObject));
		CharPrefabs[ 1] = (GameObject) Resources.Load("prefabs/MB03", typeof(GameObject));
		// Global.charNumber must be 0 or 1 to index CharPrefabs.
		GameObject instance = (GameObject) UnityEngine.Object.Instantiate(CharPrefabs[Global.charNumber], new Vector3(0, 100, 0), Quaternion.identity);
		instance.name = "MB00";
		// This must run after the instantiation, because it finds the runner by the name just
		// assigned.
		SettingLoad();
	}
	public virtual  void Update () {
		RunScript.AccelUpdate();
		int a = 0;
		int b = 0;
		if(!Global.isCamMove) {
			if(Global.sensorController == true) {
				dir = Input.acceleration;
				if(Global.controlMethod != 2) {
					// Maps tilt x and y to an angle. x=-1, y=-1 gives 45 and x=1, y=-1 gives 135.
					// Zero axes are handled apart so the division never has a zero denominator.
					if(dir.x == 0 && dir.y == 0) deg = 0;
					else if(dir.x == 0 && dir.y > 0) deg = 270;
					else if(dir.x == 0 && dir.y < 0) deg = 90;
					else if(dir.y == 0 && dir.x > 0) deg = 180;
					else if(dir.y == 0 && dir.x < 0) deg = 0;
					else if(dir.x < 0 && dir.y < 0){rad = Mathf.Atan(Mathf.Abs(dir.y/dir.x)); deg = rad * Mathf.Rad2Deg;}
					else if(dir.x > 0 && dir.y < 0){rad = Mathf.Atan(Mathf.Abs(dir.y/dir.x)); deg = 180-rad * Mathf.Rad2Deg;}
					else if(dir.x > 0 && dir.y > 0){rad = Mathf.Atan(Mathf.Abs(dir.y/dir.x)); deg = 180+rad * Mathf.Rad2Deg;}
					else if(dir.x < 0 && dir.y > 0){rad = Mathf.Atan(Mathf.Abs(dir.y/dir.x)); deg = 360-rad * Mathf.Rad2Deg;}
					
					// a = -1 reverses the steering for control method 1. b doubles the turn when
					// SensValue is 1.
					if(Global.controlMethod == 1) a = -1;
					else a = 1;
					
					// 감도 조절
					if(Global.SensValue == 1) b = 2;
					else b = 1;
				} else {
					// Uses x against z instead, so x=1, z=-1 gives 45.
					if(dir.x == 0 && dir.z < 0) deg = 0;
					else if(dir.x > 0 && dir.z == 0) deg = 90;
					else if(dir.x < 0 && dir.z == 0) deg = 270;
					else if(dir.x == 0 && dir.z > 0) deg = 180;
					else if(dir.x > 0 && dir.z < 0){rad = Mathf.Atan(Mathf.Abs(dir.x/dir.z)); deg = rad * Mathf.Rad2Deg;}
					else if(dir.x < 0 && dir.z < 0){rad = Mathf.Atan(Mathf.Abs(dir.x/dir.z)); deg = 360-rad * Mathf.Rad2Deg;}
					else if(dir.x > 0 && dir.z > 0){rad = Mathf.Atan(Mathf.Abs(dir.x/dir.z)); deg = 180-rad * Mathf.Rad2Deg;}
					else if(dir.x < 0 && dir.z > 0){rad = Mathf.Atan(Mathf.Abs(dir.x/dir.z)); deg = 180+rad * Mathf.Rad2Deg;}
					
					float z = Mathf.Abs(dir.y);
					// Adds 35 degrees when |y| is under 0.5.
					if(z < 0.5f) deg += 35;
					
					// 감도 조절
					if(Global.SensValue == 1) b = 4;
					else b = 3;
					a = 1;
				}
				if(Global.turnBoard == true) deg += 180;
				Quaternion rotationQUAT = Quaternion.identity;
				// Example: deg 45 with a=1, b=1 and degCorrection 270 gives yaw 225.
				rotationQUAT.eulerAngles = new Vector3(0, (-deg*a*b)+degCorrection, 0);
				Target.transform.rotation = Quaternion.Lerp(Target.transform.rotation, rotationQUAT, 0.2f);
			}
			CameraDistance();
			transform.position = CamPoint.transform.position;
			// Translate moves in the camera's local space, so "back by distance" follows the
			// camera's current facing.
			transform.Translate(0, 0, -distance);
			transform.position = Vector3.Lerp(oldPosition, transform.position, 0.1f);
			transform.rotation = Quaternion.Lerp(oldRotation, transform.rotation, 0.1f);
			// Saved so that the next frame blends from this pose.
			oldPosition = transform.position; oldRotation = transform.rotation;
		}
	}
	public virtual  void CameraDistance () {
		float cameraMoveSpeed = 0.01f;
		float distance, d;
		distance = default(float);
		d = default(float);
		// isBubbleStopIOCount takes precedence over the speed state. An io value outside 0 to 3
		// leaves both targets at 0.
		if(Global.isBubbleStopIOCount != 0) {
			distance = 25;
			d = 7;
		} else {
			int io = RunScript._GetPlayerIsSlow();
			if(io == 0)  {distance = 30; d = 9;} // 보통
			else if(io == 1) {distance = 15; d = 3;} // 스로우
			else if(io == 2) {distance = 33; d = 10.5f;} // 슈퍼터보
			else if(io == 3) {distance = 36; d = 12;} // 슈퍼스로우
		}
		// thangyaSpeed 0 overrides everything above with a close camera and slower easing.
		if(Global.thangyaSpeed == 0) {
			cameraMoveSpeed = 0.05f;
			distance = 8;
			d = 0;
		} else cameraMoveSpeed = 0.1f;
		// Smoothing happens in two stages: camM_lerp moves 10% toward the target, then the field
		// this.distance moves by cameraMoveSpeed toward camM_lerp. The local distance shadows the
		// field.
		camM_lerp = Mathf.Lerp(camM_lerp, distance, 0.1f);
		camP_lerp = Mathf.Lerp(camP_lerp, d, 0.1f);
		this.distance = Mathf.Lerp(this.distance, camM_lerp, cameraMoveSpeed);
		if(this.distance < minDistance) this.distance = minDistance;
		float newZ = Mathf.Lerp(CamPoint.transform.localPosition.z, camP_lerp, cameraMoveSpeed);
		Vector3 camPointPos = CamPoint.transform.localPosition;
		camPointPos.z = newZ;
		CamPoint.transform.localPosition = camPointPos;
	}
	public virtual  void SettingLoad () {
		Target = GameObject.Find("MB00");
		CamPoint = Target.transform.Find("Campoint").gameObject;	
		RunScript = (RunRun) Target.GetComponent(typeof(RunRun));
		distance = 25;
		// volumeValue 0 means full volume.
		AudioListener.volume = 1 - Global.volumeValue;
	}
}
