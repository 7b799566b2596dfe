/*
 * Runs a touch-driven title menu with main, stage-select, options and help screens, all switched
 * through the currentScene state. Update hit-tests each new touch against fixed rectangles in
 * 960x640 design space and marks a button pressed along with the finger that pressed it. When that
 * same finger lifts inside the button, the action runs, usually as a coroutine that plays a camera
 * animation and holds the state in animation before setting the next screen. OnGUI draws whichever
 * screen currentScene names, using the same pressed flags as texture indices, and on the select
 * screen it slides the stage grid. Start loads stage progress and settings from PlayerPrefs and
 * textures from Resources, and FixedUpdate blinks the tap message until the title has gone.
 */
using System.Collections;
using UnityEngine;

public class GUI_Title : MonoBehaviour
{
	
	/// <summary>
	/// Each button array is indexed by its pressed flag (0 released, 1 pressed), so it needs at
	/// least two textures.
	/// </summary>
	public Texture[] BtnHelp;
	public Texture[] BtnOption;
	public Texture[] BtnStart;
	
	/// <summary>
	/// Plays camUp when leaving the main screen and camDown when returning to it.
	/// </summary>
	public GameObject CamObj;
	
	public Texture SelectTitle;
	
	/// <summary>
	/// Indexed by the matching pressed flag; SelectMain is also drawn as the back button on the
	/// options and help screens.
	/// </summary>
	public Texture[] SelectPrev;
	public Texture[] SelectNext;
	public Texture[] SelectMain;
	
	/// <summary>
	/// Indexed by a stage's saved clear value, so index 0 is the locked look.
	/// </summary>
	public Texture[] SelectStage;
	
	/// <summary>
	/// Number of fixed steps between blinks; with 25 the message toggles every 26 steps, because
	/// the counter must exceed this value.
	/// </summary>
	public int topScreenInterval 		= 25;
	
	public GUIStyle StageNumStlye;
	
	
	/// <summary>
	/// Horizontal offset of the whole stage grid in design units; page n rests at n*-960.
	/// </summary>
	public int moveBox 				= 0;
	Texture[] HelpBG;
	Texture OptionBG;
	Texture OptionCheck;
	
	GameObject TopMsg;
	
	GameObject GUITitle;
	
	Texture GUIHelpTitle;
	
	Texture GUILoading;
	
	/// <summary>
	/// Index into HelpBG, kept in 0-4 by the wrap in Update.
	/// </summary>
	int helpPage                 	= 0;
	
	public GUIStyle SliderStlye;		
	public GUIStyle ThumbStlye;			
	/// <summary>
	/// These defaults are overwritten by SettingLoad in Start.
	/// </summary>
	float volumeValue 				= 0.5f;
	float tiltValue 				= 1f;
	/// <summary>
	/// Inversion checkbox state, saved under "Reverse".
	/// </summary>
	bool btnCheckNum;
	
	
	/// <summary>
	/// Pressed flags, 0 or 1, used directly as texture indices in OnGUI.
	/// </summary>
	int btnHelpNum;
	int btnOptionNum;
	int btnStartNum;
	
	int btnPrebvNum;
	int btnMainNum;
	int btnNextNum;
	
	/// <summary>
	/// Finger that pressed each button; a release counts only for that finger. btnMainID is shared
	/// by the select, options and help screens.
	/// </summary>
	int btnPrebvID;
	int btnMainID;
	int btnNextID;
	
	int timeCnt;
	bool twinkleIsVisible;
	
	/// <summary>
	/// 0 while the title shows and only tap-to-continue works; 1 once WaitLevel has run and the
	/// menu buttons are live.
	/// </summary>
	int nextLevel;
	
	
	bool touchOn;
	
	/// <summary>
	/// -1 means no finger owns that press.
	/// </summary>
	int touchID						= -1;
	int touchHelpID					= -1;
	int touchOptionID				= -1;
	int touchStartID				= -1;
	
	
	SceneLevel currentScene;
	/// <summary>
	/// Forty saved clear values, ten stages per page over four pages; 0 means the stage is locked.
	/// </summary>
	int[] stageClearNum;
	
	
	/// <summary>
	/// boxPage is the shown page, 0-3; smoothM is true while the grid slides toward goal.
	/// </summary>
	int boxPage;
	bool smoothM;
	int goal;
	public virtual void Start()
	{
		
		// Must exist before SceneLoad, which fills it by its length.
		stageClearNum			= new int[40];
		
		
		SceneLoad();
		
		HelpBG					= new Texture[5];
		for (int i=0; i<HelpBG.Length; i++)
			HelpBG[i] 			= (Texture)Resources.Load("GUI/inPlay/GUI_inPlay_help0"+(i+1),typeof(Texture));
		
		currentScene 			= SceneLevel.main;
		
		// TopMsg and GUITitle are found by name, so those objects must exist in the scene.
		TopMsg					= GameObject.Find("tapScreenMessage");
		
		GUITitle				= GameObject.Find("GUI_title");
		
		// twinkleIsVisible starts false, so the tap message starts hidden and first shows after
		// one blink interval.
		TopMsg.SetActiveRecursively(twinkleIsVisible);
		
		OptionBG 				= (Texture)Resources.Load("GUI/options/GUI_option_bg",typeof(Texture));
		OptionCheck				= (Texture)Resources.Load("GUI/options/GUI_options_checker",typeof(Texture));
		
		GUIHelpTitle			= (Texture)Resources.Load("GUI/inPlay/GUI_help",typeof(Texture));
		GUILoading				= (Texture)Resources.Load("GUI/loading",typeof(Texture));
		
		// Runs last so saved settings replace the field defaults.
		SettingLoad();
	}
	
	
	/// <summary>
	/// Each touch is handled on its own, and only the Began and Ended phases count. Pressing and
	/// releasing are therefore matched by finger id rather than by order.
	/// </summary>
	public virtual void Update()
	{
		
		
		int i = 0;
		
		Vector2 tumpPos;

		for (; i < Input.touchCount; i++)
		{
			if ( Input.GetTouch(i).phase == TouchPhase.Began)
			{
				if( currentScene == SceneLevel.main)
				{
					
					
					// Before the title-out animation finishes, any touch only arms the
					// tap-to-continue; the buttons respond only once nextLevel is 1.
					if(nextLevel == 0)
					{
						touchOn					= true;
						touchID					= Input.GetTouch(i).fingerId;
					}	
					else
					{
						// Converts the touch to the 960x640 design space, flipping Y because touch
						// origin is bottom-left while GUI origin is top-left.
						tumpPos.x          =  Global.screenWidth/Screen.width * Input.GetTouch(i).position.x;
						tumpPos.y          =  Global.screenHeight/Screen.height * ( Screen.height - Input.GetTouch(i).position.y);
			
						// Bounds are exclusive on every side, and the first test that matches
						// wins. Help and Option overlap for y 380-391 and x 43-250, so a touch at
						// (100,385) goes to Help.
						if( !(tumpPos.x<=27) && !(tumpPos.x>=250) 
						  && !(tumpPos.y<=275) && !(tumpPos.y>=391) )
						{
							btnHelpNum			= 1;
							touchHelpID			= Input.GetTouch(i).fingerId;
							// Plays this object's AudioSource as the click sound.
							audio.Play();
						}	
						else if( !(tumpPos.x<=43) && !(tumpPos.x>=413) 
						  && !(tumpPos.y<=380) && !(tumpPos.y>=485) )
						{
							btnOptionNum			= 1;
							touchOptionID			= Input.GetTouch(i).fingerId;
							audio.Play();
						}
						else if( !(tumpPos.x<=109) && !(tumpPos.x>=518) 
						  && !(tumpPos.y<=477) && !(tumpPos.y>=617) )
						{
							btnStartNum			= 1;
							touchStartID		= Input.GetTouch(i).fingerId;
							audio.Play();
						}	
					}	
		
				}
				
				else if( currentScene == SceneLevel.select)
				{
					int stageIndex = 0;
					
					
					tumpPos.x          =  Global.screenWidth/Screen.width * Input.GetTouch(i).position.x;
					tumpPos.y          =  Global.screenHeight/Screen.height * ( Screen.height - Input.GetTouch(i).position.y);
					
					
					// The three bottom buttons are tested before the stage cells.
					if( !(tumpPos.x<=2) && !(tumpPos.x>=268) 
					  && !(tumpPos.y<=526) && !(tumpPos.y>=601) )
					{
						btnPrebvNum		= 1;
						btnPrebvID		= Input.GetTouch(i).fingerId;
						audio.Play();
					}
					else if( !(tumpPos.x<=291) && !(tumpPos.x>=674) 
					  && !(tumpPos.y<=526) && !(tumpPos.y>=601) )
					{
						btnMainNum		= 1;
						btnMainID		= Input.GetTouch(i).fingerId;
						audio.Play();
					}
					else if( !(tumpPos.x<=696) && !(tumpPos.x>=960) 
					  && !(tumpPos.y<=526) && !(tumpPos.y>=601) )
					{
						btnNextNum		= 1;
						btnNextID		= Input.GetTouch(i).fingerId;
						audio.Play();
					}
					else if( !(tumpPos.x<=20) && !(tumpPos.x>=157) 
					  && !(tumpPos.y<=138) && !(tumpPos.y>=298) )
					{
						
						// Top row holds stages 0-4 of the page and bottom row 5-9, so this cell is
						// index page*10+0; the scene loaded is index+1.
						stageIndex = boxPage*10+0;
						
						// Only stages with a nonzero saved clear value can be entered.
						if( stageClearNum[stageIndex] > 0 )
						{
							audio.Play();
							Application.LoadLevel(stageIndex+1);
							// Switching to loading stops further touch handling and shows the
							// loading screen while the level loads.
							currentScene		= SceneLevel.loading;
						}
						
					}
					else if( !(tumpPos.x<=20) && !(tumpPos.x>=157) 
					  && !(tumpPos.y<=307) && !(tumpPos.y>=467) )
					{
						
						stageIndex = boxPage*10+5;

						if( stageClearNum[stageIndex] > 0 )
						{
							Application.LoadLevel(stageIndex+1);
							currentScene			= SceneLevel.loading;
							audio.Play();
						}
					}
					else if( !(tumpPos.x<=212) && !(tumpPos.x>=349) 
					  && !(tumpPos.y<=138) && !(tumpPos.y>=298) )
					{
						
						stageIndex = boxPage*10+1;
						
						if( stageClearNum[stageIndex] > 0 )
						{
							Application.LoadLevel(stageIndex+1);
							currentScene		= SceneLevel.loading;
							audio.Play();
						}
					}
					else if( !(tumpPos.x<=212) && !(tumpPos.x>=349) 
					  && !(tumpPos.y<=307) && !(tumpPos.y>=467) )
					{
						
						stageIndex = boxPage*10+6;

						if( stageClearNum[stageIndex] > 0 )
						{
							Application.LoadLevel(stageIndex+1);
							currentScene		= SceneLevel.loading;
							audio.Play();
						}
					}
					else if( !(tumpPos.x<=404) && !(tumpPos.x>=541) 
					  && !(tumpPos.y<=138) && !(tumpPos.y>=298) )
					{
						
						stageIndex = boxPage*10+2;
						
						if( stageClearNum[stageIndex] > 0 )
						{
							Application.LoadLevel(stageIndex+1);
							currentScene		= SceneLevel.loading;
							audio.Play();
						}
					}
					else if( !(tumpPos.x<=404) && !(tumpPos.x>=541) 
					  && !(tumpPos.y<=307) && !(tumpPos.y>=467) )
					{
						
						stageIndex = boxPage*10+7;

						if( stageClearNum[stageIndex] > 0 )
						{
							Application.LoadLevel(stageIndex+1);
							currentScene		= SceneLevel.loading;
							audio.Play();
						}	
					}
					else if( !(tumpPos.x<=596) && !(tumpPos.x>=733) 
					  && !(tumpPos.y<=138) && !(tumpPos.y>=298) )
					{
						
						stageIndex = boxPage*10+3;
						
						if( stageClearNum[stageIndex] > 0 )
						{
							Application.LoadLevel(stageIndex+1);
							currentScene		= SceneLevel.loading;
							audio.Play();	
						}	
					}
					else if( !(tumpPos.x<=596) && !(tumpPos.x>=733) 
					  && !(tumpPos.y<=307) && !(tumpPos.y>=467) )
					{
						
						stageIndex = boxPage*10+8;

						if( stageClearNum[stageIndex] > 0 )
						{
							Application.LoadLevel(stageIndex+1);
							currentScene		= SceneLevel.loading;
							audio.Play();		
						}
					}
					else if( !(tumpPos.x<=788) && !(tumpPos.x>=925) 
					  && !(tumpPos.y<=138) && !(tumpPos.y>=298) )
					{
						
						stageIndex = boxPage*10+4;
						
						if( stageClearNum[stageIndex] > 0 )
						{
							Application.LoadLevel(stageIndex+1);
							currentScene		= SceneLevel.loading;
							audio.Play();	
						}	
					}
					else if( !(tumpPos.x<=788) && !(tumpPos.x>=925) 
					  && !(tumpPos.y<=307) && !(tumpPos.y>=467) )
					{
						
						stageIndex = boxPage*10+9;

						if( stageClearNum[stageIndex] > 0 )
						{
							Application.LoadLevel(stageIndex+1);
							currentScene		= SceneLevel.loading;
							audio.Play();	
						}
					}
					
				}
				else if(currentScene == SceneLevel.option)
				{
					tumpPos.x          =  Global.screenWidth/Screen.width * Input.GetTouch(i).position.x;
					tumpPos.y          =  Global.screenHeight/Screen.height * ( Screen.height - Input.GetTouch(i).position.y);
					
					// Same rectangle where OptionCheck is drawn.
					if( !(tumpPos.x<=560) && !(tumpPos.x>=647) 
					  && !(tumpPos.y<=284) && !(tumpPos.y>=350) )
					{
						// The inversion checkbox toggles on press rather than on release.
						btnCheckNum			= !btnCheckNum;
						audio.Play();
					}
					else if( !(tumpPos.x<=280) && !(tumpPos.x>=663) 
					  && !(tumpPos.y<=468) && !(tumpPos.y>=543) )
					{
						btnMainNum			= 1;
						btnMainID			= Input.GetTouch(i).fingerId;
						audio.Play();
					}
				}
				else if(currentScene == SceneLevel.help)
				{
					tumpPos.x          =  Global.screenWidth/Screen.width * Input.GetTouch(i).position.x;
					tumpPos.y          =  Global.screenHeight/Screen.height * ( Screen.height - Input.GetTouch(i).position.y);
					
					
					if( !(tumpPos.x<=291) && !(tumpPos.x>=674) 
					  && !(tumpPos.y<=526) && !(tumpPos.y>=601) )
					{
						btnMainNum			= 1;
						btnMainID			= Input.GetTouch(i).fingerId;
						audio.Play();
					}
					else
					{
						// Any touch outside the back button advances the help page, wrapping after
						// the fifth page back to the first.
						helpPage++;
						if(helpPage > 4)	helpPage = 0;
					}	
					
					
				}
			}
			else if ( Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				
				if( currentScene == SceneLevel.main)
				{
					
					if(nextLevel == 0)
					{
						
						// The tap counts only if the finger that armed it is the one lifted.
						if(touchOn)
						if(touchID == Input.GetTouch(i).fingerId)
						{
							touchOn				= false;
							touchID				= -1;
							StartCoroutine(WaitLevel());
						}
					}	
					else
					{
						tumpPos.x          =  Global.screenWidth/Screen.width * Input.GetTouch(i).position.x;
						tumpPos.y          =  Global.screenHeight/Screen.height * ( Screen.height - Input.GetTouch(i).position.y);
			
						// A button fires only when the same finger that pressed it is lifted
						// inside its bounds; lifting outside just releases it.
						if(btnHelpNum == 1
						&& touchHelpID == Input.GetTouch(i).fingerId)
						{
							btnHelpNum		= 0;
							touchHelpID		= -1;
							
							if( !(tumpPos.x<=27) && !(tumpPos.x>=250) 
						  	&& !(tumpPos.y<=275) && !(tumpPos.y>=391) )
							StartCoroutine(WaitHelp());
						}
						else if(btnOptionNum == 1
						&& touchOptionID == Input.GetTouch(i).fingerId)
						{
							btnOptionNum		= 0;
							touchOptionID		= -1;
							
							if( !(tumpPos.x<=43) && !(tumpPos.x>=413) 
						  	&& !(tumpPos.y<=380) && !(tumpPos.y>=485) )
							StartCoroutine(WaitOption());
						}
						else if(btnStartNum == 1
						&& touchStartID == Input.GetTouch(i).fingerId)
						{
							btnStartNum		= 0;
							touchStartID	= -1;
							
							if( !(tumpPos.x<=109) && !(tumpPos.x>=518) 
						  	&& !(tumpPos.y<=477) && !(tumpPos.y>=617) )
							StartCoroutine(WaitSelect());
						}	
					}	
		
				}
				
				else if( currentScene == SceneLevel.select)
				{
					tumpPos.x          =  Global.screenWidth/Screen.width * Input.GetTouch(i).position.x;
					tumpPos.y          =  Global.screenHeight/Screen.height * ( Screen.height - Input.GetTouch(i).position.y);
			
					if(btnPrebvNum == 1
					&& btnPrebvID == Input.GetTouch(i).fingerId)
					{
						btnPrebvNum		= 0;
						btnPrebvID		= -1;
						
						// Paging left stops at page 0; each page is one 960-wide screen, so the
						// target offset is page*-960.
						if( !(tumpPos.x<=2) && !(tumpPos.x>=268) 
					  	&& !(tumpPos.y<=526) && !(tumpPos.y>=601) 
					  	&& boxPage > 0)
						{
							boxPage--;
							// For example, going back from page 2 sets boxPage to 1 and goal to
							// -960; SmoothMove then slides moveBox there.
							goal		= boxPage*-960;
							smoothM    	= true;
						}
					}
					else if(btnMainNum == 1
					&& btnMainID == Input.GetTouch(i).fingerId)
					{
						btnMainNum		= 0;
						btnMainID		= -1;
						
						if( !(tumpPos.x<=291) && !(tumpPos.x>=674) 
					  	&& !(tumpPos.y<=526) && !(tumpPos.y>=601) )
						StartCoroutine(WaitMain());
					}
					else if(btnNextNum == 1
					&& btnNextID == Input.GetTouch(i).fingerId)
					{
						btnNextNum		= 0;
						btnNextID		= -1;
						
						// Paging right stops at page 3, matching the four pages of ten stages held
						// in the 40-entry array.
						if( !(tumpPos.x<=696) && !(tumpPos.x>=960) 
					  	&& !(tumpPos.y<=526) && !(tumpPos.y>=601) 
					  	&& boxPage < 3)
						{
							boxPage++;
							goal		= boxPage*-960;
							smoothM    	= true;
						}
					}
					
				}
				else if( currentScene == SceneLevel.option)
				{
					tumpPos.x          =  Global.screenWidth/Screen.width * Input.GetTouch(i).position.x;
					tumpPos.y          =  Global.screenHeight/Screen.height * ( Screen.height - Input.GetTouch(i).position.y);
					
					// Options and help use the back button only, so only btnMainNum is checked on
					// release.
					if(btnMainNum == 1)
					if(btnMainID == Input.GetTouch(i).fingerId)
					{
						btnMainNum			= 0;
						btnMainID			= -1;
						
						if( !(tumpPos.x<=280) && !(tumpPos.x>=663) 
					  	&& !(tumpPos.y<=468) && !(tumpPos.y>=543) )
						{
							// Settings are written only when leaving the options screen through
							// the back button.
							SettingSave();
							StartCoroutine(WaitMain());	
						}
					}
				}
				else if( currentScene == SceneLevel.help)
				{
					
					
					tumpPos.x          =  Global.screenWidth/Screen.width * Input.GetTouch(i).position.x;
					tumpPos.y          =  Global.screenHeight/Screen.height * ( Screen.height - Input.GetTouch(i).position.y);
					
					if(btnMainNum == 1)
					if(btnMainID == Input.GetTouch(i).fingerId)
					{
						btnMainNum			= 0;
						btnMainID			= -1;
						
						if( !(tumpPos.x<=291) && !(tumpPos.x>=674) 
					  	&& !(tumpPos.y<=526) && !(tumpPos.y>=601) )
						StartCoroutine(WaitMain());
					}
				}
				
			}
		}
	}
	
	
	/// <summary>
	/// Blinking stops once nextLevel is 1; WaitLevel hides the message at that point.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if(nextLevel == 0)
		FixedTwinkle();
	}
	/// <summary>
	/// Every screen is drawn from currentScene; the animation state draws nothing.
	/// </summary>
	public virtual void  OnGUI()
	{
		
		Vector3 scale;
		// The GUI matrix scales all drawing from the 960x640 design size to the real screen, so
		// rects below use design coordinates.
		scale.x = Screen.width  / Global.screenWidth;     
		scale.y = Screen.height / Global.screenHeight; 
		scale.z = 1;                       

		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		
		if( currentScene == SceneLevel.main)
		{
			// The buttons are drawn only when Update also hit-tests them.
			if(nextLevel == 1)
			{
				GUI.DrawTexture(new Rect(27,275,223,116),BtnHelp[btnHelpNum]);
				GUI.DrawTexture(new Rect(43,380,370,105),BtnOption[btnOptionNum]);
				GUI.DrawTexture(new Rect(109,477,409,140),BtnStart[btnStartNum]);
				
			}	
		}
		else if( currentScene == SceneLevel.select)
		{
			GUI.DrawTexture(new Rect(51,10,858,60),SelectTitle);
			// These rectangles match the hit boxes in Update.
			GUI.DrawTexture(new Rect(2,526,266,75),SelectPrev[btnPrebvNum]);
			GUI.DrawTexture(new Rect(291,526,383,75),SelectMain[btnMainNum]);
			GUI.DrawTexture(new Rect(696,526,269,75),SelectNext[btnNextNum]);
		
			SelectBoxArray();
			
			SelectNumberArray();
			
			
			SmoothMove();
		}
		else if(currentScene == SceneLevel.option)
		{
			GUI.DrawTexture(new Rect(72,80,823,485),OptionBG);
			// The minimum of 0.01 keeps a saved volume from being 0, which loading would replace
			// with the 0.5 default.
			volumeValue = GUI.HorizontalSlider (new Rect (407, 184, 380, 84), volumeValue, 0.01f, 1.0f,SliderStlye, ThumbStlye);
			// Sensitivity spans 0.5-1.5, and a saved 0 loads as the 1 default.
			tiltValue = GUI.HorizontalSlider (new Rect (407, 374, 380, 84), tiltValue, 0.5f, 1.5f,SliderStlye, ThumbStlye);
			
			if(btnCheckNum)
			GUI.DrawTexture(new Rect(560,284,87,66),OptionCheck);
			
			GUI.DrawTexture(new Rect(280,468,383,75),SelectMain[btnMainNum]);
		}
		else if(currentScene == SceneLevel.help)
		{
			GUI.DrawTexture(new Rect(144,34,672,83),GUIHelpTitle);
			GUI.DrawTexture(new Rect(132,140,698,362),HelpBG[helpPage]);
			
			GUI.DrawTexture(new Rect(291,526,383,75),SelectMain[btnMainNum]);
		}
		else if(currentScene == SceneLevel.loading)
		{
			// Full design-size loading image, shown after a stage has been chosen.
			GUI.DrawTexture(new Rect(0,0,960,640),GUILoading);
		}
	}
	/// <summary>
	/// Counts up once per fixed step and flips the message's active state whenever the count passes
	/// topScreenInterval.
	/// </summary>
	public virtual void FixedTwinkle()
	{

		timeCnt++;
		// Counts fixed steps, so the blink rate depends on the fixed timestep rather than frame
		// rate.
		if(timeCnt > topScreenInterval)
		{
			timeCnt				= 0;
			twinkleIsVisible	= !twinkleIsVisible;
			TopMsg.SetActiveRecursively(twinkleIsVisible);
		}	
	}
	/// <summary>
	/// Page i holds columns 5i to 5i+4. For example, stage index 12 (i=1, j=2) is column 7 at
	/// moveBox+1344, which is x 384 when page 1 is shown. Each cell is 198 wide on a 192 pitch, so
	/// neighbouring cells overlap by 6.
	/// </summary>
	public virtual void SelectBoxArray()
	{
		
		// Draws all four pages side by side, each five cells of 192 wide, shifted by moveBox for
		// paging.
		for (int i=0; i<4; i++)
		{
		for (int j=0; j<5; j++)
		{
			// The top row is index j+10i and the bottom row adds 5, matching the hit-test indices
			// in Update.
			int stageIndex				= j+10*i;
			int column			= j+5*i;
			
			int cellX			= moveBox+column*192;
			
			// The clear value picks the stage texture, so it must stay within the SelectStage
			// array's bounds.
			GUI.DrawTexture(new Rect(cellX,118,198,200),SelectStage[stageClearNum[stageIndex]]);
			GUI.DrawTexture(new Rect(cellX,307,198,200),SelectStage[stageClearNum[stageIndex+5]]);
			
		}
		}
	}
	/// <summary>
	/// Uses the same column layout as SelectBoxArray, so the numbers slide with the cells.
	/// </summary>
	public virtual void SelectNumberArray()
	{
		for (int i=0; i<4; i++)
		{
		for (int j=0; j<5; j++)
		{
			// Labels are 1-based stage numbers, one more than the array index used for the cell.
			int stageNumber				= j+10*i+1;
			int column			= j+5*i;
			
			int labelX			= moveBox+column*192+20;
			
			// The label sits 20 right of and 20 below its cell's corner.
			GUI.Label(new Rect(labelX,138,137,116),""+stageNumber,StageNumStlye);
			GUI.Label(new Rect(labelX,327,137,116),""+(stageNumber+5),StageNumStlye);
			
		}
		}
	}
	/// <summary>
	/// Called from OnGUI, so it steps once per OnGUI call, which Unity may make several times a
	/// frame.
	/// </summary>
	public virtual void SmoothMove()
	{
		if(smoothM)
		{
			// Each frame closes 8% of the remaining gap to the target, then snaps once within one
			// unit so the move always ends.
			moveBox = goal + (int)((moveBox - goal) * 0.92f);
            if(Mathf.Abs(moveBox - goal) < 1)
			{
                moveBox             = goal;
				smoothM 			= false;
			}
		}
	}
	/// <summary>
	/// Plays the title exit, waits half a second, then enables the menu buttons and hides the tap
	/// message.
	/// </summary>
	public virtual IEnumerator WaitLevel()
	{
		GUITitle.animation.Play("titleOut");
		yield return new WaitForSeconds(0.5f);
		nextLevel = 1;
		TopMsg.SetActiveRecursively(false);
	}
	/// <summary>
	/// While in animation, neither Update nor OnGUI handles the state, so input and menu drawing
	/// pause for 0.7 s before the select screen appears.
	/// </summary>
	public virtual IEnumerator WaitSelect()
	{
		CamObj.animation.Play("camUp");
		// The animation state ignores all touches until the camera move ends.
		currentScene						= SceneLevel.animation;
		GUITitle.SetActiveRecursively(false);
		yield return new WaitForSeconds(0.7f);
		currentScene						= SceneLevel.select;
		

	}
	/// <summary>
	/// Same sequence as WaitSelect, ending on the help screen.
	/// </summary>
	public virtual IEnumerator WaitHelp()
	{
		CamObj.animation.Play("camUp");
		currentScene						= SceneLevel.animation;
		GUITitle.SetActiveRecursively(false);
		yield return new WaitForSeconds(0.7f);
		currentScene						= SceneLevel.help;
	}
	/// <summary>
	/// Same sequence as WaitSelect, ending on the options screen.
	/// </summary>
	public virtual IEnumerator WaitOption()
	{
		CamObj.animation.Play("camUp");
		currentScene						= SceneLevel.animation;
		GUITitle.SetActiveRecursively(false);
		yield return new WaitForSeconds(0.7f);
		currentScene						= SceneLevel.option;

	}
	/// <summary>
	/// Reverses the camera move. The title object returns only after the wait, and nextLevel stays
	/// 1, so the main buttons show at once.
	/// </summary>
	public virtual IEnumerator WaitMain()
	{
		CamObj.animation.Play("camDown");
		currentScene						= SceneLevel.animation;
		yield return new WaitForSeconds(0.7f);
		currentScene						= SceneLevel.main;
		GUITitle.SetActiveRecursively(true);
	}
	/// <summary>
	/// Reads keys "Stage0" through "Stage39". A key that was never saved reads as 0, which makes
	/// that stage locked.
	/// </summary>
	public virtual void SceneLoad()
	{
		for (int i=0; i<stageClearNum.Length; i++)
			stageClearNum[i] = PlayerPrefs.GetInt("Stage"+i);
	
		// The first stage is always unlocked, even with no saved progress.
		if(stageClearNum[0] == 0)
		stageClearNum[0] = 1;
	}
	/// <summary>
	/// Writes the three option values under "Reverse", "Sensitivity" and "Volume", and logs them to
	/// the console first.
	/// </summary>
	public virtual void SettingSave()
	{
		int tumpVar;
		// Inversion is saved as 1 or -1 so a missing key, read as 0, still loads as not inverted.
		if(btnCheckNum)			tumpVar = 1;
		else 					tumpVar = -1;
		
		print (""+tumpVar+"  :  "+tiltValue+"  :  "+volumeValue);
		
		PlayerPrefs.SetInt("Reverse", tumpVar);
		PlayerPrefs.SetFloat("Sensitivity",tiltValue);
		PlayerPrefs.SetFloat("Volume",volumeValue);
	}
	/// <summary>
	/// Only a stored 1 turns inversion on; -1 or a missing key leaves it off.
	/// </summary>
	public virtual void SettingLoad()
	{
		int loadVar;
		loadVar 				= PlayerPrefs.GetInt("Reverse");
		tiltValue				= PlayerPrefs.GetFloat("Sensitivity");
		volumeValue				= PlayerPrefs.GetFloat("Volume");
		
		// A zero read means the key was never saved, so defaults are applied.
		if(tiltValue == 0)					tiltValue = 1;
		if(volumeValue == 0)				volumeValue = 0.5f;
		
		if(loadVar == 1)					btnCheckNum = true;
		else 								btnCheckNum = false;
	}
}
