/*
 * Resets the marathon lap count to 0, starts RunRun's Reset coroutine on that component and plays
 * marathonEndOut on the parent.
 */
using UnityEngine;

public class Btn_MarathonRetry : MonoBehaviour
{
    public virtual void  BtnAction ()
    {
        Global.marathonLap = 0;
        RunRun script = (RunRun)FindObjectOfType(typeof(RunRun));
        script.StartCoroutine(script.Reset());
        this.gameObject.transform.parent.animation.Play("marathonEndOut");
    }
}
