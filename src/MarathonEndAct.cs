using System;
using UnityEngine;

/// <summary>
/// End-of-marathon screen. It shows the laps and the coin total for the run, and saves the lap
/// record.
/// </summary>
[Serializable]
public class MarathonEndAct : MonoBehaviour
{
  public virtual void Start()
  {
    ((TextMesh)((Component)((Component)this).transform.Find("lapStar/lapNumber")).GetComponent(typeof(TextMesh))).text = "" + Global.marathonLap;
    ((TextMesh)((Component)((Component)this).transform.Find("dialogueSmall/addCoin/coinNumber")).GetComponent(typeof(TextMesh))).text = "" + this.CoinTotal();
    this.SaveMarathon();
  }

  public virtual void Update()
  {
  }

  public virtual void SaveMarathon()
  {
    string text = "marathon_" + Global.stageNum;
    int record = PlayerPrefs.GetInt(text);
    if (Global.marathonLap > record) {
      PlayerPrefs.SetInt(text, Global.marathonLap);
    }
  }

  /// <summary>
  /// Same per-lap rule as LapStarAct: 50 + 20 × (lap − 1) up to lap 19, then 500. For 3 laps this
  /// gives 50 + 70 + 90 = 210. It returns 0 when marathonLap is 0 or less.
  /// </summary>
  public virtual int CoinTotal()
  {
    int num = 0;
    int num2 = 0;
    for (int i = 0; i < Global.marathonLap; i++) {
      if (i + 1 < 20) {
        num2 = 50 + i * 20;
      } else {
        num2 = 500;
      }
      num += num2;
    }
    return num;
  }

  public virtual void Main()
  {
  }
}
