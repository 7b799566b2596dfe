/*
 * Fills a result panel for the current land and difficulty level from PlayerPrefs. Start finds the
 * face, star, title text and ten record-time texts. It then runs checkLandClear, which clears
 * clearToggle if any of the ten stages has no rank, then StagePart, which picks the face, star
 * mesh and title text, then RecordPart, which writes each stage's time against its limit.
 * checkLandClear must come before StagePart, because the clear or mode wording and the loop
 * animation both depend on clearToggle.
 */
using UnityEngine;

[System.Serializable]
public class DifResultAct : MonoBehaviour
{
	//===============================================================================
	//  Init
	//===============================================================================
    Transform FaceObj;
    Transform StarObj;
    Transform DifTextObj;
    Transform[] RecTimeObj;
    /// <summary>
    /// Starts true and is only ever cleared, so a single unranked stage marks the level as not
    /// cleared.
    /// </summary>
    bool clearToggle = true;
    
    public Material whiteFontMat;
    public Material yellowFontMat;
    public Material NotYetFontMat;
    
    /// <summary>
    /// Indexed by Global.levelNum. FaceMat holds two materials: one for levels 0 to 3 and one for
    /// level 4 and above.
    /// </summary>
    public Mesh[] FaceMesh;
    public Material[] FaceMat;
    
    public Mesh[] StarMesh;

	//===============================================================================
	//  Setup Method
	//===============================================================================
    public void Start ()
    {
        FaceObj = transform.Find("title/difficultyFace");
        StarObj = transform.Find("title/difficultyStar");
        DifTextObj = transform.Find("title/resultText");
        RecTimeObj = new Transform[10];

        for (int i = 0; i < RecTimeObj.Length; i++)
        {
            // Builds the names stageList/stage00Num to stage09Num; a single digit is enough
            // because there are exactly ten.
            string str = "stageList/stage0" + i + "Num";
            RecTimeObj[i] = transform.Find(str);
        }

        checkLandClear();
        StagePart();
        RecordPart();

        if (clearToggle)
        {
            animation.PlayQueued("difResultLoop");
        }
    }

	//===============================================================================
    public void Update ()
    {
	}

	//===============================================================================
    //  Method Call
	//===============================================================================
   	//===============================================================================
    public void checkLandClear()
    {
       for (int i = 0; i < 10; i++)
        {
            // Keys follow the pattern Rank_land_level_stage_0, and a missing key reads as 0, which
            // counts as unranked.
            string str = "Rank_" + Global.landNum + "_" + Global.levelNum + "_" + i + "_0";
            int tempRank = PlayerPrefs.GetInt(str);

            if (tempRank == 0)
            {
                clearToggle = false;
            }
        }
    }
    
   	//===============================================================================
    public void StagePart()
    {
        if (Global.levelNum < 4)
        {
            ((MeshFilter)FaceObj.GetComponent(typeof(MeshFilter))).mesh = FaceMesh[Global.levelNum];
            FaceObj.renderer.material = FaceMat[0];
        }
        else
        {
            ((MeshFilter)FaceObj.GetComponent(typeof(MeshFilter))).mesh = FaceMesh[Global.levelNum];
            FaceObj.renderer.material = FaceMat[1];
        }
        
        // Above 70 uses StarMesh[3], 51 to 70 uses [2], 21 to 50 uses [1], and anything lower uses
        // [0]; for example, a total of 60 picks [2].
        int totalStar = Load2SaveStage();
        if (totalStar > 70)
        {
            ((MeshFilter)StarObj.GetComponent(typeof(MeshFilter))).mesh = StarMesh[3];
        }else if (totalStar > 50)
        {
            ((MeshFilter)StarObj.GetComponent(typeof(MeshFilter))).mesh = StarMesh[2];
        }else if (totalStar > 20)
        {
            ((MeshFilter)StarObj.GetComponent(typeof(MeshFilter))).mesh = StarMesh[1];
        }else
        {
            ((MeshFilter)StarObj.GetComponent(typeof(MeshFilter))).mesh = StarMesh[0];
        }

       	// The five entries cover levelNum 0 to 4, and the wording depends on clearToggle.
       	string[] difText = new string[5];
        if(clearToggle){
            difText[0] = "Very easy clear!";
            difText[1] = "Easy clear!";
            difText[2] = "Normal clear!";
            difText[3] = "Hard clear!";
            difText[4] = "Very hard clear!";
        }else{
            difText[0] = "Very easy mode";
            difText[1] = "Easy mode";
            difText[2] = "Normal mode";
            difText[3] = "Hard mode";
            difText[4] = "Very hard mode";
        }
        
        ((TextMesh)DifTextObj.GetComponent(typeof(TextMesh))).text = difText[Global.levelNum];

    }

   	//===============================================================================
    public int Load2SaveStage()
    {
        int stageCount = 0;
        string presKey = null;
        for (int i = 0; i < 10; i++)
        {
            // A saved state s above zero adds 2^(s-1): state 1 adds 1, state 2 adds 2 and state 3
            // adds 4, so ten stages at state 3 total 40.
            presKey = "stage_" + Global.landNum + "_" + Global.levelNum + "_" + i;
            int state = PlayerPrefs.GetInt(presKey);
            
            if(state > 0){
                int tempInt = (int)Mathf.Pow(2, (state-1));
                
                stageCount = stageCount + tempInt;
            }
        }

        return stageCount;
    }

   	//===============================================================================
    public void RecordPart()
    {
        for (int i = 0; i < 10; i++)
        {
            // Path numbers are one-based while i and levelNum are zero-based; for example, i=2 at
            // level 1 loads stage3_dif2Time.
            GameObject stageRecord = (GameObject)Resources.Load("prefabs/stageDifficultTime1/stage" + (i + 1) + "_dif" + (Global.levelNum + 1) + "Time", typeof(GameObject));
            stageProperty timeProperty = (stageProperty)stageRecord.GetComponent(typeof(stageProperty));
            
            string str = "Rank_" + Global.landNum + "_" + Global.levelNum + "_" + i + "_0";

            int tempRank = PlayerPrefs.GetInt(str);
            // The limit is multiplied by 100 to compare it with the stored value in hundredths.
            // Example: with limit 10, a stored 1234 gives temp 234, shown as +2.34 in white, and
            // 950 gives -50, shown as -0.50 in yellow. A temp of exactly 0 goes to the yellow
            // branch and shows -0.00.
            int temp = (int)(tempRank - (timeProperty.timeLimit[0] * 100));
           
            // A stage with no stored rank (0) skips the comparison and shows No data in the
            // not-yet material.
            if(tempRank > 0){
                string str3 = "";
                
                if(temp > 0){
                    str3 = "+";
                    
                    ((TextMesh)RecTimeObj[i].GetComponent(typeof(TextMesh))).renderer.material = whiteFontMat;
                }else{
                    ((TextMesh)RecTimeObj[i].GetComponent(typeof(TextMesh))).renderer.material = yellowFontMat;

                    str3 = "-";
                }

                // Integer division truncates toward zero and the sign is added separately, so both
                // parts are taken as absolute values.
                int tempTemp = Mathf.Abs(temp / 100);
                int tempRemainder = Mathf.Abs(temp % 100);

                // Pads the hundredths to two digits, so a remainder of 5 shows as .05.
                if (tempRemainder < 10)
                {
                    ((TextMesh)RecTimeObj[i].GetComponent(typeof(TextMesh))).text = str3 + tempTemp + ".0" + tempRemainder;
                }else{
                    ((TextMesh)RecTimeObj[i].GetComponent(typeof(TextMesh))).text = str3 + tempTemp + "." + tempRemainder;
                }
            }else{
                ((TextMesh)RecTimeObj[i].GetComponent(typeof(TextMesh))).renderer.material = NotYetFontMat;

                ((TextMesh)RecTimeObj[i].GetComponent(typeof(TextMesh))).text = "No data";
            }
        }
    }

	//===============================================================================
	//  End Method
	//===============================================================================
}
