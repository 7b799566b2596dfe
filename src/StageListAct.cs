/*
 * Builds a ten-stage select panel. Start reads saved results from PlayerPrefs, then unlocks and
 * adds a medal to each stage, and shows a face and label for the current level. LoadStageInfo must
 * run before SettingStage, since SettingStage reads the stageInfo array that it fills. Child
 * objects are found by name, so the tenth ones are named lockIcon010 and medal010.
 */
using UnityEngine;

public class StageListAct : MonoBehaviour {
	public Mesh[]		MedalMesh;
	public Mesh[]		FaceMesh;
	public Material[]	FaceMat;
	Transform[]			LockObj;
	Transform[]			MedalObj;
	Transform			FaceObj;
	Transform			DifTextObj;
	int[]				stageInfo;

	// Use this for initialization
	void Start () {
		stageInfo = new int[10];
		LockObj = new Transform[10];
		MedalObj = new Transform[10];

		for(int i=0; i<10; i++)
		{
			LockObj[i] = transform.Find("lockIcon0" + (i+1));
			MedalObj[i] = transform.Find("medal0" + (i+1));
		}

		LoadStageInfo();
		SettingStage();
		difficultyFaceGen();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public virtual void difficultyFaceGen () {
		FaceObj = transform.Find("difficultyFace");

		// Levels below 4 use the first face material and the rest use the second. FaceMesh and the
		// five labels are indexed directly by levelNum, so levelNum must be 0 to 4.
		if(Global.levelNum < 4)
		{
			((MeshFilter)FaceObj.GetComponent(typeof(MeshFilter))).mesh = FaceMesh[Global.levelNum];
			FaceObj.renderer.material = FaceMat[0];
		}else
		{
			((MeshFilter)FaceObj.GetComponent(typeof(MeshFilter))).mesh = FaceMesh[Global.levelNum];
			FaceObj.renderer.material = FaceMat[1];
		}

		DifTextObj = transform.Find("difficultyFace/difficultyText");
		string[] diffcultStr = {"Very easy", "Easy", "Normal", "Hard", "Very hard"};
		((TextMesh)DifTextObj.GetComponent(typeof(TextMesh))).text = diffcultStr[Global.levelNum];
	}

	public virtual void SettingStage () {
		for(int i=0; i<10; i++)
		{
			// A stored value n above 0 hides the lock and picks medal mesh n-1, so 3 gives
			// MedalMesh[2]. A value of 0 keeps the lock and shows MedalMesh[0].
			if(stageInfo[i] > 0)
			{
				LockObj[i].gameObject.SetActiveRecursively(false);
				((MeshFilter)MedalObj[i].GetComponent(typeof(MeshFilter))).mesh = MedalMesh[stageInfo[i] - 1];
			}else
				((MeshFilter)MedalObj[i].GetComponent(typeof(MeshFilter))).mesh = MedalMesh[0];
		}

	}

	public virtual void LoadStageInfo () {
		for(int i=0; i<10; i++)
		{
			// Keys have the form stage_<land>_<level>_<index>, so land 1, level 2, stage 0 gives
			// stage_1_2_0; a missing key reads as 0.
			string Location = "stage_" + Global.landNum + "_" + Global.levelNum + "_" + i;

			stageInfo[i] = PlayerPrefs.GetInt(Location);
		}

		// With nothing saved, the first stage gets value 1, so it is unlocked and shows
		// MedalMesh[0].
		if(stageInfo[0] == 0)
			stageInfo[0] = 1;

	}

	/// <summary>
	/// Valid only after Start has filled stageInfo; num must be 0 to 9.
	/// </summary>
	public virtual int _GetStageInfo(int num) {
		return stageInfo[num];
	}
}
