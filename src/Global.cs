/*
 * Static fields hold settings, selections, currency and equipment state shared across scripts
 * without an instance, such as landNum, which DifficultyAct puts into its PlayerPrefs keys.
 */
using UnityEngine;

public class Global : MonoBehaviour
{
	
	
	
	public static bool sensorController = true;
	
	
	
	public static float thangyaSpeed;
	
	public static float screenWidth			= 960;
	public static float screenHeight		= 640;
	
	public static bool turnBoard		= false;
	
	/// <summary>
	/// Stays 99 until some code assigns a land, and is part of every stage save key built in
	/// DifficultyAct.
	/// </summary>
	public static int landNum			= 99;
	
	public static bool isCamMove;

	public static int isBubbleStopIOCount		= 0;

	public static int restoreCount				= 0;
	public static int restoreFlag				= 0;

	public static int char_0					= 30000;

	
	
	public static int previousMedalVar;
	
	
	
	public static float volumeValue;
	public static int SensValue;
	
	public static int controlMethod;

	public static int charNumber;
	public static int levelNum;

	
	public static int stageNum;
	
	
	public static int titleEvent;


	public static int medalNumber;
	public static int coin;
	
	public static int tuboNum;
	public static int protectNum;
	public static int marathonLap;

	public static bool charIsPlay_0;

	
	public static int charEq_Leg;
	public static int charEq_Head;
	public static int charEq_Body;
	public static int charEq_Tangya;
	public static int charEq_Trail;
	
	
	
	public static float mapRotation;
	
	public static int seletLandNum;
	
	
	/// <summary>
	/// Empty, so calling it changes no state.
	/// </summary>
	public virtual void Inint()
	{
	}
}
