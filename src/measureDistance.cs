/*
 * reset clears the distance and caches the transform of the scene object named ResponseStart as
 * the origin point.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class measureDistance : MonoBehaviour
{
    public virtual void reset()
    {
        distance = 0;
        originPoint = GameObject.Find("ResponseStart").transform;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

    private float distance;
    private Transform originPoint;
}
