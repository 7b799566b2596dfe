/*
 * On start, activates its own hierarchy and collects the blockers tagged randomBlocker.
 * blockRealloc hides them all, then randomly reactivates up to lots of them. For each block it
 * turns on, it places a minimap marker and hands that marker to the block. It then reports the
 * count of activated blocks to RunRun.
 */
using UnityEngine;

public class stageMarathon02 : MonoBehaviour
{
	private int blockLots = 20;
	private GameObject[] blockObj;
	public GameObject originPoint;
	public Transform minimapMarker;
	public GameObject minimapAnchor;
	
	
	// Use this for initialization
	public virtual void Start ()
	{
		//非アクティブ状態からスタートしてくるので
		gameObject.SetActiveRecursively (true);
		
		blockObj = GameObject.FindGameObjectsWithTag ("randomBlocker");

		blockRealloc (blockLots);
	}

	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}

	public virtual void blockRealloc (int lots)
	{
		int stars = 0;
		Transform m;
		int i;
		linkToMinimap l;
		Vector3 diff;
		
		foreach (GameObject backGO in blockObj) {
			backGO.SetActiveRecursively (false);
		}
		
		m = null;
		l = null;
		diff = new Vector3 ();
		
		int j;
		for (j=0; j<lots; j++) {
			i = Random.Range (0, blockObj.Length);
			// A repeat pick of an already activated block is skipped, so stars can be below lots.
			if (!blockObj [i].active) {
				blockObj [i].SetActiveRecursively (true);
				m = ((Transform)Instantiate (minimapMarker));
				m.transform.parent = minimapAnchor.transform;
				diff = originPoint.transform.position - blockObj [i].transform.position;
				//x方向は手前、z方向は横がそれぞれ-175と315に写る
				m.transform.localPosition = new Vector3 (diff.z * -0.0035f, diff.x * 0.0035f, 0);
				l = (linkToMinimap)blockObj [i].GetComponent ("linkToMinimap");
				l.setMarker (m);
				stars = stars + 1;
			}
		}
		
		RunRun runrun = (RunRun)FindObjectOfType (typeof(RunRun));
		// stars counts only blocks actually turned on in this pass.
		runrun._SetStarNum (stars);
	}
}
