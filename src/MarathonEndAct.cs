/*
 * Marathon end screen. It shows the lap count and the total coins earned over all laps, then saves
 * the lap count as the stage's record when it is higher.
 */
using System;
using UnityEngine;

[Serializable]
public class MarathonEndAct : MonoBehaviour
{
  public virtual void Start()
  {
    ((TextMesh)this.transform.Find("lapStar/lapNumber").GetComponent(typeof(TextMesh))).text = "" + Global.marathonLap;
    ((TextMesh)this.transform.Find("dialogueSmall/addCoin/coinNumber").GetComponent(typeof(TextMesh))).text = "" + this.CoinTotal();
    this.SaveMarathon();
  }

  public virtual void Update()
  {
  }

  public virtual void SaveMarathon()
  {
    string key = "marathon_" + Global.stageNum;
    int record = PlayerPrefs.GetInt(key);
    // Only a strictly higher lap count overwrites the saved record.
    if (Global.marathonLap > record) {
      PlayerPrefs.SetInt(key, Global.marathonLap);
    }
  }

  public virtual int CoinTotal()
  {
    int total = 0;
    int lapCoins = 0;
    // Uses the same per-lap rate as LapStarAct, with lap number i + 1. Three laps give 50 + 70 +
    // 90 = 210, and zero laps give 0.
    for (int i = 0; i < Global.marathonLap; i++) {
      if (i + 1 < 20) {
        lapCoins = 50 + i * 20;
      } else {
        lapCoins = 500;
      }
      total += lapCoins;
    }
    return total;
  }

  public virtual void Main()
  {
  }
}
