/*
 * On start, activates its own hierarchy and collects the blockers tagged randomBlocker.
 * blockRealloc hides every blocker, then turns on the first lots entries in array order rather
 * than random ones. For each block it turns on, it places a minimap marker and hands that marker
 * to the block. It then reports the number of blocks it activated to RunRun.
 */
using UnityEngine;

public class tutorial07 : MonoBehaviour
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
		// Indexes blockObj directly, so it needs at least lots tagged blockers.
		for (j=0; j<lots; j++) {
			i = j;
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
		runrun._SetStarNum (stars);
	}
}
