/*
 * Awake zeroes the shared restore counters before transformRestorer.Start increments restoreCount
 * for scene objects.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class restoreCountInit : MonoBehaviour
{
    public virtual void Awake()
    {
        Global.restoreCount = 0;
        Global.restoreFlag = 0;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
