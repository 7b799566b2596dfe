/*
 * Fills a six-row record table for the current land, level and stage. Saved times in hundredths of
 * a second become text, plus a face chosen against the stage's time limits. After one second a
 * green bar highlights row rankNo if it is above zero. setupDisplay calls RankLoad and
 * limitTimLoad first because the loop reads both numRank and getRankTime.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class rankBox : MonoBehaviour
{
    public virtual void setRankNo(int r)
    {
        rankNo = r;
    }

    public virtual void RankLoad()
    {
        numRank = new int[6];
        for (
            int i = 0;
            i < numRank.Length;
            i++
        )
            numRank[i] = PlayerPrefs.GetInt(
                "Rank_" + Global.landNum + "_" + Global.levelNum + "_" + Global.stageNum + "_" + i
            );
    }

    public virtual void limitTimLoad()
    {
        // The prefab path uses one-based numbers: stageNum 0 with levelNum 2 loads
        // prefabs/stageDifficultTime1/stage1_dif3Time.
        rankObj = (GameObject)
            Resources.Load(
                "prefabs/stageDifficultTime1/stage" + checked(Global.stageNum + 1) + "_dif"
                    + checked(Global.levelNum + 1) + "Time",
                typeof(GameObject)
            );
        getRankTime = (stageProperty)
            rankObj.GetComponent(typeof(stageProperty));
    }

    public virtual IEnumerator setupDisplay()
    {
        RankLoad();
        limitTimLoad();
        int i = default(int);
        TextMesh textMesh = null;
        int seconds = default(int);
        int hundredths = default(int);
        string timeText = null;
        MeshFilter meshFilter = null;
        i = 0;
        while (i < 6)
        {
            if (numRank[i] > 0)
            {
                // Splits off the hundredths: 1234 gives 12.34 sec, and 1205 gives 12.05 sec
                // because values under 10 get a leading zero.
                seconds = numRank[i] / 100;
                hundredths = numRank[i] % 100;
                if (hundredths > 9)
                    timeText = seconds + "." + hundredths + " sec";
                else
                    timeText = seconds + ".0" + hundredths + " sec";
            }
            else
                timeText = " -  -      -  - ";
            textMesh = (TextMesh)
                rankNum[i].GetComponent(typeof(TextMesh));
            textMesh.text = timeText;
            meshFilter = (MeshFilter)
                rankfaceObj[i].GetComponent(typeof(MeshFilter));
            // timeLimit is in seconds, so it is scaled by 100. The checks run from loosest to
            // tightest and each later match overrides: with limits 20, 30, 40, 50 and a time of
            // 2500, the result is faceMesh[1]. A stored 0 means no record and gets faceMesh[4].
            if (numRank[i] > getRankTime.timeLimit[3] * 100 || numRank[i] == 0)
                meshFilter.mesh = this.faceMesh[4];
            if (numRank[i] <= getRankTime.timeLimit[3] * 100 && numRank[i] != 0)
                meshFilter.mesh = this.faceMesh[3];
            if (numRank[i] <= getRankTime.timeLimit[2] * 100 && numRank[i] != 0)
                meshFilter.mesh = this.faceMesh[2];
            if (numRank[i] <= getRankTime.timeLimit[1] * 100 && numRank[i] != 0)
                meshFilter.mesh = this.faceMesh[1];
            if (numRank[i] <= getRankTime.timeLimit[0] * 100 && numRank[i] != 0)
                meshFilter.mesh = this.faceMesh[0];
            i++;
        }
        yield return new WaitForSeconds(1);
        if (rankNo > 0)
        {
            // rankNo picks the child shadePoint01, shadePoint02 and so on, so it is one-based; 0
            // shows no bar.
            Transform shadePoint = this.transform.Find("shadePoint0" + rankNo);
            greenBar = (Transform)
                Resources.Load("prefabs/greenShadeBar", typeof(Transform));
            Transform greenBarClone = (Transform)UnityEngine.Object.Instantiate(greenBar);
            audio.PlayOneShot(audioClip[0]);
            greenBarClone.parent = shadePoint;
            greenBarClone.localPosition = new Vector3(0, 0, 0);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

    public Mesh[] faceMesh;
    public Transform[] rankNum;
    public Transform[] rankfaceObj;
    public AudioClip[] audioClip;
    private int[] numRank;
    private GameObject rankObj;
    private stageProperty getRankTime;
    private Transform greenBar;
    private int rankNo;
}
