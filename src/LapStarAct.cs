/*
 * On start, shows the lap just finished and pays its coin reward into Global.coin, saving the
 * total to PlayerPrefs. If the lap beats the saved marathon record, it plays the new-record
 * animation and stores the lap.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LapStarAct : MonoBehaviour
{
  public virtual void Start()
  {
    ((TextMesh)this.transform.Find("lapNumber").GetComponent(typeof(TextMesh))).text = "" + Global.marathonLap;
    int coinReward;
    // Lap 1 pays 50, lap 5 pays 130 and lap 19 pays 410; from lap 20 on, every lap pays a flat
    // 500.
    if (Global.marathonLap < 20) {
      coinReward = 50 + (Global.marathonLap - 1) * 20;
    } else {
      coinReward = 500;
    }
    ((TextMesh)this.transform.Find("addCoin/coinNumber").GetComponent(typeof(TextMesh))).text = "+" + coinReward;
    Global.coin += coinReward;
    PlayerPrefs.SetInt("coin", Global.coin);
    string key = "marathon_" + Global.stageNum;
    // Only a strictly higher lap count replaces the record and plays the pop animation.
    if (Global.marathonLap > PlayerPrefs.GetInt(key)) {
      this.animation.PlayQueued("marathonLapNewRecordPop", QueueMode.PlayNow);
      PlayerPrefs.SetInt(key, Global.marathonLap);
    }
  }

  public virtual void Update()
  {
  }

  public virtual void Main()
  {
  }
}
