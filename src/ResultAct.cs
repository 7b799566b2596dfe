/*
 * Runs the end-of-stage result flow. The run's time, in hundredths of a second, is graded against
 * rankRecord into a medal from 0 to 4, and a six-slot best-time table per stage is kept in
 * PlayerPrefs. Start resolves the text meshes and loads the table; Update mirrors the item counts
 * and eases the head marker toward tangyaHeadPos. ResultLevel must run after a finished run,
 * because it inserts the time into numRank and creates resultBoxObj; RankResul and NextResult then
 * destroy that box and replace it.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ResultAct : MonoBehaviour
{
    /// <summary>
    /// Medal thresholds in hundredths, compared at indices 0 to 3 in order; a time at or below
    /// rankRecord[0] earns medal 0, and one above rankRecord[3] earns medal 4.
    /// </summary>
    public int[] rankRecord;
    public GameObject RankObj;

    public GameObject RecordObj;

    public GameObject TangyaHeadObj;

    public GameObject TangyaHeadRankObj;

    public GameObject[] RecodeTimeObj;

    /// <summary>
    /// Needs at least six entries, one for each numRank slot.
    /// </summary>
    public GameObject[] RecodeRankObj;

    private Transform resultBoxObj;

    private Transform nextBoxObj;

    private TextMesh CoinNum;

    private TextMesh TorboNum;
    private TextMesh ProtectNum;
    private RunRun RunScript;

    private int previousMedalVar;

    /// <summary>
    /// Six local y positions for the head marker, rising from index 0 to index 5; medal 4 sits at
    /// index 0.
    /// </summary>
    private float[] headPos;

    /// <summary>
    /// Six best times in ascending order, where 0 marks an empty slot; the key is the current land,
    /// level and stage.
    /// </summary>
    private int[] numRank;
    private string[] arrayRank;
    private float tangyaHeadPos;

    /// <summary>
    /// 1-based table position of this run, or 0 when ReRank returns -1 because the run did not
    /// enter the table.
    /// </summary>
    private int numberRank = 0;

    public virtual void Start()
    {
        arrayRank = new string[6];
        numRank = new int[6];
        headPos = new float[6];
        this.headPos[0] = (-0.2018434f);
        this.headPos[1] = (-0.1613837f);
        this.headPos[2] = (-0.08239657f);
        this.headPos[3] = (-0.003409445f);
        this.headPos[4] = (0.07622617f);
        this.headPos[5] = (0.1044855f);

        this.CoinNum = (TextMesh)this.transform.Find("UI_Anchor/coinIcon/coinNumber").GetComponent(typeof(TextMesh));
        this.TorboNum = (TextMesh)this.transform.Find("UI_Anchor/turboIcon/turboNumber").GetComponent(typeof(TextMesh));
        this.ProtectNum = (TextMesh)this.transform.Find("UI_Anchor/turboIcon/ProtectIcon/turboNumber").GetComponent(typeof(TextMesh));
        this.RunScript = (RunRun)UnityEngine.Object.FindObjectOfType(typeof(RunRun));

        this.HeadInit();

        // numRank must be allocated before RankLoad fills it. Missing PlayerPrefs keys read as 0,
        // so a new stage starts with empty slots.
        this.RankLoad();
    }

    public virtual void Update()
    {
        this.ItemSync();
        this.SmoothMove();
    }

    public virtual void ItemSync()
    {
        this.CoinNum.text = "" + Global.coin;
        this.TorboNum.text = "" + Global.tuboNum;
        this.ProtectNum.text = "" + Global.protectNum;
    }

    public virtual void HeadInit()
    {
        this.tangyaHeadPos = this.headPos[0];
    }

    public virtual void HurryUpEvent()
    {
        this.transform.Find("timeRecord").animation.Play("TimeHurryUpPop");
        // CompleteOthers starts the loop only after the pop clip finishes.
        this.transform.Find("timeRecord").animation.PlayQueued("TimeHurryUpLoop", QueueMode.CompleteOthers);
    }

    /// <summary>
    /// MedalSetting must come first, because CoinCalculation reads the Global.medalNumber it sets.
    /// A time count of 1234 reaches the box as 12.34 seconds.
    /// </summary>
    public virtual void ResultLevel()
    {
        this.MedalSetting();
        numberRank = (1 + ReRank());
        int timeCnt = this.RunScript._GetPlayTimeCnt();
        float timeResult = timeCnt / 100f;
        int coinResult = this.CoinCalculation();
        int hitCoinNum = this.RunScript._GetHitCoinNum();
        int bump = this.RunScript._GetBumpNum();
        this.resultBoxObj = (Transform)UnityEngine.Object.Instantiate(Resources.Load("prefabs/resultBox", typeof(Transform)));
        resultBox resultBoxScript = (resultBox)this.resultBoxObj.GetComponent("resultBox");
        resultBoxScript.StartCoroutine(resultBoxScript.resultBoxprogress(timeResult, coinResult, hitCoinNum, bump, numberRank));
    }

    public virtual IEnumerator ResultClose()
    {

        this.transform.Find("timeRecord").animation.Play("TimeFullOut");
        // Waits exactly the clip's length before hiding the rank and record objects.
        yield return new WaitForSeconds(this.transform.Find("timeRecord").animation["TimeFullOut"].length);
        this.RankObj.SetActiveRecursively(false);
        this.RecordObj.SetActiveRecursively(false);
    }

    /// <summary>
    /// Formats each threshold as seconds and two-digit hundredths: 1205 gives 12 and 5, shown as
    /// "12.05".
    /// </summary>
    public virtual void SettingRank()
    {
        for (int i = 0; i < rankRecord.Length; i++)
        {
            int seconds = rankRecord[i] / 100;
            int hundredths = rankRecord[i] % 100;
            string timeText = null;
            if (hundredths > 9)
            {
                timeText = (seconds + ("." + hundredths));
            }
            else
            {
                timeText = (seconds + (".0" + hundredths));
            }
            ((TextMesh)RecodeTimeObj[i].GetComponent(typeof(TextMesh))).text = timeText.ToString();
        }
    }

    /// <summary>
    /// Grades like MedalSetting, then also moves the head marker and saves stage progress. With
    /// thresholds 3000, 3500, 4000 and 5000, a time of 3600 earns medal 2.
    /// </summary>
    public virtual void MoveHead()
    {
        this.RunScript._SetCurrentPlay(PlayLevel.result);
        int timeCnt;
        timeCnt = this.RunScript._GetPlayTimeCnt();

        string rname = "stage_" + Global.landNum + "_" + Global.levelNum + "_" + Global.stageNum;

        previousMedalVar = PlayerPrefs.GetInt(rname);

        int medal = 0;
        if (timeCnt <= this.rankRecord[0])
        {
            medal = 0;
        }
        else
        {
            if (timeCnt <= this.rankRecord[1])
            {
                medal = 1;
            }
            else
            {
                if (timeCnt <= this.rankRecord[2])
                {
                    medal = 2;
                }
                else
                {
                    if (timeCnt <= this.rankRecord[3])
                    {
                        medal = 3;
                    }
                    else
                    {
                        medal = 4;
                    }
                }
            }
        }
        Global.medalNumber = medal;
        this.HeadPosition(medal, timeCnt);
        print("aas");
        StageSave(medal);
    }

    public virtual void MedalSetting()
    {
        this.RunScript._SetCurrentPlay(PlayLevel.result);
        int timeCnt;
        timeCnt = this.RunScript._GetPlayTimeCnt();
        int medal = 0;
        if (timeCnt <= this.rankRecord[0])
        {
            medal = 0;
        }
        else
        {
            if (timeCnt <= this.rankRecord[1])
            {
                medal = 1;
            }
            else
            {
                if (timeCnt <= this.rankRecord[2])
                {
                    medal = 2;
                }
                else
                {
                    if (timeCnt <= this.rankRecord[3])
                    {
                        medal = 3;
                    }
                    else
                    {
                        medal = 4;
                    }
                }
            }
        }
        Global.medalNumber = medal;
        print("medalNumber = " + Global.medalNumber);
    }

    /// <summary>
    /// Maps the time linearly inside its medal band. For medal m from 1 to 3, rankRecord[m] lands
    /// on headPos[4-m] and rankRecord[m-1] lands on headPos[5-m]. For example, with thresholds 3000
    /// and 3500 and medal 1 at 3250, bandTime is 500 and timeUnder is 250, so the result is
    /// headPos[3] plus half of 0.0796, about 0.0364. Medal 0 spans from 0 up to rankRecord[0].
    /// </summary>
    public virtual void HeadPosition(int medal, int time)
    {
        int bandTime;
        bandTime = 0;
        float range;
        range = 0f;
        int timeUnder;
        timeUnder = 0;
        float offset;
        offset = 0f;
        if (medal == 0)
        {
            bandTime = this.rankRecord[0];
            range = this.headPos[5] - this.headPos[4];
            timeUnder = (this.rankRecord[0] - time);
            offset = timeUnder * range / bandTime;
            tangyaHeadPos = offset + this.headPos[4];
        }
        else
        {
            if (medal < 4)
            {
                bandTime = this.rankRecord[medal] - this.rankRecord[medal - 1];
                range = this.headPos[5 - medal] - this.headPos[4 - medal];
                timeUnder = (this.rankRecord[medal] - time);
                offset = timeUnder * range / bandTime;
                tangyaHeadPos = (offset + this.headPos[4 - medal]);
            }
            else
                tangyaHeadPos = this.headPos[0];
        }
    }

    /// <summary>
    /// Uses the same insertion as ReRank, then moves the rank marker to the matching pointNN row,
    /// or hides it when the run did not place. After that it saves the table and refreshes the
    /// text.
    /// </summary>
    public virtual void ReloadRank()
    {
        int curRank;
        curRank = this.RunScript._GetPlayTimeCnt();
        int minRank;
        minRank = -1;
        for (int i = 0; i < numRank.Length; ++i)
        {
            // The new time goes in at the first slot it ties or beats, or at the first empty slot,
            // and each displaced time is carried down. Inserting 1100 into {1000,1200,0,…} gives
            // {1000,1100,1200,0,…} with minRank 1; a time slower than six filled slots changes
            // nothing.
            if (curRank <= this.numRank[i] || this.numRank[i] == 0)
            {
                if (minRank == -1)
                    minRank = i;
                int temp;
                temp = this.numRank[i];
                this.numRank[i] = curRank;
                curRank = temp;
            }
        }
        if (minRank > -1)
        {
            this.TangyaHeadRankObj.SetActiveRecursively(true);
            string str;
            str = "timeRecord/inGame_rankBG/point0" + (1 + minRank);
            float height;
            height = this.transform.Find(str).position.y;
            var tempVector = this.TangyaHeadRankObj.transform.position;
            tempVector.y = height;
            this.TangyaHeadRankObj.transform.position = tempVector;
        }
        else
            this.TangyaHeadRankObj.SetActiveRecursively(false);
        RankSave();
        RankString();
    }

    /// <summary>
    /// Fills six lines such as "2.    11.00", and empty slots show "-.--".
    /// </summary>
    public virtual void RankString()
    {
        int seconds;
        seconds = 0;
        int hundredths;
        hundredths = 0;
        int i;
        i = 0;
        while (i < numRank.Length)
        {
            if (this.numRank[i] > 0)
            {
                seconds = this.numRank[i] / 100;
                hundredths = this.numRank[i] % 100;
                if (hundredths > 9)
                {
                    this.arrayRank[i] = (1 + i) + ".    " + seconds + "." + hundredths;
                }
                else
                {
                    this.arrayRank[i] = (1 + i) + ".    " + seconds + ".0" + hundredths;
                }
            }
            else
            {
                this.arrayRank[i] = (1 + i) + ".    " + "-.--";
            }
            i++;
        }
        int n;
        n = 0;
        while (n < numRank.Length)
        {
            ((TextMesh)RecodeRankObj[n].GetComponent(typeof(TextMesh))).text = arrayRank[n];
            n++;
        }
    }

    public virtual int _GetLastRankRecord()
    {
        // The slowest time that still earns a medal below 4.
        return this.rankRecord[3];
    }

    public virtual int _GetNumRank(int num)
    {
        return this.numRank[num];
    }

    public virtual void RankResul()
    {
        UnityEngine.Object.Destroy(this.resultBoxObj.gameObject);
        this.resultBoxObj = (Transform)UnityEngine.Object.Instantiate(Resources.Load("prefabs/rankBox", typeof(Transform)));
        rankBox rankBoxScript = (rankBox)this.resultBoxObj.GetComponent("rankBox");
        rankBoxScript.setRankNo(this.numberRank);
        rankBoxScript.StartCoroutine(rankBoxScript.setupDisplay());
    }

    public virtual void NextResult()
    {
        UnityEngine.Object.Destroy(this.resultBoxObj.gameObject);
        this.nextBoxObj = (Transform)UnityEngine.Object.Instantiate(Resources.Load("prefabs/nextBox", typeof(Transform)));
        nextBox nextBoxScript = (nextBox)this.nextBoxObj.GetComponent("nextBox");
        nextBoxScript.StartCoroutine(nextBoxScript.nextBoxDisplay());
    }

    /// <summary>
    /// Coins are a base for the medal plus a per-level amount times Global.levelNum. With medal 1
    /// and level 2 that is 160 + 2 × 2 = 164. Rows are indexed by Global.landNum.
    /// </summary>
    public virtual int CoinCalculation()
    {
        int i;
        UnityScript.Lang.Array[] tableLev = new UnityScript.Lang.Array[1];
        for (i = 0; i < tableLev.Length; i++)
        {
            tableLev[i] = (UnityScript.Lang.Array)new UnityScript.Lang.Array[4];
        }
        tableLev[0][0] = 200;
        tableLev[0][1] = 160;
        tableLev[0][2] = 125;
        tableLev[0][3] = 100;

        UnityScript.Lang.Array[] tableCost = new UnityScript.Lang.Array[1];
        for (i = 0; i < tableCost.Length; i++)
        {
            tableCost[i] = (UnityScript.Lang.Array)new UnityScript.Lang.Array[4];
        }
        tableCost[0][0] = 3;
        tableCost[0][1] = 2;
        tableCost[0][2] = 1;
        tableCost[0][3] = 1;

        int baseCoins = (int)tableLev[Global.landNum][Global.medalNumber];
        int coinsPerLevel = (int)tableCost[Global.landNum][Global.medalNumber];
        return (baseCoins + (coinsPerLevel * Global.levelNum));
    }

    /// <summary>
    /// Same insertion as ReloadRank, and it also saves. It returns the 0-based slot the run took,
    /// or -1.
    /// </summary>
    public virtual int ReRank()
    {
        int curRank;
        curRank = this.RunScript._GetPlayTimeCnt();
        int minRank;
        minRank = -1;
        for (int i = 0; i < numRank.Length; ++i)
        {
            if (curRank <= this.numRank[i] || this.numRank[i] == 0)
            {
                if (minRank == -1)
                    minRank = i;
                int temp;
                temp = this.numRank[i];
                this.numRank[i] = curRank;
                curRank = temp;
            }
        }

        RankSave();

        return minRank;
    }

    public virtual int _GetNumberRank()
    {
        return this.numberRank;
    }

    public virtual void SmoothMove()
    {
        // Moves a deltaTime × 3.5 share of the remaining gap each frame, so the marker slows as it
        // nears tangyaHeadPos; only y changes.
        this.TangyaHeadObj.transform.localPosition = Vector3.Lerp(this.TangyaHeadObj.transform.localPosition, new Vector3(this.TangyaHeadObj.transform.localPosition.x, tangyaHeadPos, this.TangyaHeadObj.transform.localPosition.z), Time.deltaTime * 3.5f);
    }

    public virtual void RankSave()
    {
        for (int i = 0; i < numRank.Length; i++)
        {
            // Slot keys read "Rank_land_level_stage_i".
            PlayerPrefs.SetInt("Rank_" + Global.landNum + "_" + Global.levelNum + "_" + Global.stageNum + "_" + i, this.numRank[i]);
        }
    }

    public virtual void RankLoad()
    {
        for (int i = 0; i < numRank.Length; i++)
        {
            this.numRank[i] = PlayerPrefs.GetInt("Rank_" + Global.landNum + "_" + Global.levelNum + "_" + Global.stageNum + "_" + i);
        }
    }

    /// <summary>
    /// Stores 4 - medal, so medal 0 saves 4 and medal 4 saves 0, and the saved value only ever
    /// rises. For stages below 9, any nonzero record unlocks the next stage by writing 1 when its
    /// value was 0, then starts AniMessage's unlock message with stageNum + 2.
    /// </summary>
    public virtual void StageSave(int medal)
    {
        int record = (4 - medal);
        string key = "stage_" + Global.landNum + "_" + Global.levelNum + "_" + Global.stageNum;
        int savedRecord = PlayerPrefs.GetInt(key);
        if (record > savedRecord)
        {
            PlayerPrefs.SetInt(key, record);
        }
        if (Global.stageNum < 9)
        {
            key = "stage_" + Global.landNum + "_" + Global.levelNum + "_" + (Global.stageNum + 1);
            int nextRecord = PlayerPrefs.GetInt(key);
            if (record > 0 && nextRecord == 0)
            {
                PlayerPrefs.SetInt(key, 1);
                AniMessage aniMsg = (AniMessage)UnityEngine.Object.FindObjectOfType(typeof(AniMessage));
                aniMsg.StartCoroutine(aniMsg.MassageUnlock(Global.stageNum + 2));
            }
        }
    }

    public virtual void Main()
    {
    }
}
