using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class nameReplace : MonoBehaviour
{
    public virtual void Start()
    {
        nameText = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
        // landNum 99 uses the marathon name list, values below 99 use the stage list. Above 99
        // nameListPrefab stays null and the next line fails.
        if (Global.landNum == 99)
            nameListPrefab = (Transform)
                Resources.Load("prefabs/marathonNameList", typeof(Transform));
        else if (Global.landNum < 99)
            nameListPrefab = (Transform)
                Resources.Load("prefabs/stageNameList", typeof(Transform));
        nameList nameList = (nameList)nameListPrefab.GetComponent(typeof(nameList));
        nameText.text = nameList.names[Global.stageNum];
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

    private TextMesh nameText;
    private Transform nameListPrefab;
}
