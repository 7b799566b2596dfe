using UnityEngine;

[System.Serializable]
public class linkFaceTitleMaReplace : MonoBehaviour
{
    /// <summary>
    /// The text prints the number, with 0 when no lap is saved.
    /// </summary>
    private int marathonLap;

    public virtual void Start()
    {
        LoadStageInfo();
        ((TextMesh) transform.Find("record").GetComponent(typeof (TextMesh))).text = string.Empty + marathonLap;
    }

    public virtual void Update()
    {
    }

    public virtual void LoadStageInfo()
    {
        var readString = "marathon_" + 0;
        marathonLap = PlayerPrefs.GetInt(readString);
    }
}
