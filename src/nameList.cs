/*
 * Inspector-filled name array; nameReplace reads it indexed by Global.stageNum.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class nameList : MonoBehaviour
{
    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

    public string[] names;
}
