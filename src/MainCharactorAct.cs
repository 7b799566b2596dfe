/*
 * Shows one of two character models, MB02 or MB03, and hides the other. Start restores the saved
 * index from the "CharNum" key, and SelectChar does the same swap while also moving the bgCamMove
 * camera.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MainCharactorAct : MonoBehaviour
{
  private Transform[] CharSelectObj = null;

  public virtual void Start()
  {
    // GetInt returns 0 when nothing is saved, so the first model, MB02, shows by default.
    Global.charNumber = PlayerPrefs.GetInt("CharNum");
    this.CharSelectObj = new Transform[2];
    this.CharSelectObj[0] = this.transform.Find("MB02");
    this.CharSelectObj[1] = this.transform.Find("MB03");
    this.StartChar(Global.charNumber);
  }

  /// <summary>
  /// num must be 0 or 1; any other value hides both models and then throws on the indexing.
  /// </summary>
  public virtual void StartChar(int num)
  {
    int i = 0;
    while (i < this.CharSelectObj.Length) {
      this.CharSelectObj[i].gameObject.SetActiveRecursively(false);
      i++;
    }
    this.CharSelectObj[num].gameObject.SetActiveRecursively(true);
  }

  public virtual void SelectChar(int num)
  {
    for (int i = 0; i < this.CharSelectObj.Length; i++) {
      this.CharSelectObj[i].gameObject.SetActiveRecursively(false);
    }
    bgCamMove bgCamMove = (bgCamMove)UnityEngine.Object.FindObjectOfType(typeof(bgCamMove));
    // The camera is given num + 1, so character 0 maps to camera target 1.
    bgCamMove.moveCamTo(num + 1);
    this.CharSelectObj[num].gameObject.SetActiveRecursively(true);
  }

  public virtual void Main()
  {
  }
}
