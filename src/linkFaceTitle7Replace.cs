/*
 * Start calls LoadStageInfo first to fill stageInfo from seven keys at difficulty 0 for landNum.
 * It then gives each child step01 to step07 a face mesh picked from its saved result, and tells
 * that step's Btn_FaceTuto button its index and whether it is cleared.
 */
using UnityEngine;
using System;

[System.Serializable]
public class linkFaceTitle7Replace : MonoBehaviour
{
    private Transform steps;
    private int[] stageInfo;
    private MeshFilter stepMesh;
    public int landNum;
    public Mesh[] faceMesh;

    public linkFaceTitle7Replace()
    {
    }

    public virtual void LoadStageInfo()
    {
        stageInfo = new int[7];

        for (var i = 0; i < 7; i++)
        {
            // Stage i goes to slot i; a missing key reads as 0, which shows face 0 and counts as
            // not cleared.
            var key = "stage_" + landNum + "_" + 0 + "_" + i;
            stageInfo[i] = PlayerPrefs.GetInt(key);
        }
    }

    public virtual void Start()
    {
        int i;
        LoadStageInfo();

        //activeCheck
        for (i = 1; i <= 7; i++)
        {
            // The child name is step0 plus i, so i = 7 finds step07.
            steps = transform.Find("step0" + i);
            stepMesh = (MeshFilter) steps.GetComponent(typeof (MeshFilter));

            var isClear = false;
            // Saved 0 shows face 0 and counts as not cleared; 1 shows face 1; any higher value
            // shows face 5, and both count as cleared.
            if (stageInfo[i - 1] == 0)
            {
                stepMesh.mesh = faceMesh[0];
                isClear = false;
            }
            else if (stageInfo[i - 1] == 1)
            {
                stepMesh.mesh = faceMesh[1];
                isClear = true;
            }
            else
            {
                stepMesh.mesh = faceMesh[5];
                isClear = true;
            }

            var btn = (Btn_FaceTuto) steps.GetComponent(typeof (Btn_FaceTuto));
            // Passes the zero-based stage index to the button.
            btn._SetVar(i - 1, isClear);
        }
    }

    public virtual void Update()
    {
    }
}
