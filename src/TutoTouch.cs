/*
 * Turns mouse or touch events into tutorial button presses, but only while TutorialRun reports the
 * comment, tutorialEnd or play state. A press casts a ray from the GUI camera and keeps the tagged
 * collider it hits. Dragging off that collider cancels the press, and releasing while still on it
 * runs the button's Execution. pressOnButton keeps this state between OnGUI events.
 */
using UnityEngine;

public class TutoTouch : MonoBehaviour {
	TutorialRun RunScript;
	Collider	BtnObj;
	Camera		GUICam;

	Vector2		touchPosition;
	int dragID;
	bool dragOn;
	int sceneCnt;

	bool pressOnButton;

	public TutoTouch() {
		dragID = -1;
	}

	public virtual void Start () {
		RunScript = (TutorialRun)FindObjectOfType(typeof(TutorialRun));
		GUICam = GameObject.Find("GUICamera").camera;
	}

	public virtual void OnGUI () {
		Event currentEvent = Event.current;

		if(RunScript._CompareCurrentPlay(TutorialLevel.comment) == true || RunScript._CompareCurrentPlay(TutorialLevel.tutorialEnd) == true ||  RunScript._CompareCurrentPlay(TutorialLevel.play) == true)
		{	
			if(currentEvent.type == EventType.MouseDown)
			{
				// A press is tracked only if it starts on a tagged button; otherwise TouchEvent
				// returns false and the later drag and release do nothing.
				if(pressOnButton == false)
					pressOnButton = TouchEvent();
			}else if(currentEvent.type == EventType.MouseDrag)
			{
				if(pressOnButton == true)
					pressOnButton = DragEvent();
			}else if(currentEvent.type == EventType.MouseUp)
			{
				if(pressOnButton == true)
				{
					BtnExecution();
					pressOnButton = false;	
				}
			}
		}	
	}

	public virtual bool TouchEvent () {
		Ray BtnRay = GUICam.ScreenPointToRay(Input.mousePosition);
		RaycastHit BtnHit = new RaycastHit();

		// Rays reach 1000 units. The tag decides which over-script, if any, shows the pressed
		// image.
		if(Physics.Raycast(BtnRay, out BtnHit, 1000.0f))
		{
			string strTag = BtnHit.collider.tag;

			if(strTag == "BtnOver")
			{
				BtnObj = BtnHit.collider;
				ButtonOver buttonScript = (ButtonOver)BtnObj.GetComponent("ButtonOver");
				buttonScript.OverImg();	
				return true;
			}else if(strTag == "BtnOverNS")
			{
				BtnObj = BtnHit.collider;
				ButtonOver1 buttonScript = (ButtonOver1)BtnObj.GetComponent("ButtonOver1");
                buttonScript.OverImg();
				return true;
			}else if(strTag == "BtnNoOver")
			{
				BtnObj = BtnHit.collider;
				return true;
			}
		}

		return false;
	}

	public virtual bool DragEvent() {
		Ray BtnRay = GUICam.ScreenPointToRay(Input.mousePosition);
		RaycastHit BtnHit = new RaycastHit();

		// The press stays alive only on the same collider. When the pointer leaves, only BtnOver
		// buttons go back to the normal image; BtnOverNS keeps the pressed one.
		if(Physics.Raycast(BtnRay, out BtnHit, 1000.0f) && BtnHit.collider == BtnObj)
			return true;
		else
		{
			if(BtnObj.tag == "BtnOver")
			{
				ButtonOver buttonScript = (ButtonOver)BtnObj.GetComponent("ButtonOver");
				buttonScript.BasicImg();
			}
			return false;
		}
	}

	public virtual void BtnExecution () {
		// BtnObj is the collider kept by TouchEvent; this is reached only on release after a press
		// that is still active.
		string strTag = BtnObj.tag;

		// Over-buttons get their normal image back before their action runs; BtnNoOver has no
		// image to reset.
		if(strTag == "BtnOver")
		{
			ButtonOver buttonScript = (ButtonOver)BtnObj.GetComponent("ButtonOver");
			buttonScript.BasicImg();
			buttonScript.Execution();
		}else if(strTag == "BtnOverNS")
		{
			ButtonOver1 buttonScript = (ButtonOver1)BtnObj.GetComponent("ButtonOver1");
			buttonScript.BasicImg();
			buttonScript.Execution();
		}else if(strTag == "BtnNoOver")
		{
			ButtonNoOver buttonScript = (ButtonNoOver)BtnObj.GetComponent("ButtonNoOver");
			buttonScript.Execution();
		}
	}
}
