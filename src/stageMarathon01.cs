/*
 * On start, activates its own hierarchy, collects the active objects tagged randomBlocker, hides
 * them all, then reactivates lots random picks.
 */
using UnityEngine;

public class stageMarathon01 : MonoBehaviour
{
	private int blockLots;
	private GameObject[] blockObj;
	
	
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
		int i;

		
		foreach (GameObject go in blockObj) {
			go.active = false;
		}
		for (i=0; i<lots; i++) {
			// Picks can repeat, so fewer than lots blocks may end up active.
			blockObj [Random.Range (0, blockObj.Length)].active = true;
		}
	}
}
