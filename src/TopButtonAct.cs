/*
 * Sets the up and down menu buttons from the selected land. Land 0 shows only Stage below. Land 1
 * shows Tutorial above and Marathon below. Land 2 shows only Stage above.
 */
using UnityEngine;

public class TOPButtonAct : MonoBehaviour {
	public GameObject	UpButton;
	public GameObject	DownButton;

	// Use this for initialization
	void Start () {
		ShowButton();
	}

	public virtual void ShowButton () {
		int sLand = Global.seletLandNum;

		// Any other land value leaves both buttons as they were placed in the scene.
		if(sLand == 0)
		{
			UpButton.SetActiveRecursively(false);
			DownButton.SetActiveRecursively(true);
			((TextMesh)DownButton.transform.Find("bottomButton/name").GetComponent(typeof(TextMesh))).text = "Stage";
		}else if(sLand == 1)
		{
			UpButton.SetActiveRecursively(true);
			DownButton.SetActiveRecursively(true);
			((TextMesh)UpButton.transform.Find("topButton/name").GetComponent(typeof(TextMesh))).text = "Tutorial";
			((TextMesh)DownButton.transform.Find("bottomButton/name").GetComponent(typeof(TextMesh))).text = "Marathon";
		}else if(sLand == 2)
		{
			UpButton.SetActiveRecursively(true);
			DownButton.SetActiveRecursively(false);
			((TextMesh)UpButton.transform.Find("topButton/name").GetComponent(typeof(TextMesh))).text = "Stage";
		}
	}
}
