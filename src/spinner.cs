/*
 * Spins the object about its local z axis, easing toward maxSpeed only while every enter has been
 * matched by an exit.
 */
using UnityEngine;

public class spinner : MonoBehaviour
{
	public int maxSpeed = 50;
	private float curSpeed;
	private int spinnerIOCount;
	
	public virtual void spinnerExit ()
	{
		spinnerIOCount = spinnerIOCount - 1;
		// Clamps extra exits at zero, so the next enter still stops the spin.
		if (spinnerIOCount < 0) {
			spinnerIOCount = 0;
		}
	}

	public virtual void spinnerEnter ()
	{
		curSpeed = 0;
		spinnerIOCount = spinnerIOCount + 1;
	}


	// Update is called once per frame
	public virtual void Update ()
	{
		if (curSpeed < maxSpeed && spinnerIOCount == 0) {
			curSpeed = Mathf.Lerp (curSpeed, maxSpeed, 0.1f);
		}
		transform.Rotate (Vector3.forward * Time.deltaTime * curSpeed);
	}
}
