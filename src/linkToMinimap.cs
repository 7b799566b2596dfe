/*
 * Holds one marker transform given through setMarker; destroyMarker removes that marker's whole
 * GameObject, doing nothing if none was set.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class linkToMinimap : MonoBehaviour
{
    public virtual void setMarker(Transform temp)
    {
        marker = temp;
    }

    public virtual void destroyMarker()
    {
        if (marker != null)
            UnityEngine.Object.Destroy(marker.gameObject);
    }

    public virtual void Main()
    {
    }

    private Transform marker;
}
