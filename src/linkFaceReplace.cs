/*
 * Start calls LoadStageInfo first to fill stageInfo from five PlayerPrefs keys, one per difficulty
 * of the current Global land and stage. It then swaps the mesh on children step01 to step05 and
 * spawns a greenCircle marker on the step for Global.levelNum.
 */
using UnityEngine;
using System;

[System.Serializable]
public class linkFaceReplace : MonoBehaviour
{
    private Transform steps;
    private int[] stageInfo;
    private MeshFilter stepMesh;
    public Mesh[] faceMesh;

    public linkFaceReplace()
    {
    }

    public virtual void LoadStageInfo()
    {
        stageInfo = new int[5];

        for (var i = 0; i < 5; i++)
        {
            // Difficulty i fills slot i, which Start reads for child step0(i+1); a missing key
            // reads as 0.
            var key = "stage_" + Global.landNum + "_" + i + "_" + Global.stageNum;
            stageInfo[i] = PlayerPrefs.GetInt(key);
        }
    }

    public virtual void Start()
    {
        int i;
        LoadStageInfo();

        for (i = 1; i <= 5; i++)
        {
            steps = transform.Find("step0" + i);
            stepMesh = (MeshFilter) steps.GetComponent(typeof (MeshFilter));
            // The saved stage value is used directly as the mesh index, so faceMesh needs an entry
            // for every stored value.
            stepMesh.mesh = faceMesh[stageInfo[i - 1]];
        }

        //운동장같은 곳에서 팻말
        steps = transform.Find("step0" + (Global.levelNum + 1));
        Transform flagTransform = (Transform) Resources.Load("prefabs/greenCircle", typeof (Transform));
        // levelNum 2 puts the marker on step03; parenting keeps it with this object.
        Transform clone = (Transform) Instantiate(flagTransform, steps.position, Quaternion.identity);
        clone.parent = transform;
    }

    public virtual void Update()
    {
    }
}
