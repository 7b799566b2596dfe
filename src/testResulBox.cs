using UnityEngine;

public class testResulBox : MonoBehaviour
{
	public Transform resultBox;
	private resultBox rc;
	
	// Use this for initialization
	public virtual void Start ()
	{
		rc = ((resultBox)((Transform)Instantiate (this.resultBox)).GetComponent ("resultBox"));
		// Fixed sample values, so the result box can be checked without a finished race.
		rc.setGoalTime (39.79f);
		rc.setRankReward (220);
		rc.setCoin (65);
		rc.setBump (5);
		rc.setRank (1);
	}

	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
}
