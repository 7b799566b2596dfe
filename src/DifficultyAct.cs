/*
 * Loads saved per-stage results for the current land and shows, for each of five difficulty rows,
 * a star mesh and a percentage label. Start finds the child objects, then LoadSumAndSaveDiff fills
 * diffValue, which SettingDiff turns into display and _GetDiffValue exposes.
 */
using UnityEngine;

public class DifficultyAct : MonoBehaviour
{
	
	public Mesh[] StarMesh;
	Transform[] DiffStarObj;
	Transform[] DiffPercentObj;
	
	int[] diffValue;
	
	
	public virtual void Start()
	{
		
		// Children must be named difficultyStar01 to 05 and diffPercent01 to 05; a missing one
		// leaves a null that SettingDiff would dereference.
		diffValue 			= new int[5];
		DiffStarObj			= new Transform[5];
		DiffPercentObj		= new Transform[5];
		
		for (int i=0; i<5; i++)
		{
			DiffStarObj[i]			= transform.Find("difficultyStar0"+(i+1));
			DiffPercentObj[i]		= transform.Find("diffPercent0"+(i+1));
		}
	
		// Must run before SettingDiff, which reads diffValue.
		LoadSumAndSaveDiff();
		SettingDiff();
		
	}
	
	public virtual void Update()
	{
		
	}
	public virtual void SettingDiff()
	{
		
		for (int i=0; i<5; i++)
		{
			
			int starNum = 0;
			
			// The thresholds give a mesh index from 0 to 3, so StarMesh needs at least four
			// meshes.
			if( diffValue[i]>70 )			starNum = 3;
			else if( diffValue[i]>50 )		starNum = 2;
			else if( diffValue[i]>20 )		starNum = 1;
			else									starNum = 0;
			
			// Integer division: a sum of 40 shows 50%, 7 shows 8%, and sums above 80 exceed 100%.
			int percValue = ( diffValue[i]*100 )/80;
			
			((MeshFilter)DiffStarObj[i].GetComponent(typeof(MeshFilter))).mesh = StarMesh[starNum];
			((TextMesh)DiffPercentObj[i].GetComponent(typeof(TextMesh))).text = ""+percValue+"%";
		}
	}
	public virtual int _GetDiffValue(  int num   )
	{
		return diffValue[num];
	}
	public virtual void LoadSumAndSaveDiff()
	{
		int i;
		int j;
		
		int tumpSum;
		int tumpPow;
		
		string strName = null;
		
		int loadVar;
		
		for (i=0; i<5; i++)
		{
			tumpSum = 0;
			for (j=0; j<10; j++)
			{
				strName = "stage_"+Global.landNum+"_"+i+"_"+j;
				
				
				loadVar = PlayerPrefs.GetInt(strName);
				
				if( loadVar > 0 )
				{
					// A saved value v above zero adds 2^(v-1), so values 1, 2 and 3 on three
					// stages sum to 7.
					tumpPow = (int)Mathf.Pow(2, loadVar-1);
					tumpSum = tumpSum + tumpPow;
				}
			}
			
			diffValue[i] = tumpSum;
		}
	}
}
