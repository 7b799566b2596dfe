/*
 * Animates the result panel after a stage. It reads the five saved step ranks for the current land
 * and stage and shows the land icon and step faces. After a second it reveals the new face of the
 * level just played and, when flagged, the face of the next level. nextBoxDisplay drives the
 * order: stepDisplay fills oldRank-based faces and the next-play flag before replaceFace and
 * nextPlayDisplay read them.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class nextBox : MonoBehaviour
{
    public virtual void setOldRank(int r)
    {
        // Stores the mirrored value, so r 4 gives 1; nextBoxDisplay later overwrites oldRank from
        // Global.previousMedalVar.
        oldRank = checked(5 - r);
    }

    public virtual void LoadStageInfo()
    {
        stageInfo = new int[5];
        for (int i = 0; i < 5; i++)
        {
            string key = "stage_" + Global.landNum + "_" + i + "_" + Global.stageNum;
            stageInfo[i] = PlayerPrefs.GetInt(key);
        }
    }

    public virtual void islandDisplay()
    {
        Transform iconPrefab = null;
        // Pads the one-based stage number to two digits: stageNum 8 loads landIconStage09, and
        // stageNum 9 loads landIconStage10.
        if (Global.stageNum < 9)
            iconPrefab = (Transform)
                Resources.Load(
                    "prefabs/landIcon/landIconStage0" + checked(Global.stageNum + 1),
                    typeof(Transform)
                );
        else
            iconPrefab = (Transform)
                Resources.Load(
                    "prefabs/landIcon/landIconStage" + checked(Global.stageNum + 1),
                    typeof(Transform)
                );
        Transform icon = (Transform)UnityEngine.Object.Instantiate(iconPrefab);
        // The icon is parented first and then zeroed locally, so it sits exactly on the
        // landIconPoint child.
        icon.parent = this.transform.Find("landIconPoint");
        icon.localPosition = new Vector3(0, 0, 0);
    }

    public virtual void stepDisplay()
    {
        MeshFilter meshFilter = null;
        for (int num = 0; num < 5; num++)
        {
            meshFilter = (MeshFilter)
                stepList[num].transform.Find("step").GetComponent(typeof(MeshFilter));
            // The level just played keeps showing its previous face so that replaceFace can
            // animate the change.
            if (num == Global.levelNum)
            {
                meshFilter.mesh = this.rankFace[oldRank];
                continue;
            }
            meshFilter.mesh = this.rankFace[stageInfo[num]];
            // When the level after the one just played has stored value 1 and oldRank is 1, that
            // step is shown with face 0. It is remembered so nextPlayDisplay can reveal it later.
            if (stageInfo[num] == 1 &&
                num >= 1 &&
                num - 1 == Global.levelNum &&
                oldRank == 1)
            {
                print("tsee!");
                meshFilter.mesh = this.rankFace[0];
                nextPlayFlag = true;
                nextPlayStage = num;
            }
        }
    }

    public virtual void nextPlayDisplay()
    {
        Transform particlePrefab = (Transform)
            Resources.Load("particles/particleCollectStarGUI", typeof(Transform));
        Transform particle = null;
        audio.PlayOneShot(audioClip[0]);
        MeshFilter meshFilter = null;
        // Reveals the step held back in stepDisplay: it plays the pop animation, restores the
        // stored face, adds a particle burst on the step, then clears the flag.
        stepList[nextPlayStage].animation.Play("stepIconPop");
        meshFilter = (MeshFilter)
            stepList[nextPlayStage].transform
                .Find("step")
                .GetComponent(typeof(MeshFilter));
        meshFilter.mesh = this.rankFace[stageInfo[nextPlayStage]];
        particle = (Transform)UnityEngine.Object.Instantiate(particlePrefab);
        particle.parent = stepList[nextPlayStage];
        particle.transform.localPosition = new Vector3(0, 0, 0);
        nextPlayFlag = false;
    }

    public virtual IEnumerator replaceFace()
    {
        Transform greenCircle = null;
        Transform particleObj = (Transform)
            Resources.Load("particles/particleCollectStarGUI", typeof(Transform));
        Transform particle = null;
        MeshFilter mf = null;
        // An oldRank of 0 or 1 pops the new face at once. A higher oldRank only animates when the
        // saved value is larger, and the mesh swaps 0.2 s into the change animation.
        if (oldRank <= 1)
        {
            audio.PlayOneShot(audioClip[0]);
            stepList[Global.levelNum].animation.Play("stepIconPop");
            mf = (MeshFilter)
                stepList[Global.levelNum].transform
                    .Find("step")
                    .GetComponent(typeof(MeshFilter));
            mf.mesh = this.rankFace[stageInfo[Global.levelNum]];
            particle = (Transform)UnityEngine.Object.Instantiate(particleObj);
            particle.parent = stepList[Global.levelNum];
            particle.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (stageInfo[Global.levelNum] > oldRank)
        {
            audio.PlayOneShot(audioClip[0]);
            stepList[Global.levelNum].animation.Play("stepIconChange");
            mf = (MeshFilter)
                stepList[Global.levelNum].transform
                    .Find("step")
                    .GetComponent(typeof(MeshFilter));
            yield return new WaitForSeconds(.2f);
            mf.mesh = this.rankFace[stageInfo[Global.levelNum]];
            particle = (Transform)UnityEngine.Object.Instantiate(particleObj);
            particle.parent = stepList[Global.levelNum];
            particle.transform.localPosition = new Vector3(0, 0, 0);
        }
        // This runs on every path, marking the played step with a green circle parented to this
        // panel.
        Transform circlePrefab = (Transform)
            Resources.Load("prefabs/greenCircle", typeof(Transform));
        greenCircle = (Transform)UnityEngine.Object.Instantiate(
            circlePrefab,
            stepList[Global.levelNum].position,
            Quaternion.identity
        );
        greenCircle.parent = this.transform;
    }

    public virtual IEnumerator nextBoxDisplay()
    {
        oldRank = Global.previousMedalVar;
        LoadStageInfo();
        islandDisplay();
        stepDisplay();
        yield return new WaitForSeconds(1);
        // replaceFace is started, not yielded, so it runs alongside; the flag checked next was set
        // by stepDisplay above.
        StartCoroutine(replaceFace());
        if (nextPlayFlag)
        {
            yield return new WaitForSeconds(.7f);
            nextPlayDisplay();
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

    public Transform[] stepList;
    public Mesh[] rankFace;
    public AudioClip[] audioClip;
    private int oldRank;
    private int[] stageInfo;
    private bool nextPlayFlag;
    private int nextPlayStage;
}
