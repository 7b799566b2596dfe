/*
 * Turns device tilt into a yaw rotation of Target in the tutorial. Each frame, while the camera is
 * not moving and sensor control is on, the acceleration is turned into an angle in degrees. That
 * angle is multiplied by a sign and a sensitivity factor, and Target is eased toward the result.
 */
using UnityEngine;

public class TutoAcceleation : MonoBehaviour {
	public GameObject Target;
	Vector3	dir;
	float rad, deg;

	void Start () 
	{
		// Volume is inverted, so a stored 0.25 gives a listener volume of 0.75.
		AudioListener.volume = 1.0f - Global.volumeValue;
	}

	void Update () {
		if(!Global.isCamMove && Global.sensorController == true)
		{
			int sign = 0;
			int value = 0;

			dir = Input.acceleration;

			if(Global.controlMethod != 2)
			{
				// Finds the x/y tilt angle one quadrant at a time: x=-1, y=-1 gives atan(1) = 45
				// degrees, and x=1, y=-1 gives 180-45 = 135.
				if(dir.x ==0 && dir.y ==0)						deg = 0;
				else if(dir.x ==0 && dir.y >0)					deg = 270;
				else if(dir.x ==0 && dir.y <0)					deg = 90;
				else if(dir.y ==0 && dir.x >0)					deg = 180;
				else if(dir.y ==0 && dir.x <0)					deg = 0;
				else if(dir.x <0 && dir.y <0)
				{
					rad = Mathf.Atan(Mathf.Abs(dir.y / dir.x));
					deg = rad * Mathf.Rad2Deg;
				}else if(dir.x >0 && dir.y <0)
				{
					rad = Mathf.Atan(Mathf.Abs(dir.y / dir.x));
					deg = 180 - rad * Mathf.Rad2Deg;
				}else if(dir.x >0 && dir.y >0)
				{
					rad = Mathf.Atan(Mathf.Abs(dir.y / dir.x));
					deg = 180 + rad * Mathf.Rad2Deg;
				}else if(dir.x <0 && dir.y >0)
				{
					rad = Mathf.Atan(Mathf.Abs(dir.y / dir.x));
					deg = 360 - rad * Mathf.Rad2Deg;
				}

				// Control method 1 mirrors the turn, and sensitivity 1 doubles it.
				if(Global.controlMethod == 1)
					sign = -1;
				else
					sign = 1;

				if(Global.SensValue == 1)
					value = 2;
				else
					value = 1;
			}else
			{ 
				// Control method 2 uses the x/z plane instead: x=1, z=-1 gives 45 degrees, and
				// x=-1, z=-1 gives 360-45 = 315.
				if(dir.x ==0 && dir.z ==0)						deg = 0;
				else if(dir.x ==0 && dir.z <0)					deg = 0;
				else if(dir.x >0 && dir.z ==0)					deg = 90;
				else if(dir.x <0 && dir.z ==0)					deg = 270;
				else if(dir.x ==0 && dir.z >0)					deg = 180;
				else if(dir.x >0 && dir.z <0)
				{
					rad = Mathf.Atan(Mathf.Abs(dir.x / dir.z));
					deg = rad * Mathf.Rad2Deg;
				}else if(dir.x <0 && dir.z <0)
				{
					rad = Mathf.Atan(Mathf.Abs(dir.x / dir.z));
					deg = 360 - rad * Mathf.Rad2Deg;
				}else if(dir.x >0 && dir.z >0)
				{
					rad = Mathf.Atan(Mathf.Abs(dir.x / dir.z));
					deg = 180 - rad * Mathf.Rad2Deg;
				}else if(dir.x <0 && dir.z >0)
				{
					rad = Mathf.Atan(Mathf.Abs(dir.x / dir.z));
					deg = 180 + rad * Mathf.Rad2Deg;
				}

				float tmp = Mathf.Abs(dir.y);

				// When the y component is less than 0.5 in size, 35 degrees are added before
				// scaling.
				if(tmp >= 0.5f)
					deg += 0;
				else
					deg += 35;
						


				if(Global.SensValue == 1)
					value = 4;
				else
					value = 3;
				
				sign = 1;
			}


			Quaternion look = Quaternion.identity;
			// The final yaw is -deg*sign*value, so deg 45, sign 1 and value 2 give -90.
			look.eulerAngles = new Vector3(0, -deg * sign * value, 0);

			// Each frame moves 20% of the remaining way, so how fast the turn finishes depends on
			// frame rate.
			Target.transform.rotation = Quaternion.Lerp(Target.transform.rotation, look, 0.2f);	
		}	
	}
}
