/*
 * Holds two Transform references, prevDC and nextDC, set in the inspector; it has no behavior of
 * its own.
 */
using System;
using UnityEngine;

[Serializable]
public class LinkToDControl : MonoBehaviour
{
  public Transform prevDC = null;

  public Transform nextDC = null;

  public virtual void Main()
  {
  }
}
