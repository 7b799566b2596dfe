/*
 * Handles a retry after a time-out: it clears Global.marathonLap, starts RunRun's Reset coroutine
 * on that component, and plays the parent's timeOutOut animation.
 */
using UnityEngine;
using System;

[Serializable]
public class Btn_TimeOutRetry : MonoBehaviour 
{
    public Btn_TimeOutRetry()
    {
    }

    public virtual void BtnAction()
    {
		RunRun script = (RunRun)UnityEngine.Object.FindObjectOfType(typeof(RunRun));
		Global.marathonLap = 0;
		script.StartCoroutine(script.Reset());
		transform.parent.animation.Play("timeOutOut");
    }

    public virtual void Main()
    {
    }
}
