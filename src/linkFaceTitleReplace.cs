/*
 * Shows the saved results of five steps for one land and stage. Each child step01 to step05 gets
 * the face mesh chosen by its saved value, and its button is clickable only when that value is
 * nonzero.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class linkFaceTitleReplace : MonoBehaviour
{
    public virtual void LoadStageInfo()
    {
        stageInfo = new int[5];
        for (int i = 0; i < 5; i++)
        {
            // This is the same key layout nextBox reads. A missing key gives 0 from GetInt, so an
            // unplayed step uses faceMesh[0] and stays unclickable.
            string key = "stage_" + landNum + "_" + i + "_" + stageNum;
            stageInfo[i] = PlayerPrefs.GetInt(key);
        }
    }

    public virtual void Start()
    {
        LoadStageInfo();
        for (int i = 1; i <= 5; i++)
        {
            steps = transform.Find("step0" + i);
            stepMesh = (MeshFilter)steps.GetComponent(typeof(MeshFilter));
            stepMesh.mesh = faceMesh[stageInfo[i - 1]];
            Btn_FaceStage faceButton = (Btn_FaceStage)
                steps.GetComponent(typeof(Btn_FaceStage));
            bool clickable = false;
            if (stageInfo[i - 1] != 0)
                clickable = true;
            faceButton._SetVar(landNum, i - 1, stageNum, clickable);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

    private Transform steps;
    private int[] stageInfo;
    private MeshFilter stepMesh;
    public int stageNum;
    public int landNum;
    public Mesh[] faceMesh;
}
