/*
 * Turns mouse events from OnGUI into button presses. On a press it raycasts from EventCamera to
 * find a collider tagged as a button. While the mouse drags it checks that the pointer is still
 * over that collider, and on release it runs the button's action only if it still is. BtnObj and
 * pressOnButton carry the state from one event to the next.
 */
using System;
using UnityEngine;

[Serializable]
public class MouseBtnAction : MonoBehaviour
{
  public Camera EventCamera = null;

  private Collider BtnObj = null;

  private bool pressOnButton = false;

  public virtual void Start()
  {
  }

  public virtual void OnGUI()
  {
    // Keyboard, repaint and other events are ignored.
    Event current = Event.current;
    if (!current.isMouse) {
      return;
    }
    if (current.type == EventType.MouseDown) {
      // pressOnButton is true while a tracked press is still on its button.
      this.pressOnButton = this.TouchEvent();
    } else if (current.type != EventType.MouseDrag) {
      if (current.type == EventType.MouseUp) {
        if (this.pressOnButton) {
          this.BtnExecution();
        }
        this.pressOnButton = false;
      }
    } else if (this.pressOnButton) {
      // Leaving the button cancels the press for good: DragEvent only runs while pressOnButton is
      // true, so moving back onto the button does not re-arm it.
      this.pressOnButton = this.DragEvent();
    }
  }

  public virtual bool TouchEvent()
  {
    // The ray reaches up to 1000 units. A miss, or a hit on a collider with any other tag, returns
    // false.
    Ray ray = this.EventCamera.ScreenPointToRay(Input.mousePosition);
    RaycastHit raycastHit=new RaycastHit();
    if (Physics.Raycast(ray, out raycastHit, 1000.0f)) {
      // BtnOver buttons switch to their pressed image; BtnNoOver buttons have no image change.
      if (raycastHit.collider.tag == "BtnOver") {
        this.BtnObj = raycastHit.collider;
        ButtonOver buttonOver = (ButtonOver)this.BtnObj.GetComponent("ButtonOver");
        buttonOver.OverImg();
        return true;
      }
      if (raycastHit.collider.tag == "BtnNoOver") {
        this.BtnObj = raycastHit.collider;
        return true;
      }
    }
    return false;
  }

  public virtual bool DragEvent()
  {
    Ray ray = this.EventCamera.ScreenPointToRay(Input.mousePosition);
    RaycastHit raycastHit=new RaycastHit();
    // Returns true while the pointer still hits the pressed collider. Otherwise a BtnOver button
    // gets its basic image back.
    if (Physics.Raycast(ray, out raycastHit, 1000.0f) && raycastHit.collider == this.BtnObj) {
      return true;
    }
    if (this.BtnObj.tag == "BtnOver") {
      ButtonOver buttonOver = (ButtonOver)this.BtnObj.GetComponent("ButtonOver");
      buttonOver.BasicImg();
    }
    return false;
  }

  public virtual void BtnExecution()
  {
    if (this.BtnObj.tag == "BtnOver") {
      ButtonOver buttonOver = (ButtonOver)this.BtnObj.GetComponent("ButtonOver");
      // The basic image is restored before the action runs.
      buttonOver.BasicImg();
      buttonOver.Execution();
    } else if (this.BtnObj.tag == "BtnNoOver") {
      ButtonNoOver buttonNoOver = (ButtonNoOver)this.BtnObj.GetComponent("ButtonNoOver");
      buttonNoOver.Execution();
    }
  }

  public virtual void Main()
  {
  }
}
