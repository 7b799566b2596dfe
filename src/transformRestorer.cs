/*
 * Each instance adds itself to Global.restoreCount and saves its start position and rotation.
 * While Global.restoreFlag is nonzero, every instance snaps back to them.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class transformRestorer : MonoBehaviour
{
    public virtual void Start()
    {
        Global.restoreCount = checked(Global.restoreCount + 1);
        originalPosition = transform.position;
        originalRotation = transform.rotation;
    }

    public virtual void restoreTransform()
    {
        transform.position = (Vector3)this.originalPosition;
        transform.rotation = (Quaternion)this.originalRotation;
        // The flag counts restores and returns to 0 once it passes the registered count: with
        // count 2 and flag 1, it goes to 2, then 3, which resets it.
        Global.restoreFlag = checked(Global.restoreFlag + 1);
        if (Global.restoreFlag > Global.restoreCount)
            Global.restoreFlag = 0;
    }

    public virtual void Update()
    {
        if (Global.restoreFlag != 0)
            this.restoreTransform();
    }

    public virtual void Main()
    {
    }

    private object originalPosition;
    private object originalRotation;
}
