using UnityEngine;

public class testNextBox : MonoBehaviour
{
	public Transform nextBox;
	private nextBox rc;
	
	// Use this for initialization
	public virtual void Start ()
	{
		rc = ((nextBox)((Transform)Instantiate (this.nextBox)).GetComponent ("nextBox"));
		rc.setOldRank (3);
		// Runs the coroutine on the spawned box so it lives with that object.
		rc.StartCoroutine (rc.nextBoxDisplay ());
	}

	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
}
