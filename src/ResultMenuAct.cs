/*
 * Builds the results-menu panel: picks the medal mesh for Global.medalNumber, looks up that
 * medal's coin reward in tables filled by CoinTable, shows it, adds it to Global.coin and saves
 * the total to PlayerPrefs. It then chooses between the next-stage button and the land-clear panel
 * by stage number.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ResultMenuAct : MonoBehaviour
{
    /// <summary>
    /// Indexed by Global.medalNumber, so it needs one mesh per medal value.
    /// </summary>
    public Mesh[] MedalMesh;

    private Transform MedalObj;
    private UnityScript.Lang.Array[] coinLev;

    private UnityScript.Lang.Array[] coinAdd;

    public virtual void Start()
    {
        // CoinTable must run first; coinLev and coinAdd stay null until it fills them.
        this.CoinTable();
        this.MedalObj = this.transform.Find("medal");
        ((MeshFilter)MedalObj.GetComponent(typeof(MeshFilter))).mesh = MedalMesh[Global.medalNumber];
        // Same coin table as ResultAct.CoinCalculation; keep the two in step. The coin reward is
        // applied and saved each time this object starts.
        int val1 = (int)coinLev[Global.landNum][Global.medalNumber];
        int val2 = (int)coinAdd[Global.landNum][Global.medalNumber];
        // Base coins plus a per-level bonus: medal 2 at level 3 gives 125 + 1 * 3 = 128.
        int val = (val1 + (val2 * Global.levelNum));
        ((TextMesh)this.transform.Find("plusCoin").GetComponent(typeof(TextMesh))).text = "+" + val;
        Global.coin += val;
        PlayerPrefs.SetInt("coin", Global.coin);
        // After stage 9 the land-clear panel replaces the next-stage button.
        if (Global.stageNum < 9)
        {
            this.transform.Find("resultNext").gameObject.active = true;
            this.transform.Find("resultLandClear").gameObject.active = false;
        }
        else
        {
            this.transform.Find("resultNext").gameObject.active = false;
            this.transform.Find("resultLandClear").gameObject.active = true;
        }
    }

    public virtual void Update()
    {
    }

    public virtual void CoinTable()
    {
        int i;
        // Single row, so landNum must be 0; columns are medals 0 to 3.
        this.coinLev = new UnityScript.Lang.Array[1];
        for (i = 0; i < coinLev.Length; i++)
        {
            coinLev[i] = (UnityScript.Lang.Array)new UnityScript.Lang.Array[4];
        }
        coinLev[0][0] = 200;
        coinLev[0][1] = 160;
        coinLev[0][2] = 125;
        coinLev[0][3] = 100;

        this.coinAdd = new UnityScript.Lang.Array[1];
        for (i = 0; i < coinAdd.Length; i++)
        {
            coinAdd[i] = (UnityScript.Lang.Array)new UnityScript.Lang.Array[4];
        }
        coinAdd[0][0] = 3;
        coinAdd[0][1] = 2;
        coinAdd[0][2] = 1;
        coinAdd[0][3] = 1;
    }

    public virtual void Main()
    {
    }
}
