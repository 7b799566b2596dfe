/*
 * Turns mouse and touch GUI events into button presses, swipe gestures and bubble taps, with
 * behaviour chosen by the play state that RunRun reports. A press first casts a ray through the
 * GUI camera for tagged button colliders, then through the main camera for bubble blocks. A button
 * hit is remembered in BtnObj and pressOnButton. Drags keep the press only while the pointer stays
 * on that collider, and the release runs the button's action. During play, a press that misses
 * every button starts a swipe, and a long enough swipe may send "FasterBoard"; FixedUpdate
 * separately times the loading state.
 */
using System;
using UnityEngine;
[System.Serializable]
public class PlayUI : MonoBehaviour
{
    /// <summary>
    /// Found once in Start and read by every handler, so OnGUI and FixedUpdate rely on Start having
    /// run and on a RunRun existing in the scene.
    /// </summary>
    private RunRun RunScript;

    /// <summary>
    /// Collider of the last button that TouchEvent hit; DragEvent and BtnExecution read its tag, so
    /// they need a successful TouchEvent first.
    /// </summary>
    private Collider BtnObj;

    private Camera MianCam;

    private Camera GUICam;

    /// <summary>
    /// GUI-space point where the current swipe began, compared with the release point on MouseUp.
    /// </summary>
    private Vector2 touchPosition;

    /// <summary>
    /// Always -1 here; touch tracking goes through dragOn and pressOnButton instead.
    /// </summary>
    private int dragID = -1;
    /// <summary>
    /// True from a play-state press that missed every button until its release; for any one press
    /// it is never set together with pressOnButton.
    /// </summary>
    private bool dragOn;
    /// <summary>
    /// Counts FixedUpdate ticks spent in the loading state.
    /// </summary>
    private int sceneCnt;

    /// <summary>
    /// True while a button is held; DragEvent clears it when the pointer leaves the button, and a
    /// release clears it after the button's action runs.
    /// </summary>
    private bool pressOnButton;

    public virtual void Start()
    {
        this.RunScript = (RunRun)UnityEngine.Object.FindObjectOfType(typeof(RunRun));
        this.MianCam = GameObject.Find("Main Camera").camera;
        this.GUICam = GameObject.Find("GUICamera").camera;
    }

    public virtual void OnGUI()
    {
        // OnGUI can run several times per frame, once for each event, so each branch below reacts
        // to a single event type.
        Event e = Event.current;
        if (this.RunScript._CompareCurrentPlay(PlayLevel.play))
        {
            if (e.type == EventType.MouseDown)
            {
                this.dragOn = false;
                // When _GetFiexedTime is true, a press can only hit buttons and never starts a
                // swipe.
                if (!this.RunScript._GetFiexedTime())
                {
                    // Skipping TouchEvent while a button is already held keeps a second press from
                    // replacing BtnObj.
                    if (!this.pressOnButton)
                    {
                        {
                            this.pressOnButton = this.TouchEvent();
                        }
                    }
                    // Any press that missed the buttons becomes a swipe candidate, and its
                    // position is the swipe origin.
                    if (!this.pressOnButton)
                    {
                        {
                            this.dragOn = true;
                            this.touchPosition = e.mousePosition;
                        }
                    }
                }
                else
                {
                    if (!this.pressOnButton)
                    {
                        {
                            this.pressOnButton = this.TouchEvent();
                        }
                    }
                }
            }
            else
            {
                if (e.type == EventType.MouseDrag)
                {
                    // A swipe does nothing until release; only a held button is rechecked while
                    // dragging.
                    if (this.dragOn)
                    {
                    }
                    else
                    {
                        if (this.pressOnButton)
                        {
                            {
                                this.pressOnButton = this.DragEvent();
                            }
                        }
                    }
                }
                else
                {
                    if (e.type == EventType.MouseUp)
                    {
                        if (!this.RunScript._GetFiexedTime())
                        {
                            if (this.dragOn)
                            {
                                dragOn = false;
                                Vector2 nowPosition = e.mousePosition;
                                // Squared distance, so the threshold below is also squared (about
                                // 173 pixels). Moving 100 right and 150 down gives 10000 + 22500 =
                                // 32500, which is over 30000 and counts as a swipe.
                                float dragDistance = Mathf.Pow(nowPosition.x - this.touchPosition.x, 2) + Mathf.Pow(nowPosition.y - this.touchPosition.y, 2);
                                float fingerDistance = 30000;
                                if (!(dragDistance <= fingerDistance))
                                {
                                    // SendMessage calls FasterBoard on components of this
                                    // GameObject, and only when _GetPlayFastAndSlow is false.
                                    if (!this.RunScript._GetPlayFastAndSlow())
                                    {
                                        this.SendMessage("FasterBoard");
                                    }
                                }
                            }
                            else
                            {
                                // A release that ends no swipe runs the held button, if one
                                // exists.
                                if (this.pressOnButton)
                                {
                                    {
                                        this.BtnExecution();
                                        this.pressOnButton = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In this timing mode a release only finishes button presses.
                            if (this.pressOnButton)
                            {
                                {
                                    this.BtnExecution();
                                    this.pressOnButton = false;
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // In these menu-like states only buttons respond, with the same press, drag and
            // release cycle.
            if (this.RunScript._CompareCurrentPlay(PlayLevel.gameOver) || this.RunScript._CompareCurrentPlay(PlayLevel.result) || this.RunScript._CompareCurrentPlay(PlayLevel.goin) || this.RunScript._CompareCurrentPlay(PlayLevel.video) || this.RunScript._CompareCurrentPlay(PlayLevel.comment) || this.RunScript._CompareCurrentPlay(PlayLevel.tutorialEnd))
            {
                if (e.type == EventType.MouseDown)
                {
                    if (!this.pressOnButton)
                    {
                        {
                            this.pressOnButton = this.TouchEvent();
                        }
                    }
                }
                else
                {
                    if (e.type == EventType.MouseDrag)
                    {
                        if (this.pressOnButton)
                        {
                            {
                                this.pressOnButton = this.DragEvent();
                            }
                        }
                    }
                    else
                    {
                        if (e.type == EventType.MouseUp)
                        {
                            if (this.pressOnButton)
                            {
                                {
                                    this.BtnExecution();
                                    this.pressOnButton = false;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // In goinTouch a press that misses every button sends MessageResultMenu at once,
                // on the press and not on the release.
                if (this.RunScript._CompareCurrentPlay(PlayLevel.goinTouch))
                {
                    if (e.type == EventType.MouseDown)
                    {
                        if (!this.pressOnButton)
                        {
                            {
                                this.pressOnButton = this.TouchEvent();
                            }
                        }
                        if (!this.pressOnButton)
                        {
                            {
                                this.SendMessage("MessageResultMenu");
                            }
                        }
                    }
                    else
                    {
                        if (e.type == EventType.MouseDrag)
                        {
                            if (this.pressOnButton)
                            {
                                {
                                    this.pressOnButton = this.DragEvent();
                                }
                            }
                        }
                        else
                        {
                            if (e.type == EventType.MouseUp)
                            {
                                if (this.pressOnButton)
                                {
                                    {
                                        this.BtnExecution();
                                        this.pressOnButton = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only while _GetFiexedTime is false and the state is loading: after 101 ticks the counter
    /// resets, and the code starts RunRun's ShowVideo coroutine when Global.landNum is below 200 or
    /// calls ShowTutorial otherwise. Because of the reset, this repeats every 101 ticks for as long
    /// as the state stays loading.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (!this.RunScript._GetFiexedTime())
        {
            if (this.RunScript._CompareCurrentPlay(PlayLevel.loading))
            {
                sceneCnt++;
                if (sceneCnt > 100)
                {
                    sceneCnt = 0;
                    if (Global.landNum < 200)
                    {
                        this.RunScript.StartCoroutine(this.RunScript.ShowVideo());
                    }
                    else
                    {

                        this.RunScript.ShowTutorial();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns true only when the GUI-camera ray, limited to 1000 units, hits a collider with one
    /// of the three button tags. That collider becomes BtnObj, and the two hover tags show their
    /// over image. On any other outcome the main-camera ray is tried; a block named blockBubble or
    /// blockBubbleWide plays effect sound 8 and gets TouchMe.TouchEvent. The method still returns
    /// false, so no button is held.
    /// </summary>
    public virtual bool TouchEvent()
    {
        Ray gui_mousePoint = GUICam.ScreenPointToRay(Input.mousePosition);
        RaycastHit gui_hit = new RaycastHit();
        if (Physics.Raycast(gui_mousePoint, out gui_hit, 1000))
        {
            string gui_curSelect = gui_hit.collider.tag;
            if (gui_curSelect == "BtnOver")
            {
                BtnObj = gui_hit.collider;
                ButtonOver buttonScript = (ButtonOver)BtnObj.GetComponent("ButtonOver");
                buttonScript.OverImg();
                return true;
            }
            else
            {
                if (gui_curSelect == "BtnOverNS")
                {
                    BtnObj = gui_hit.collider;
                    ButtonOver1 buttonScript = (ButtonOver1)BtnObj.GetComponent("ButtonOver1");
                    buttonScript.OverImg();
                    return true;
                }
                else
                {
                    // BtnNoOver buttons are tracked but have no hover image.
                    if (gui_curSelect == "BtnNoOver")
                    {
                        BtnObj = gui_hit.collider;
                        return true;
                    }
                }
            }
        }
        // gui_hit is reused as the out target of the second raycast.
        Ray mian_mousePoint = MianCam.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(mian_mousePoint, out gui_hit, 1000))
        {
            // Bubbles are matched by object name, while buttons are matched by tag.
            string curSelect = gui_hit.collider.name;
            if (curSelect == "blockBubble" || curSelect == "blockBubbleWide")
            {
                this.SendMessage("EffectSnd", 8);
                TouchMe tacScript = (TouchMe)gui_hit.collider.GetComponent("TouchMe");
                tacScript.TouchEvent();
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true while the GUI ray still hits BtnObj. Otherwise it restores the basic image of a
    /// BtnOver button and returns false; callers store that in pressOnButton, so the later release
    /// does nothing.
    /// </summary>
    public virtual bool DragEvent()
    {
        Ray ray = GUICam.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit = new RaycastHit();
        if (Physics.Raycast(ray, out hit, 1000) && hit.collider == BtnObj)
        {
            return true;
        }
        else
        {
            if (BtnObj.tag == "BtnOver")
            {
                ButtonOver buttonScript = (ButtonOver)BtnObj.GetComponent("ButtonOver");
                buttonScript.BasicImg();
            }
            return false;
        }
    }

    /// <summary>
    /// Dispatches on BtnObj's tag to the matching component. Hover types go back to their basic
    /// image before Execution runs, and any other tag does nothing.
    /// </summary>
    public virtual void BtnExecution()
    {
        string curSelect = BtnObj.tag;
        if (curSelect == "BtnOver")
        {
            ButtonOver buttonScript = (ButtonOver)BtnObj.GetComponent("ButtonOver");
            buttonScript.BasicImg();
            buttonScript.Execution();
        }
        else
        {
            if (curSelect == "BtnOverNS")
            {
                ButtonOver1 buttonScript = (ButtonOver1)BtnObj.GetComponent("ButtonOver1");
                buttonScript.BasicImg();
                buttonScript.Execution();
            }
            else
            {
                if (curSelect == "BtnNoOver")
                {
                    ButtonNoOver buttonScript = (ButtonNoOver)BtnObj.GetComponent("ButtonNoOver");
                    buttonScript.Execution();
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
