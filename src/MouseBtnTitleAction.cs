/*
 * Handles the mouse on the title and menu screens, by UI_Main level. In the logo level any press
 * calls TitleStart. In the run level a press both tries a button and starts dragging a land anchor
 * sideways, and Update keeps the anchor gliding after release. Every other level except loading
 * handles buttons, a slider (BtnDrag) and a help panel drag (HelpDrag). The flags pressOnButton,
 * landDrag, mouseDrag and helpDrag, together with BtnObj, carry state between OnGUI events and the
 * helper methods.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MouseBtnTitleAction : MonoBehaviour
{
  private Collider BtnObj = null;

  private UI_Main UIScript = null;

  private bool pressOnButton = false;

  /// <summary>
  /// True from a run-level press until the release; it stops Update from applying inertia while the
  /// finger still holds the land.
  /// </summary>
  private bool landDrag = false;

  /// <summary>
  /// Set when TouchEvent hits a BtnDrag collider, and cleared on release after DragExecution.
  /// </summary>
  private bool mouseDrag = false;

  private bool helpDrag = false;

  /// <summary>
  /// Pointer x at the start of a land drag, or the pointer x of the last HelpDrag call.
  /// </summary>
  private float startXpos = 0.0f;

  /// <summary>
  /// Hit distance along the ray, reused so later pointer positions are taken at the same distance.
  /// </summary>
  private float distanceObj = 0.0f;

  /// <summary>
  /// The anchor's x at the start of the land drag, which LandDrag offsets by the pointer's travel.
  /// </summary>
  private float ObjXpos = 0.0f;

  /// <summary>
  /// Pointer x from the previous LandDrag call, used to measure velocity.
  /// </summary>
  private float prevSp = 0.0f;

  /// <summary>
  /// Per-frame x step that MoveLand adds to the anchor, decaying by 10% each time.
  /// </summary>
  private float accel = 0.0f;

  public virtual void Start()
  {
    this.UIScript = ((UI_Main)UnityEngine.Object.FindObjectOfType(typeof(UI_Main)));
  }

  public virtual void Update()
  {
    // Inertia runs only after release and while the step exceeds 0.0001. Starting at 0.05, it
    // takes roughly sixty updates to stop.
    if (this.UIScript._CompareLevel(LevelName.run) && !this.landDrag && !(Mathf.Abs(this.accel) <= 0.0001f)) {
      this.MoveLand();
    }
  }

  public virtual void OnGUI()
  {
    Event current = Event.current;
    if (!current.isMouse) {
      return;
    }
    if (this.UIScript._CompareLevel(LevelName.logo)) {
      if (current.type == EventType.MouseDown) {
        this.UIScript.TitleStart();
      }
    } else if (this.UIScript._CompareLevel(LevelName.run)) {
      // In the run level a press does both things: it tries a button and starts a land drag.
      if (current.type == EventType.MouseDown) {
        // Once pressOnButton is set, a further press keeps the current button.
        if (!this.pressOnButton) {
          this.pressOnButton = this.TouchEvent();
        }
        this.LandStart();
      } else if (current.type != EventType.MouseDrag) {
        // Release ends the press and the land drag but keeps accel, so Update carries the anchor
        // on.
        if (current.type != EventType.MouseUp) {
          return;
        }
        if (this.pressOnButton) {
          this.BtnExecution();
        }
        this.pressOnButton = false;
        this.landDrag = false;
      } else if (this.landDrag) {
        this.LandDrag();
      }
    } else if (!this.UIScript._CompareLevel(LevelName.loading)) {
      // This covers every level except logo, run and loading.
      if (current.type == EventType.MouseDown) {
        this.pressOnButton = this.TouchEvent();
      } else if (current.type != EventType.MouseDrag) {
        if (current.type != EventType.MouseUp) {
          return;
        }
        // Release runs at most one action: the button first, then the slider, then the help panel.
        if (this.pressOnButton) {
          this.BtnExecution();
          this.pressOnButton = false;
        } else {
          if (this.mouseDrag) {
            this.DragExecution();
            this.mouseDrag = false;
          } else {
            if (this.helpDrag) {
              this.HelpExecution();
              this.helpDrag = false;
            }
          }
        }
      } else {
        // Drags go in the same priority order: slider, help panel, then button tracking.
        if (this.mouseDrag) {
          this.SliderDrag();
        } else {
          if (this.helpDrag) {
            this.HelpDrag();
          } else {
            if (this.pressOnButton) {
              this.pressOnButton = this.DragEvent();
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// BtnDrag and HelpDrag hits set their own flags but return false, so pressOnButton stays false
  /// and their release is handled by DragExecution or HelpExecution.
  /// </summary>
  public virtual bool TouchEvent()
  {
    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
    RaycastHit raycastHit=new RaycastHit();
    if (Physics.Raycast(ray, out raycastHit, 1000.0f)) {
      if (raycastHit.collider.tag == "BtnOver") {
        this.BtnObj = raycastHit.collider;
        ButtonOver buttonOver = (ButtonOver)this.BtnObj.GetComponent("ButtonOver");
        buttonOver.OverImg();
        return true;
      }
      if (raycastHit.collider.tag == "BtnOverNS") {
        this.BtnObj = raycastHit.collider;
        ButtonOver1 buttonOver = (ButtonOver1)this.BtnObj.GetComponent("ButtonOver1");
        buttonOver.OverImg();
        return true;
      }
      if (raycastHit.collider.tag == "BtnNoOver") {
        this.BtnObj = raycastHit.collider;
        return true;
      }
      if (raycastHit.collider.tag == "BtnDrag") {
        this.distanceObj = raycastHit.distance;
        this.BtnObj = raycastHit.collider;
        this.mouseDrag = true;
      } else {
        if (raycastHit.collider.tag == "HelpDrag") {
          this.distanceObj = raycastHit.distance;
          this.BtnObj = raycastHit.collider;
          this.startXpos = ray.GetPoint(this.distanceObj).x;
          this.helpDrag = true;
          Btn_HelpMove btn_HelpMove = (Btn_HelpMove)this.BtnObj.GetComponent("Btn_HelpMove");
          // The help component gets the panel's x at the moment of the press; HelpExecution later
          // gives it the x at release.
          btn_HelpMove.StartPoint(this.BtnObj.transform.position.x);
        }
      }
    }
    return false;
  }

  public virtual void LandStart()
  {
    if (!this.landDrag) {
      Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
      this.landDrag = true;
      GameObject anchor = null;
      // seletLandNum must be 0, 1 or 2; any other value leaves anchor null and the next line
      // throws.
      if (Global.seletLandNum == 1) {
        anchor = GameObject.Find("stageAnchor");
      } else {
        if (Global.seletLandNum == 0) {
          anchor = GameObject.Find("tutorialAnchor");
        } else {
          if (Global.seletLandNum == 2) {
            anchor = GameObject.Find("marathonAnchor");
          }
        }
      }
      this.ObjXpos = anchor.transform.position.x;
      // The pointer is projected 1 unit along the ray; LandDrag uses the same distance so the x
      // values compare.
      this.startXpos = ray.GetPoint(1.0f).x;
      // Starting prevSp here makes the first velocity the movement since the press.
      this.prevSp = this.startXpos;
      // Zeroing accel stops any glide still running when the land is grabbed.
      this.accel = 0;
    }
  }

  public virtual void LandDrag()
  {
    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
    GameObject anchor = null;
    float pointerX = ray.GetPoint(1.0f).x;
    // This value is positive when the pointer moved left, and targetX follows it. For example,
    // with the anchor starting at 98.0 and the pointer going from 0.5 to 0.3, the travel is 0.2
    // and the target is 97.8.
    float pointerTravel = this.startXpos - pointerX;
    float targetX = this.ObjXpos - pointerTravel;
    // Moves within 0.01 of the start leave the land still and keep tracking the button. Any larger
    // move cancels the button press, so the release will not fire it.
    if (!(Mathf.Abs(pointerTravel) <= 0.01f)) {
      if (Global.seletLandNum == 1) {
        anchor = GameObject.Find("stageAnchor");
        Vector3 position = anchor.transform.position;
        // Each call covers 20% of the remaining gap: from 98.0 toward 97.8 the anchor goes to
        // 97.96.
        position.x = Mathf.Lerp(anchor.transform.position.x, targetX, 0.2f);
        anchor.transform.position = position;
        // The stage anchor is clamped to 96.85 to 99.77889 and the tutorial anchor to 99.5 to
        // 99.77889. For any seletLandNum other than 0 or 1, no anchor moves here.
        if (!(anchor.transform.position.x <= 99.77889f)) {
          Vector3 vector = anchor.transform.position;
          vector.x = 99.77889f;
          anchor.transform.position = vector;
        } else {
          if (!(anchor.transform.position.x >= 96.85f)) {
            Vector3 vector2 = anchor.transform.position;
            vector2.x = 96.85f;
            anchor.transform.position = vector2;
          }
        }
      } else {
        if (Global.seletLandNum == 0) {
          anchor = GameObject.Find("tutorialAnchor");
          Vector3 position2 = anchor.transform.position;
          position2.x = Mathf.Lerp(anchor.transform.position.x, targetX, 0.2f);
          anchor.transform.position = position2;
          if (!(anchor.transform.position.x <= 99.77889f)) {
            Vector3 vector3 = anchor.transform.position;
            vector3.x = 99.77889f;
            anchor.transform.position = vector3;
          } else {
            if (!(anchor.transform.position.x >= 99.5f)) {
              Vector3 vector4 = anchor.transform.position;
              vector4.x = 99.5f;
              anchor.transform.position = vector4;
            }
          }
        }
      }
      // Stores the change in pointer x since the last drag event, which MoveLand replays every
      // frame after release.
      this.accel = this.MoveStageAccel(pointerX);
      this.pressOnButton = false;
    } else if (this.pressOnButton) {
      this.pressOnButton = this.DragEvent();
    }
  }

  /// <summary>
  /// Returns the change since the last call and stores the current value, so prevSp 0.3 and curSp
  /// 0.25 give -0.05.
  /// </summary>
  public virtual float MoveStageAccel(float curSp)
  {
    float result = curSp - this.prevSp;
    this.prevSp = curSp;
    return result;
  }

  /// <summary>
  /// Adds accel to the same anchor, with the same clamps as LandDrag, and then decays accel. For
  /// any seletLandNum other than 0 or 1, no anchor moves.
  /// </summary>
  public virtual void MoveLand()
  {
    GameObject anchor = null;
    if (Global.seletLandNum == 1) {
      anchor = GameObject.Find("stageAnchor");
      Vector3 position = anchor.transform.position;
      position.x = anchor.transform.position.x + this.accel;
      anchor.transform.position = position;
      if (!(anchor.transform.position.x <= 99.77889f)) {
        Vector3 vector = anchor.transform.position;
        vector.x = 99.77889f;
        anchor.transform.position = vector;
      } else {
        if (!(anchor.transform.position.x >= 96.85f)) {
          Vector3 vector2 = anchor.transform.position;
          vector2.x = 96.85f;
          anchor.transform.position = vector2;
        }
      }
    } else {
      if (Global.seletLandNum == 0) {
        anchor = GameObject.Find("tutorialAnchor");
        Vector3 position2 = anchor.transform.position;
        position2.x = anchor.transform.position.x + this.accel;
        anchor.transform.position = position2;
        if (!(anchor.transform.position.x <= 99.77889f)) {
          Vector3 vector3 = anchor.transform.position;
          vector3.x = 99.77889f;
          anchor.transform.position = vector3;
        } else {
          if (!(anchor.transform.position.x >= 99.5f)) {
            Vector3 vector4 = anchor.transform.position;
            vector4.x = 99.5f;
            anchor.transform.position = vector4;
          }
        }
      }
    }
    this.accel *= 0.9f;
  }

  /// <summary>
  /// Returns true while the pointer still hits BtnObj. Otherwise a BtnOver button gets its basic
  /// image back.
  /// </summary>
  public virtual bool DragEvent()
  {
    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
    RaycastHit raycastHit=new RaycastHit();
    if (Physics.Raycast(ray, out raycastHit, 1000.0f) && raycastHit.collider == this.BtnObj) {
      return true;
    }
    if (this.BtnObj.tag == "BtnOver") {
      ButtonOver buttonOver = (ButtonOver)this.BtnObj.GetComponent("ButtonOver");
      buttonOver.BasicImg();
    }
    return false;
  }

  /// <summary>
  /// The slider follows the pointer's world x at the hit distance, then its local x is clamped to
  /// -0.13 through 0.14 under its parent.
  /// </summary>
  public virtual void SliderDrag()
  {
    float x = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(this.distanceObj).x;
    Vector3 vector = this.BtnObj.transform.position;
    vector.x = x;
    this.BtnObj.transform.position = vector;
    if (!(this.BtnObj.transform.localPosition.x >= -0.13f)) {
      Vector3 vector2 = this.BtnObj.transform.localPosition;
      vector2.x = -0.13f;
      this.BtnObj.transform.localPosition = vector2;
    } else {
      if (!(this.BtnObj.transform.localPosition.x <= 0.14f)) {
        Vector3 vector3 = this.BtnObj.transform.localPosition;
        vector3.x = 0.14f;
        this.BtnObj.transform.localPosition = vector3;
      }
    }
  }

  /// <summary>
  /// Moves the panel only by the pointer's movement since the last call. startXpos is then updated,
  /// so a pointer going from 0.40 to 0.35 shifts the panel by -0.05 once.
  /// </summary>
  public virtual void HelpDrag()
  {
    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
    float pointerDelta = this.startXpos - ray.GetPoint(this.distanceObj).x;
    float x = this.BtnObj.transform.position.x - pointerDelta;
    Vector3 vector = this.BtnObj.transform.position;
    vector.x = x;
    this.BtnObj.transform.position = vector;
    this.startXpos = ray.GetPoint(this.distanceObj).x;
  }

  /// <summary>
  /// For both image-swapping button types, the basic image is restored before Execution runs.
  /// </summary>
  public virtual void BtnExecution()
  {
    if (this.BtnObj.tag == "BtnOver") {
      ButtonOver buttonOver = (ButtonOver)this.BtnObj.GetComponent("ButtonOver");
      buttonOver.BasicImg();
      buttonOver.Execution();
    } else {
      if (this.BtnObj.tag == "BtnOverNS") {
        ButtonOver1 buttonOver = (ButtonOver1)this.BtnObj.GetComponent("ButtonOver1");
        buttonOver.BasicImg();
        buttonOver.Execution();
      } else {
        if (this.BtnObj.tag == "BtnNoOver") {
          ButtonNoOver buttonNoOver = (ButtonNoOver)this.BtnObj.GetComponent("ButtonNoOver");
          buttonNoOver.Execution();
        }
      }
    }
  }

  /// <summary>
  /// Releasing a slider runs the ButtonNoOver component on the same object.
  /// </summary>
  public virtual void DragExecution()
  {
    if (this.BtnObj.tag == "BtnDrag") {
      ButtonNoOver buttonNoOver = (ButtonNoOver)this.BtnObj.GetComponent("ButtonNoOver");
      buttonNoOver.Execution();
    }
  }

  /// <summary>
  /// Gives the help component the panel's final x, the counterpart to the StartPoint call in
  /// TouchEvent.
  /// </summary>
  public virtual void HelpExecution()
  {
    if (this.BtnObj.tag == "HelpDrag") {
      Btn_HelpMove btn_HelpMove = (Btn_HelpMove)this.BtnObj.GetComponent("Btn_HelpMove");
      btn_HelpMove.EndPoint(this.BtnObj.transform.position.x);
    }
  }

  public virtual void Main()
  {
  }
}
