/*
 * Shows only the character object picked by Global.charNumber among those named "MB02" and "MB03",
 * and calls AdBinding.SetBottom(0) on start.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ResultPlaceAct : MonoBehaviour
{

    private GameObject[] CharSelectObj;

    public virtual void Start()
    {
        this.CharSelectObj = new GameObject[2];
        this.CharSelectObj[0] = GameObject.Find("MB02");
        this.CharSelectObj[1] = GameObject.Find("MB03");
        this.StartChar(Global.charNumber);
        AdBinding.SetBottom(0);
    }

    /// <summary>
    /// Turns all entries off before turning on the chosen one, so num must be 0 or 1.
    /// </summary>
    public virtual void StartChar(int num)
    {
        for (int i = 0; i < CharSelectObj.Length; i++)
        {
            this.CharSelectObj[i].SetActiveRecursively(false);
        }
        this.CharSelectObj[num].SetActiveRecursively(true);
    }

    public virtual void Main()
    {
    }
}
