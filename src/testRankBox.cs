using UnityEngine;

public class testRankBox : MonoBehaviour
{
	/// <summary>
	/// The prefab must carry a rankBox component; Start shows it with a fixed rank of 2.
	/// </summary>
	public Transform rankBox;
	private rankBox rc;
	
	// Use this for initialization
	public virtual void Start ()
	{
		//ランキングボックスリンク
		rc = ((rankBox)((Transform)Instantiate (this.rankBox)).GetComponent ("rankBox"));
		//ランキングをセット
		rc.setRankNo (2);
		//コルーチン始動
		rc.StartCoroutine (rc.setupDisplay ());
		
	}

	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
}
