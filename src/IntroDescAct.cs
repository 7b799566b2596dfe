/*
 * Fills in a stage intro panel. Awake finds the panel's child Transforms by path, looks up a
 * ResultAct, and places a land icon prefab chosen by Global.stageNum. DescStart then writes four
 * things into those children: the saved best time from PlayerPrefs, the medal time limits from the
 * scene's stageProperty, the difficulty face and the difficulty text.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class IntroDescAct : MonoBehaviour
{
  private Transform StageNumObj = null;

  private Transform BestRecordObj = null;

  private Transform[] DifficultyFaceObj = null;

  private Transform DifficultyTextObj = null;

  private Transform[] MedalRecordObj = null;

  private ResultAct ResultScript = null;

  private Transform landIconPrefab = null;

  public virtual void Awake()
  {
    this.ResultScript = ((ResultAct)UnityEngine.Object.FindObjectOfType(typeof(ResultAct)));
    this.StageNumObj = this.transform.Find("stageNum");
    this.BestRecordObj = this.transform.Find("bestRecordNum");
    // There are five faces, indices 0 to 4, in the same order as the five strings in
    // DifficultTextFunc.
    this.DifficultyFaceObj = new Transform[5];
    this.DifficultyFaceObj[0] = this.transform.Find("difficulty/difficulty01");
    this.DifficultyFaceObj[1] = this.transform.Find("difficulty/difficulty02");
    this.DifficultyFaceObj[2] = this.transform.Find("difficulty/difficulty03");
    this.DifficultyFaceObj[3] = this.transform.Find("difficulty/difficulty04");
    this.DifficultyFaceObj[4] = this.transform.Find("difficulty/difficulty05");
    this.DifficultyTextObj = this.transform.Find("difficultyText");
    // There are four medal text slots, limitTime01 to limitTime04, which MedlaRecFunc fills in
    // reverse limit order.
    this.MedalRecordObj = new Transform[4];
    this.MedalRecordObj[0] = this.transform.Find("limitTime01");
    this.MedalRecordObj[1] = this.transform.Find("limitTime02");
    this.MedalRecordObj[2] = this.transform.Find("limitTime03");
    this.MedalRecordObj[3] = this.transform.Find("limitTime04");
    // The stage number is padded to two digits: stageNum 0 loads "landIconStage01" and stageNum 9
    // loads "landIconStage10".
    if (Global.stageNum < 9) {
      this.landIconPrefab = ((Transform)Resources.Load("prefabs/landIcon/landIconStage0" + (Global.stageNum + 1), typeof(Transform)));
    } else {
      this.landIconPrefab = ((Transform)Resources.Load("prefabs/landIcon/landIconStage" + (Global.stageNum + 1), typeof(Transform)));
    }
    Transform landIcon = (Transform)UnityEngine.Object.Instantiate(this.landIconPrefab);
    // Assigning parent keeps the icon's world position, so localPosition is zeroed next to put it
    // on landIconPoint.
    landIcon.parent = this.transform.Find("landIconPoint");
    landIcon.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
  }

  public virtual void Update()
  {
  }

  /// <summary>
  /// Call after Awake has run; every step uses Transforms found there.
  /// </summary>
  public virtual void DescStart()
  {
    this.BestRecordFunc();
    this.MedlaRecFunc();
    this.DifficultFaceFunc(Global.levelNum);
    this.DifficultTextFunc(Global.levelNum);
  }

  public virtual void BestRecordFunc()
  {
    // The saved value is in hundredths of a second. GetInt returns 0 for a missing key, which the
    // check below shows as "-.--".
    int bestTime = PlayerPrefs.GetInt("Rank_" + Global.landNum + "_" + Global.levelNum + "_" + Global.stageNum + "_0");
    // Integer division splits the time: 1234 becomes "12" and ".34", and 1205 becomes "12" and
    // ".05" through the padded branch.
    string seconds = "" + (bestTime / 100);
    string hundredths = null;
    if (bestTime % 100 > 9) {
      hundredths = "." + (bestTime % 100);
    } else {
      hundredths = ".0" + (bestTime % 100);
    }
    // Zero, including the missing-key default, means no record yet.
    if (bestTime > 0) {
      ((TextMesh)this.BestRecordObj.GetComponent(typeof(TextMesh))).text = seconds + hundredths;
    } else {
      ((TextMesh)this.BestRecordObj.GetComponent(typeof(TextMesh))).text = "-.--";
    }
  }

  public virtual void MedlaRecFunc()
  {
    stageProperty stageProperty = (stageProperty)UnityEngine.Object.FindObjectOfType(typeof(stageProperty));
    float[] timeLimit = stageProperty.timeLimit;
    int i = 0;
    while (i < this.MedalRecordObj.Length) {
      // The limits are read backwards, so slot 0 shows timeLimit[3] and slot 3 shows timeLimit[0].
      // The array needs at least four entries.
      string text = "" + timeLimit[3 - i];
      ((TextMesh)this.MedalRecordObj[i].GetComponent(typeof(TextMesh))).text = text;
      i++;
    }
  }

  /// <summary>
  /// Only one face is shown. level must be 0 to 4, otherwise the indexing throws after every face
  /// has already been hidden.
  /// </summary>
  public virtual void DifficultFaceFunc(int level)
  {
    int i = 0;
    while (i < this.DifficultyFaceObj.Length) {
      this.DifficultyFaceObj[i].gameObject.active = false;
      i++;
    }
    this.DifficultyFaceObj[level].gameObject.active = true;
  }

  /// <summary>
  /// level must be 0 to 4, matching the face indices in DifficultFaceFunc.
  /// </summary>
  public virtual void DifficultTextFunc(int level)
  {
    string[] text = new string[5] { "Very easy", "Easy", "Normal", "Hard", "Very hard" };
    ((TextMesh)this.DifficultyTextObj.GetComponent(typeof(TextMesh))).text = text[level];
  }

  public virtual void Main()
  {
  }
}
