using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Fills the intro panel for the selected stage: land icon, best time, medal time limits and
/// difficulty.
/// </summary>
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
    this.DifficultyFaceObj = new Transform[5];
    this.DifficultyFaceObj[0] = this.transform.Find("difficulty/difficulty01");
    this.DifficultyFaceObj[1] = this.transform.Find("difficulty/difficulty02");
    this.DifficultyFaceObj[2] = this.transform.Find("difficulty/difficulty03");
    this.DifficultyFaceObj[3] = this.transform.Find("difficulty/difficulty04");
    this.DifficultyFaceObj[4] = this.transform.Find("difficulty/difficulty05");
    this.DifficultyTextObj = this.transform.Find("difficultyText");
    this.MedalRecordObj = new Transform[4];
    this.MedalRecordObj[0] = this.transform.Find("limitTime01");
    this.MedalRecordObj[1] = this.transform.Find("limitTime02");
    this.MedalRecordObj[2] = this.transform.Find("limitTime03");
    this.MedalRecordObj[3] = this.transform.Find("limitTime04");
    // Stages below index 9 load a name with a zero pad, so index 0 loads "landIconStage01" and
    // index 9 loads "landIconStage10".
    if (Global.stageNum < 9) {
      this.landIconPrefab = ((Transform)Resources.Load("prefabs/landIcon/landIconStage0" + (Global.stageNum + 1), typeof(Transform)));
    } else {
      this.landIconPrefab = ((Transform)Resources.Load("prefabs/landIcon/landIconStage" + (Global.stageNum + 1), typeof(Transform)));
    }
    // The icon is parented under "landIconPoint" and moved to its local origin so it sits exactly
    // on that point.
    Transform transform = (Transform)UnityEngine.Object.Instantiate((UnityEngine.Object)this.landIconPrefab);
    transform.parent = this.transform.Find("landIconPoint");
    transform.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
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

  /// <summary>
  /// The record is read from a key built from land, level and stage, ending in "_0". It holds
  /// hundredths of a second, so 1234 shows as "12.34" and 1205 as "12.05".
  /// </summary>
  public virtual void BestRecordFunc()
  {
    int num = PlayerPrefs.GetInt("Rank_" + Global.landNum + "_" + Global.levelNum + "_" + Global.stageNum + "_0");
    string text = "" + (num / 100);
    string text2 = null;
    string text3;
    // Values from 0 to 9 need a padding zero, or 1205 would read "12.5".
    if (num % 100 > 9) {
      text3 = "." + (num % 100);
      text2 = text3;
    } else {
      text3 = ".0" + (num % 100);
      text2 = text3;
    }
    // A missing key reads as 0, which is shown as "-.--" rather than "0.00".
    if (num > 0) {
      ((TextMesh)((Component)this.BestRecordObj).GetComponent(typeof(TextMesh))).text = text + text2;
    } else {
      ((TextMesh)((Component)this.BestRecordObj).GetComponent(typeof(TextMesh))).text = "-.--";
    }
  }

  /// <summary>
  /// timeLimit is read in reverse, so limitTime01 shows timeLimit[3] and limitTime04 shows
  /// timeLimit[0]. The array must hold at least 4 entries.
  /// </summary>
  public virtual void MedlaRecFunc()
  {
    stageProperty stageProperty = (stageProperty)UnityEngine.Object.FindObjectOfType(typeof(stageProperty));
    float[] array = new float[4];
    // The new array is replaced straight away, so only stageProperty.timeLimit is used.
    array = stageProperty.timeLimit;
    int num = 0;
    while (num < this.MedalRecordObj.Length) {
      string text = "" + array[3 - num];
      ((TextMesh)((Component)this.MedalRecordObj[num]).GetComponent(typeof(TextMesh))).text = text;
      num++;
    }
  }

  /// <summary>
  /// Only one face is shown. num must be 0 to 4, otherwise the indexing throws after every face has
  /// already been hidden.
  /// </summary>
  public virtual void DifficultFaceFunc(int num)
  {
    int num2 = 0;
    while (num2 < this.DifficultyFaceObj.Length) {
      ((Component)this.DifficultyFaceObj[num2]).gameObject.active = false;
      num2++;
    }
    ((Component)this.DifficultyFaceObj[num]).gameObject.active = true;
  }

  /// <summary>
  /// num must be 0 to 4, matching the face indices in DifficultFaceFunc.
  /// </summary>
  public virtual void DifficultTextFunc(int num)
  {
    string[] array;
    (array = new string[5])[0] = "Very easy";
    array[1] = "Easy";
    array[2] = "Normal";
    array[3] = "Hard";
    array[4] = "Very hard";
    string[] text = array;
    ((TextMesh)((Component)this.DifficultyTextObj).GetComponent(typeof(TextMesh))).text = text[num];
  }

  public virtual void Main()
  {
  }
}
