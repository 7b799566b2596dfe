/*
 * Marathon version of the intro panel. Awake finds the best-record text, Start loads a marathon
 * land icon for Global.stageNum and places it on landIconPoint, and DescStart shows the lap record
 * saved under "marathon_" plus the stage number.
 */
using System;
using UnityEngine;

[Serializable]
public class IntroDescMaAct : MonoBehaviour
{
  private Transform BestRecObj = null;

  private Transform landIconPrefab = null;

  public virtual void Awake()
  {
    this.BestRecObj = this.transform.Find("bestRecordNum");
  }

  public virtual void Start()
  {
    this.landIconLoad();
  }

  public virtual void landIconLoad()
  {
    // The number is padded to two digits below 9, for example stageNum 2 loads
    // "landIconMarathon03".
    if (Global.stageNum < 9) {
      this.landIconPrefab = ((Transform)Resources.Load("prefabs/landIcon/landIconMarathon0" + (Global.stageNum + 1), typeof(Transform)));
    } else {
      this.landIconPrefab = ((Transform)Resources.Load("prefabs/landIcon/landIconMarathone" + (Global.stageNum + 1), typeof(Transform)));
    }
    Transform landIcon = (Transform)UnityEngine.Object.Instantiate(this.landIconPrefab);
    landIcon.parent = this.transform.Find("landIconPoint");
    landIcon.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
  }

  public virtual void Update()
  {
  }

  /// <summary>
  /// Shows 0 when no record is saved, since GetInt defaults to 0.
  /// </summary>
  public virtual void DescStart()
  {
    ((TextMesh)this.BestRecObj.GetComponent(typeof(TextMesh))).text = "" + PlayerPrefs.GetInt("marathon_" + Global.stageNum);
  }

  public virtual void Main()
  {
  }
}
