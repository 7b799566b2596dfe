/*
 * Builds the marathon list. Start finds four children, marathon01 to marathon04, and reads each
 * one's saved lap record from the keys marathon_0 to marathon_3. It then writes each record into
 * that child's "record" text. LoadStageInfo must run before SettingStage, or every record shows 0.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MarathonAct : MonoBehaviour
{
  private Transform[] MarathonListObj = null;

  private int[] marathonListInfo = null;

  public virtual void Start()
  {
    this.marathonListInfo = new int[4];
    this.MarathonListObj = new Transform[4];
    for (int i = 0; i < 4; i++) {
      // Child names count from 1, so i = 0 finds "marathon01".
      this.MarathonListObj[i] = this.transform.Find("marathon0" + (i + 1));
    }
    this.LoadStageInfo();
    this.SettingStage();
  }

  public virtual void Update()
  {
  }

  public virtual void SettingStage()
  {
    int i = 0;
    while (i < 4) {
      ((TextMesh)this.MarathonListObj[i].transform.Find("record").GetComponent(typeof(TextMesh))).text = "" + this.marathonListInfo[i];
      i++;
    }
  }

  public virtual void LoadStageInfo()
  {
    for (int i = 0; i < 4; i++) {
      // Keys count from 0, matching the "marathon_" + Global.stageNum keys written by LapStarAct
      // and MarathonEndAct.
      string key = "marathon_" + i;
      this.marathonListInfo[i] = PlayerPrefs.GetInt(key);
    }
  }

  public virtual void Main()
  {
  }
}
