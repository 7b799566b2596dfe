using UnityEngine;

public class FollowTransform : MonoBehaviour
{
	public Transform targetTransform;
	public bool faceForward;
	private Transform thisTransform;
	
	// Use this for initialization
	public virtual void Start ()
	{
		thisTransform = transform;
	}

	
	// Update is called once per frame
	public virtual void Update ()
	{
		// update position
		thisTransform.position = targetTransform.position;
		
		// Position is copied every frame; rotation follows only through forward, and only when
		// faceForward is set.
		if (faceForward) {
			thisTransform.forward = targetTransform.forward;
		}
	}
}
