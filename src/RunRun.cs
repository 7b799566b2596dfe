/*
 * Drives the player runner in a Unity scene. It reads steering input, moves a CharacterController
 * using speed and gravity, switches run animations and effects by speed, and reacts to obstacles
 * and trigger boards. The PlayLevel value in currentPlay gates this work: Start sets it to
 * loading, ShowVideo or the ShowTutorial methods move it to video or comment, and Reset, run as a
 * coroutine, moves it to count. Goal, death and timeout handlers move it to goin or gameOver.
 * Global.landNum selects one of three modes (below 99, 99 to 199, 200 and up), each with its own
 * reset, timer text and death rules. Sounds and messages go out through SendMessage to components
 * on the same GameObject, and other components read state through the _Get and _Set accessors.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class RunRun : MonoBehaviour {

	/// <summary>
	/// Start overwrites these three public references with child objects found by name, so values
	/// assigned in the inspector are replaced.
	/// </summary>
	public GameObject ImitationPref;
	public GameObject windAnim;
	public GameObject RingStar;

	/// <summary>
	/// Holds the instantiated layout prefab; StageDiff and MarathonStageDiff destroy the previous
	/// one before loading another, so only one exists at a time.
	/// </summary>
	private Transform FieldDiffObj;

	private GameObject trailParticle;
 	private GameObject partTangya;
 	private GameObject partRunnerBody;
 	private GameObject partRunnerLeg;
 	private GameObject partRunnerHead;

	private Transform Loadingpref;
	private Transform LoadingpObj;
	private ResultAct ResultScript;			//ランキング取得用
	private CharacterController controller;
	private GameObject ResponseObj;
  	private GameObject mainCam;
  	private PlayLevel currentPlay;
	private Transform exploParticle;
	private Transform CircleParticle;
	private Transform BumpParticle;
	private Transform goalParticle;
	private Transform starCollectParticle;
	/// <summary>
	/// Smoothed frame time used to scale movement. AccelUpdate moves it 10% toward Time.deltaTime
	/// on each call, so a single long frame only partly enlarges one step. Example: from 0.02, a
	/// 0.1 s frame gives 0.028.
	/// </summary>
	private float deltaTimeLerp = 0.02f;

	private bool marathonDistanceResetFlag = false;

	private int marathonBlockNum;

	private GameObject TimeObj;
	private GameObject Dustparticle;
	private Transform BoostShineObj;

 	/// <summary>
 	/// Reset clears this flag and RunningTime sets it, so the hurry-up event fires at most once per
 	/// run.
 	/// </summary>
 	private bool isHurryUpPlay = false;		//ハリアップタイム再生までの経過タイム中フラグ

	private GameObject IntroVideoObj;
	private GameObject IntroDescObj;

	//フェイス
	private Transform tangya;
	private Texture runnerMainTexture;
	private Texture runnerBumpMainTexture;
	/// <summary>
	/// Index into the tangya renderer's materials array whose texture is swapped between the normal
	/// face and the bump face. toggle_isBumpFace records that the swap is in place, so AccelUpdate
	/// restores the normal face once, after collision recovery ends.
	/// </summary>
	private int faceMatArrayNo = 1;
	private bool toggle_isBumpFace = false;
	//フェイス

	//歩くアニメーション測定用変数
	private int timecnt;

	//ジャンプ変数
	private float jumpUPSpeed = 38;
	/// <summary>
	/// Jump tuning: jumpUPSpeed is the initial upward velocity. The jumpSpeed values replace
	/// maxSpeed and curSpeed while airborne for playerIsSlow 0, 2 and 3, and jumpSlowSpeed does so
	/// for level 1. gravity is subtracted per second from the vertical velocity.
	/// </summary>
	private float jumpSlowSpeed = 10;
	private float jumpSpeed1 = 20;
	private float jumpSpeed2 = 25;
	private float jumpSpeed3 = 30;
	private float gravity = 70;

	//加速変数
	private float Acceleration = 20;                              //加速度
	/// <summary>
	/// Seconds that a board effect lasts. FixedUpdate turns this into 5 * 50 = 250 fixed steps,
	/// which is 5 s at the default 0.02 s fixed timestep.
	/// </summary>
	private int fastAndSlowTime = 5;

	//結果用変数
	private int hitCoinNum = 0;
	/// <summary>
	/// Counts only hits that play the bump animation; hits absorbed by Global.protectNum are not
	/// counted.
	/// </summary>
	private int bumpNum = 0;

	/// <summary>
	/// Forward speed in units per second. AddSpeed and SubSpeed clamp it to the range 0 to
	/// maxSpeed, but CollisionTanya sets it directly and can push it above maxSpeed.
	/// </summary>
	public float curSpeed = 0.0f;                             //現在の速度
	/// <summary>
	/// Speed saved at take-off and restored on landing, so a jump board does not leave the runner
	/// at the airborne speed.
	/// </summary>
	private float beforeSpeed = 0.0f;
	private int playTimeCnt = 0;                      //プレイ時間
	private Vector3 forward = Vector3.zero;                              //カメラに対する前方向
	/// <summary>
	/// Elapsed run time in seconds. It accumulates only while playIsRun is set, and only when
	/// landNum is below 99.
	/// </summary>
	private float playTimeFloatCnt = 0;
	private bool playIsRun = false;
	/// <summary>
	/// True while PlayAndPause has frozen time; FixedUpdate skips all of its counters while this is
	/// set.
	/// </summary>
	private bool fiexedTime = false;
	private string strTime = "--.--";

	private float imitationHeight;
	/// <summary>
	/// Speed bands: curSpeed below speed1 walks, below speed2 runs, below speed3 fast-runs, and
	/// anything higher super-runs. slowSpeed, speed1, speed2 and speed3 are also the ground
	/// maxSpeed caps for playerIsSlow 1, 0, 2 and 3.
	/// </summary>
	private float slowSpeed = 8.5f;
	private float speed1 = 17;
	private float speed2 = 21.25f;
	private float speed3 = 25.5f;


	/// <summary>
	/// Turbo charges copied into Global.tuboNum on every Reset; _SetAbility adds to this number.
	/// </summary>
	int turboNum = 3;

	/// <summary>
	/// Fixed steps that must pass after a hit before control returns; FixedUpdate compares this
	/// against delayCount.
	/// </summary>
	int shockTime = 70;																		//障害物ぶつかったとき停止時間
	bool isImmune = false;
	int sustainNumber = 0;
 	/// <summary>
 	/// Length, in fixed steps, of the post-hit blink window during which further hits are ignored.
 	/// </summary>
 	int protectTangTime = 150;

	/// <summary>
	/// 0 means the runner can be hit. CollisionTanya sets this to 1, and FixedUpdate counts it up
	/// past protectTangTime and then back to 0.
	/// </summary>
	int protectCnt = 0;
	float maxSpeed = 17;
	bool isJump = false;
	bool colliderTime = false;
	int delayCount = 0;
	Vector3 moveDirection = Vector3.zero;
	/// <summary>
	/// Multiplier applied to the forward vector when building movement; every assignment in this
	/// class sets it to 1.
	/// </summary>
	int frontMove = 1;
	int aniSpeed;
	int speedGuageBar;
	bool playFastAndSlow = false;
	/// <summary>
	/// Board level: 0 normal, 1 slow board, 2 turbo, 3 super board. ApplyGravity maps it to the
	/// ground and jump speed caps, and FixedUpdate sets it back to 0 when the board effect expires.
	/// </summary>
	int playerIsSlow = 0;

	//FixedUpdate用フラグ
	private int jumpCount;
	/// <summary>
	/// jumpTime stays true from take-off until the controller reports grounded. isJump is a
	/// one-shot request that ApplyGravity consumes.
	/// </summary>
	private bool jumpTime = false;
	private int fastAndSlowCount = 0;

	GameObject MessageBox;

	//チュートリアル用変数
	int starNum = 0;
	/// <summary>
	/// Active tutorial part: ShowTutorial, ShowTutorialTwo and ShowTutorialThree set it to 0, 1 and
	/// 2. Reset uses it to pick the respawn point and the counter text.
	/// </summary>
	int partClear = 0;
	GameObject mapChr;
	GameObject mapChrHead;
	GameObject[] StarObj;

	private float rotateSpeed = 5f;

	/// <summary>
	/// Must be set before Reset runs, because Reset reads the AccCorrect component from mainCam.
	/// </summary>
	public virtual void setMainCam(GameObject mc){
	 	mainCam = mc;
	}

	/*************************************
	 *  	 	 	Start Event
	 ************************************/
	public virtual void Start()
	{
    	Screen.sleepTimeout = 0f;

		// These child lookups expect the runner object to have children with exactly these names,
		// because each result is used immediately.
		BoostShineObj = this.transform.Find("boostShine");
		BoostShineObj.gameObject.SetActiveRecursively(false);

		// The intro video objects are looked up only when landNum is below 200, and ShowVideo
		// depends on them. In the 200-and-up mode the tutorial message box is looked up instead.
		if(Global.landNum<200){	//マラソン用ステージにビデオ用変数を入れない
			IntroVideoObj = GameObject.Find("introCam");	//ビデオ用
			IntroVideoObj.SetActiveRecursively(false);	//見えないように

			//ビデオ用
			if(Global.landNum<99){	//ステージ
				IntroDescObj = GameObject.Find("introDesc");
			}else if(Global.stageNum==0){ //養鶏場
				IntroDescObj = GameObject.Find("introDescMarathon");
			}else{	//かまくら
				IntroDescObj = GameObject.Find("introDescMarathon2");
			}
			IntroDescObj.SetActiveRecursively(false);

		}else{
			MessageBox = GameObject.Find("tutorialMessage");
			 MessageBox.SetActiveRecursively(false);

			// In the stageNum 3 tutorial, both star objects start hidden, and Reset later shows
			// the one for the current part.
			if(Global.stageNum==3){	//ブロンズ
				StarObj = new GameObject[2];
				StarObj[0] = GameObject.Find("starCollect03");
				StarObj[1] = GameObject.Find("starCollect05");
				StarInitTuto();
			}else if(Global.stageNum==6){
				mapChr = GameObject.Find("minimap/bgAnchor");
				mapChrHead = GameObject.Find("minimap/minimap_Tangya");
			}
		}

		//アクティブプロヘアパーティクル、オブジェ系
		ImitationPref = this.transform.Find("jumpPosition").gameObject;
		windAnim = this.transform.Find("windAnim").gameObject;
		RingStar = this.transform.Find("ring").gameObject;


		// trail用パーティクル
		trailParticle  = this.transform.Find("particleTrail").gameObject;
		
    	partTangya = this.transform.Find("tangya").gameObject;
    	partRunnerBody = this.transform.Find("runnerBody").gameObject;
    	partRunnerHead = this.transform.Find("runnerHead").gameObject;
    	partRunnerLeg = this.transform.Find("runnerLeg").gameObject;
    

		// ResultAct must be present in the scene, because Reset and RunningTime call into it.
		ResultScript = FindObjectOfType(typeof(ResultAct)) as ResultAct;

		//ローディングアニメ用
		Loadingpref = Resources.Load("prefabs/loading", typeof(Transform)) as Transform;
		LoadingpObj = Instantiate(Loadingpref) as Transform;
		LoadingpObj.animation.Play("loadingLoop");	//ローディングパーティクル
		//ここまで

		TimeObj = GameObject.Find("GUICamera/timeRecord/timeNumber");

		controller = (CharacterController)GetComponent(typeof(CharacterController));

		ResponseObj = GameObject.Find("ResponseStart");

		ImitationPref.SetActiveRecursively(false);
		RingStar.SetActiveRecursively(false);

		toggle_isBumpFace = false;

		tangya = this.transform.Find("tangya");
	    runnerMainTexture = Resources.Load("GUI/texture_character_man", typeof(Texture)) as Texture;
	    runnerBumpMainTexture = Resources.Load("GUI/texture_character_man_bump", typeof(Texture)) as Texture;

		exploParticle = Resources.Load("particles/particleIce", typeof(Transform)) as Transform;
		CircleParticle = Resources.Load("particles/particleActive", typeof(Transform)) as Transform;
		BumpParticle = Resources.Load("particles/particleBumpStar", typeof(Transform)) as Transform;

		Dustparticle = this.transform.Find("particleDust").gameObject;
		goalParticle = Resources.Load("particles/particleGoal", typeof(Transform)) as Transform;
		starCollectParticle = Resources.Load("particles/particleCollectStar", typeof(Transform)) as Transform;

		strTime = "--.--";							//マラソンモードでタイム表記を消す
		// Start leaves the runner in the loading state; AccelUpdate and FixedUpdate do no movement
		// work until the state becomes play.
		currentPlay = PlayLevel.loading;	//プレイのステート進める

		Global.isCamMove = true;	//カメラ固定


		//分からないのでリセットする処理
		if(windAnim.active){
			windAnim.SetActiveRecursively(false);
		}
		if(trailParticle.active){
			trailParticle.SetActiveRecursively(false);
		}

	}


	/*************************************
	 *  タンヤの動作系OnDataChange禁則事項
	 ************************************/
	public virtual void AccelUpdate(){
		// Per-frame movement step. Outside play it does nothing, except keeping the boost shine in
		// sync during goin. The order matters: ApplyGravity sets the vertical velocity first, then
		// speed changes, then the horizontal velocity is built from forward times curSpeed and the
		// whole vector is moved.
		if(currentPlay == PlayLevel.play){

			// Steering from the horizontal axis applies only when Global.sensorController is
			// false; a full axis value turns the runner 5 degrees per call.
			if(!Global.sensorController)this.transform.Rotate(0, Input.GetAxis("Horizontal") * rotateSpeed, 0);


			ApplyGravity();	//スピードチェック

			// During collision recovery the runner brakes. Otherwise the bump face is restored
			// once and the runner accelerates toward maxSpeed.
			if(colliderTime){
				SubSpeed();
			}else {

				if(toggle_isBumpFace == true){
					tangya.renderer.materials[faceMatArrayNo].mainTexture = runnerMainTexture;
					toggle_isBumpFace = false;
				}
		 		AddSpeed(); //ブーストボードの加速処理
		 	}
 
	 		// forward is frozen during recovery, so the reflected direction from VectorProjection
	 		// carries the runner away from the obstacle instead of being overwritten by the facing
	 		// direction.
	 		if(!colliderTime){
	 			forward = this.transform.TransformDirection(Vector3.forward);
	 		}
	        
			// Only x and z are rebuilt here; y keeps the value that ApplyGravity set.
			moveDirection.x = forward.x*frontMove;
			moveDirection.x = moveDirection.x*curSpeed;
			moveDirection.z = forward.z*frontMove;
			moveDirection.z = moveDirection.z*curSpeed;

			deltaTimeLerp = Mathf.Lerp(deltaTimeLerp, Time.deltaTime, 0.1f);
			// Example: at curSpeed 17 facing +z with deltaTimeLerp 0.02, this call moves the
			// runner 0.34 units forward.
			controller.Move(moveDirection * deltaTimeLerp);

			Global.thangyaSpeed = curSpeed;	//川の加速に変数を伝えるだけ

			//スピードによってアニメーションを変えている
			if(!colliderTime){
				if(!jumpTime){

					// Example with default speeds: curSpeed 20 falls in the 17 to 21.25 band and
					// plays run. 25.5, reached after a super board, falls in the last band and
					// turns on wind and trail.
					if(curSpeed<speed1){	//スピード1より遅いとき

						if(!this.animation.IsPlaying("walk")){

							Dustparticle.active = false;
							this.animation.CrossFade("walk" , 0.3f);

							//飛行系エフェクト
							if(windAnim.active){
								windAnim.SetActiveRecursively(false);
							}
							if(trailParticle.active){
								trailParticle.SetActiveRecursively(false);
							}

						}

					}else if(curSpeed<speed2){

						if(!this.animation.IsPlaying("run")){

							Dustparticle.active = true;
							this.animation.CrossFade("run", 0.3f);

							//飛行系エフェクト
							if(windAnim.active){
								windAnim.SetActiveRecursively(false);
							}
							if(trailParticle.active){
								trailParticle.SetActiveRecursively(false);
							}

						}

					}else if(curSpeed<speed3){

						if(!this.animation.IsPlaying("fastRun")){

							Dustparticle.active = true;
							this.animation.CrossFade("fastRun" , 0.3f);

							//飛行系エフェクト
							if(windAnim.active){
								windAnim.SetActiveRecursively(false);
							}
							if(trailParticle.active){
								trailParticle.SetActiveRecursively(false);
							}
						}

					}else 	{

						if(!this.animation.IsPlaying("superRun")){

							Dustparticle.active = true;
							this.animation.CrossFade("superRun" , 0.3f);

							//飛行系エフェクト
							if(!windAnim.active){
								windAnim.SetActiveRecursively(true);
							}
							if(!trailParticle.active){
								trailParticle.SetActiveRecursively(true);
							}

						}
					}

				}else{
					if(!this.animation.IsPlaying("jump")){

						Dustparticle.active = false;
						this.animation.CrossFade("jump", 0.3f);

					}

					//positionを操作するメソッド
					Vector3 position = ImitationPref.transform.position;
					position.y = imitationHeight;
					ImitationPref.transform.position = position;

				}

			}

			ShowBoostShine();

			//ミニマップ処理
			if(Global.landNum>199 && Global.stageNum==6){
				MiniMapDistance();
			}

			RunningTime();

		}else if(currentPlay == PlayLevel.goin){
			ShowBoostShine();	//ゴールインエフェクトが残ったまま消えないのをなんとかするため
		}
	}



	/*************************************
	 *  	 	 FixedUpdateの項目
	 ************************************/
	public virtual void FixedUpdate(){
		// Fixed-step timers: collision recovery, board effect duration and post-hit blinking all
		// count fixed steps, not seconds, and all stop while fiexedTime is set.
		if(fiexedTime==false && currentPlay == PlayLevel.play){
			if(colliderTime){
				delayCount++;
				// Control returns only when enough steps have passed and SubSpeed has brought
				// speed to 0. Example: an unshielded hit starts delayCount at 0 and needs 71
				// steps. A shielded hit starts at 100, so only the speed condition has to wait, as
				// long as shockTime is below 100.
				if(delayCount>shockTime && curSpeed<=0){		//しばらくしたら当たり判定リセット
							delayCount = 0;
							colliderTime = false;
							frontMove = 1;
				}
			}

			if(playFastAndSlow){
				int fastAndSlowSteps = fastAndSlowTime*50;
				fastAndSlowCount += 1;
				// The gauge shrinks linearly from 283 to 0 using integer math. Example: at count
				// 125 of 250, (250 - 125) * 283 / 250 = 141.
				speedGuageBar =((fastAndSlowSteps-fastAndSlowCount)*283)/fastAndSlowSteps;
				 // aniSpeed is 0 for ten steps, then 1 for ten steps, and repeats.
				 if(fastAndSlowCount%20 < 10){
			        aniSpeed = 0;
			    }else{
			        aniSpeed = 1;
			    }

				// The effect ends on the first step where the count exceeds fastAndSlowSteps. That
				// step restores the normal speed cap and board level and hides the ring.
				if(fastAndSlowCount>fastAndSlowSteps){
					fastAndSlowCount = 0;
					maxSpeed = speed1;
					playFastAndSlow = false;
					playerIsSlow = 0;
					RingStar.SetActiveRecursively(false);
				}
			}

			if(protectCnt>0){
				 // Integer division happens first. Counts 1, 6, 7, 12, 13 and so on give
				 // protectCnt/2 % 3 == 0, so the body is hidden two steps out of every six, and
				 // never while the bump animation plays.
				 if(protectCnt/2 % 3 == 0 && !this.animation.IsPlaying("bump")){
					 HitHide();
				 }else if(!partTangya.renderer.enabled){
					 HitShow();
				 }
				protectCnt++;
				// When the window ends the body is shown, in case it was hidden on the last step.
				if(protectCnt>protectTangTime){
					protectCnt = 0;
					HitShow();
				}
			}
	 	}


	}



	/*************************************
	 *  コントローラ他オブジェクトの当たり判定
	 ************************************/
	//ループするので念のためなのでifを使用した
	public virtual void OnControllerColliderHit(ControllerColliderHit hit) {

		// Unity calls this for every controller contact, including repeated contacts with the same
		// obstacle; the protectCnt checks stop one obstacle from being processed on every frame.
		string hitName = hit.collider.tag;				//タグ獲得
		string hitName2 = hit.collider.name;			//名前獲得

	 	if(hitName == "blocker" || hitName == "randomBlocker"){

			// Hits are ignored while the post-hit blink window runs.
			if(protectCnt==0) {
				ParticleBump(hit.collider);
				CollisionTanya(hit.normal);
			}


		}else if(hitName2=="blockIce"){

	 		// The comparison is strict: at exactly speed1 the ice block still acts as an obstacle.
	 		if(curSpeed>speed1){			//ブロックアイスが壊れる処理

				SendMessage("EffectSnd" , 9);	//ブロック破壊の音

				// Destroy is deferred to the end of the frame, so reading the collider's transform
				// on the next line still works.
				Destroy(hit.collider.gameObject);
				Transform particleObj = Instantiate(exploParticle, hit.collider.gameObject.transform.position + new Vector3(0,1,0), controller.transform.rotation) as Transform;

			}else if(protectCnt==0){	//ブロックアイスがこわれない場合
				ParticleBump(hit.collider);
				CollisionTanya(hit.normal);
			}

		}
	}


	/*************************************
	 *  	 デスライン、ボードの当たり判定
	 ************************************/
	public virtual void OnTriggerEnter(Collider other) {
		string hitName = other.name;
		// Every trigger reaction requires the play state, so triggers entered after goal or game
		// over do nothing.
		if(currentPlay == PlayLevel.play){
			if(hitName=="ResponseBound"){

				// Death-line handling splits by mode. landNum 99 to 199 ends with the marathon
				// message; the other ranges end with the restart message. Both stop the runner and
				// enter gameOver.
				if(Global.landNum < 99 || Global.landNum>199){
					curSpeed = 0;

					currentPlay = PlayLevel.gameOver;	//プレイのステート変更

					SendMessage("MassageCosOut");		//リスタートアラート出力

				}else{			//マラソンモードデスライン
					curSpeed = 0;

					currentPlay = PlayLevel.gameOver;	//プレイのステート変更

					SendMessage("MassageMarathonEnd");		//マラソンアラート出力
				}

			}else if(hitName=="activatorFaster"){
				SuperBoard();
				ParticleCircle(other);

			}else if(hitName=="activatorSlower"){
				SlowerBoard();
				ParticleCircle(other);

			}else if(hitName=="activatorJump"){
				JumpBoard();
				ParticleCircle(other);

			}else if(hitName=="bubble"){	//ブブブルの当たり判定
				curSpeed = 0;
			}else if(hitName=="sensor"){ //当たり判定
				curSpeed = 0;
			}else if(hitName=="activatorTurn"){	//ターンボード
				// Flips the shared turn flag and turns the runner to face the other way; Reset
				// clears the flag.
				Global.turnBoard = !Global.turnBoard;
				this.transform.Rotate(0, 180, 0);
				ParticleCircle(other);
			}else if(hitName=="EndLine"){		//ゴールライン
				EndLineEvent();
			}else if(hitName=="starObj"){	//リング予約

				StarHit(other);		//スターに当たった時のメソッドを呼ぶ

			}else if(hitName=="EndLine1"){		//チュートリアルゴール
				animGoalin();
				TutorialPartOne();
			}else if(hitName=="EndLine2"){
				animGoalin();
				TutorialPartTwo();
			}else if(hitName=="EndLine3"){
				animGoalin();
				TutorialPartThree();
			}
		}
	}

	public virtual void animGoalin(){

		if(!this.animation.IsPlaying("goalIn")){

			Dustparticle.active = false;
			this.animation.Play("goalIn");

		}

		//エフェクトの再生と音の再生
		Transform particleObj = Instantiate(goalParticle , this.transform.position + new Vector3(0,1,0) , this.transform.rotation) as Transform;
		SendMessage("EffectSnd" , 6);   //再生し、管理者に送る
		SendMessage("MassageGoal");   //ゴールインの演出メソッドを管理者に伝える
	}

	//ブブブル中のStay判定
	public virtual void OnTriggerStay ( Collider other  ){
		// Repeats the bubble stop on every physics step while the runner is inside, so AddSpeed
		// cannot build speed again until the runner leaves.
		if(other.name=="bubble"){	//ブブブルの当たり判定
			curSpeed = 0;
		}
	}

	/*************************************
	 *  障害物ヒット後処理
	 ************************************/
	public virtual void CollisionTanya(Vector3 vec){

		// Hit handling runs in this order: switch to the bump face, start recovery, consume a
		// shield or count a bump, raise speed, reflect the direction off the obstacle, then start
		// the blink window.
		tangya.renderer.materials[faceMatArrayNo].mainTexture = runnerBumpMainTexture;
		toggle_isBumpFace = true;

		if(windAnim.active){
			windAnim.SetActiveRecursively(false);
		}

		colliderTime = true;

		// A shield skips the bump animation and bumpNum. delayCount 100 is already past the
		// default shockTime of 70, so recovery ends as soon as speed reaches 0.
		if(Global.protectNum>0){
			delayCount = 100;
			Global.protectNum--;
		}else{
			if(!this.animation.IsPlaying("bump")){
				Dustparticle.active = false;
				this.animation.CrossFade("bump" , 0.2f);
			}
			delayCount = 0;

			//リザルト用
			bumpNum = bumpNum + 1;
		}

		// Rebound speed: below speed1 it jumps to 17 * 1.2 = 20.4, and at 25.5 it becomes 30.6.
		// SubSpeed then removes 80 per second, so 20.4 reaches 0 after about 0.26 s.
		if(curSpeed<speed1){
			curSpeed = speed1*1.2f;
		}else{
			curSpeed *= 1.2f;
		}

		// The vertical part of the normal is dropped so the reflection stays in the ground plane.
		Vector3 vec2 = new Vector3();
		vec2.x = vec.x;
		vec2.z = vec.z;

		VectorProjection(forward , vec2);

		//マラソンモードダメージ
		if(Global.landNum>98 && Global.landNum<200){

			curSpeed = 0;

			currentPlay = PlayLevel.gameOver;	//プレイのステート変更

			SendMessage("MassageMarathonEnd");		//マラソンアラート出力
		}

		protectCnt = 1;

	}

	/*************************************
	 *  	 	 	重力処理
	 ************************************/
	public virtual void ApplyGravity (){
			// While grounded, the velocity is cleared before gravity is applied, so vertical speed
			// does not build up. On the first grounded call after a jump, speed and cap are
			// restored from beforeSpeed and playerIsSlow.
			if (controller.isGrounded) {
				moveDirection = new Vector3(0,0,0);
				moveDirection = this.transform.TransformDirection(moveDirection);




				if(jumpTime){	//ジャンプからキャラクターが帰ってきたときに加速
					curSpeed = beforeSpeed;
					if(playerIsSlow==0){
						maxSpeed = speed1;
					}else if(playerIsSlow==1){
						maxSpeed = slowSpeed;
					}else if(playerIsSlow==2){
						maxSpeed = speed2;
					}else if(playerIsSlow==3){
						maxSpeed = speed3;
					}
				}


				jumpTime = false;

				//飛行演出をやめる
				ImitationPref.SetActiveRecursively(false);

			}
			// beforeSpeed is captured only when the runner is not already airborne, so a second
			// jump board in mid-air keeps the original ground speed.
			if(isJump){

				if(jumpTime==false){
					beforeSpeed = curSpeed;
				}

				if(playerIsSlow==0){
					maxSpeed = jumpSpeed1;
				}else if(playerIsSlow==1){
					maxSpeed = jumpSlowSpeed;
				}else if(playerIsSlow==2){
					maxSpeed = jumpSpeed2;
				}else if(playerIsSlow==3){
					maxSpeed = jumpSpeed3;
				}


				// Example: at level 0, take-off sets maxSpeed and curSpeed to 20 and vertical
				// velocity to 38, which gravity 70 cancels after about 0.54 s.
				curSpeed = maxSpeed;
				moveDirection.y = jumpUPSpeed;

				isJump = false;
				jumpTime = true;


				//飛行演出を行う
				imitationHeight = this.transform.position.y;
				ImitationPref.SetActiveRecursively(true);

			}

		// Applied on every call, grounded or not, so even a grounded call moves slightly downward
		// in Move.
		moveDirection.y = moveDirection.y - gravity * Time.deltaTime;
	}


/*************************************
	 *  	HIT時レンダー切り替え
	 ************************************/
	public virtual void HitHide(){
		// Hides all four parts; HitShow is the exact inverse, and FixedUpdate alternates the two
		// during the blink window.
		partRunnerHead.renderer.enabled = false;
		partRunnerBody.renderer.enabled = false;
		partRunnerLeg.renderer.enabled = false;
		partTangya.renderer.enabled = false;
 	}

	//SHOW
	public virtual void HitShow(){
		partRunnerHead.renderer.enabled = true;
		partRunnerBody.renderer.enabled = true;
		partRunnerLeg.renderer.enabled = true;
		partTangya.renderer.enabled = true;
 	}



	/*************************************
	 *  スター当たり判定処理
	 ************************************/
	public virtual void StarHit(Collider other){	//当たり判定存在するので、色々と他の処理が必要

		// The pickup effect and sound play for every star; the branches below then decide what the
		// star means.
		Transform particleObj = Instantiate(starCollectParticle, other.collider.gameObject.transform.position + new Vector3(0,0.5f,0), this.transform.rotation) as Transform;


		SendMessage("EffectSnd" , 11);

		//色々指摘しなければならないところ存在
		if(Global.stageNum==3 && Global.landNum==200){			//ブロンズリングステージ

			// In the stageNum 3 tutorial the star is hidden rather than destroyed.
			other.gameObject.SetActiveRecursively(false);	//非アクティブに
			starNum -= 1;

		}else if(Global.stageNum==6 && Global.landNum==200){
			// The minimap marker is removed before the star itself. When the remaining count drops
			// below 1, the tutorial goal sequence runs.
			linkToMinimap  connection = (linkToMinimap)other.GetComponent("linkToMinimap");
			connection.destroyMarker();

			Destroy(other.gameObject);

			starNum -= 1;	//青い星をカウントし、１以下になったらアニメーション

			if(starNum<1){
				animGoalin();
				TutorialEnd();
			}

		}else{

		//消したり、存在リームを変更
			hitCoinNum = hitCoinNum + 1;
			// Outside these tutorial cases a star is a coin: it is counted for the result, added
			// to the global total, then destroyed.
			Global.coin = Global.coin + 1;

			Destroy(other.gameObject);
		}


	}


	/*************************************
	 *  BoostShine処理
	 ************************************/
	public virtual void ShowBoostShine(){
		// The shine shows only while a board effect is active and speed is above speed1. That
		// happens after turbo or super boards, but not after a slow board, whose cap is 8.5.
		if(playFastAndSlow && curSpeed>speed1){
			if(!BoostShineObj.gameObject.active){
				BoostShineObj.gameObject.SetActiveRecursively(true);
			}
		}else{
			if(BoostShineObj.gameObject.active){
				BoostShineObj.gameObject.SetActiveRecursively(false);
			}

			//飛行そーどの非アクティブ化
			if(windAnim.active){
				windAnim.SetActiveRecursively(false);
			}

		}
	}


	/*************************************
	 *  ブーストボードの当たり判定
	 ************************************/
	//スーパーちゅるぼー
	public virtual void SuperBoard(){

		// The super board needs no charge. It restarts the effect timer, so a board hit during a
		// running effect replaces it with a fresh 250-step effect.
		playerIsSlow = 3;
		maxSpeed = speed3;

		fastAndSlowCount = 0;
		playFastAndSlow = true;

		RingStar.SetActiveRecursively(false);

		SendMessage("EffectSnd" , 1);
		SendMessage("MassageSuperTurbo");
	}

	//ちゅるぼー
	public virtual void FasterBoard(){
		// Uses up one Global.tuboNum charge; with no charges left nothing happens, not even the
		// sound.
		if(Global.tuboNum>0){	//ちゅるぼーを使う、残りがある場合のみ発動
			Global.tuboNum -= 1 ;
			playerIsSlow = 2;
			maxSpeed = speed2;

			fastAndSlowCount = 0;
			playFastAndSlow = true;

			//キャラクターの周りにあるチュルボボードを生成
			Transform particleObj = Instantiate(CircleParticle, this.transform.position + new Vector3(0,1,0), this.transform.rotation) as Transform;

			// Parented to the runner so the circle effect follows it.
			particleObj.parent = this.transform;


			SendMessage("EffectSnd" , 0);
			SendMessage("MassageTurbo");
		}

	}


	//滑り台
	public virtual void SlowerBoard(){

		// AddSpeed clamps to the new cap, so a faster runner drops to 8.5 on the next AccelUpdate
		// call outside recovery.
		maxSpeed = slowSpeed;

		fastAndSlowCount = 0;
		playFastAndSlow = true;

		playerIsSlow = 1;
		RingStar.SetActiveRecursively(true);

		SendMessage("EffectSnd" , 2);
		SendMessage("MassageSlow");
	}

	//ジャンプ飛行
	public virtual void JumpBoard(){
		// Only sets a request; the jump itself starts in the next ApplyGravity call.
		isJump = true;

		SendMessage("EffectSnd" , 3);
		SendMessage("MassageJump");
	}






	/*************************************
	 *  	 	 	リセットと動画終了後処理
	 ************************************/
	public virtual IEnumerator Reset () {
		// Coroutine that returns everything to a fresh run and ends in the count state.
		// VideoFromCount, CommentFromCount and the marathon lap end all start it.
		if(!this.animation.IsPlaying("idle")){
			this.animation.CrossFade("idle" , 0.2f);
		}
		playIsRun = false;
		curSpeed = 0;
		Global.thangyaSpeed = 0;
		Global.isBubbleStopIOCount = 0;
		Global.restoreFlag = 1;
		Global.turnBoard = false;

		tangya.renderer.material.mainTexture = runnerMainTexture;
		Global.tuboNum = turboNum;

		SendMessage("MassageMarathonReset");
		BoostShineObj.gameObject.SetActiveRecursively(false);

		isHurryUpPlay = false;
  		Dustparticle.active = false;
 		jumpTime = false;
		fastAndSlowCount = 0;
		maxSpeed = speed1;
		playFastAndSlow = false;
		playerIsSlow = 0;
		RingStar.SetActiveRecursively(false);
		if(windAnim.active){
			windAnim.SetActiveRecursively(false);
		}
		if(trailParticle.active){
			trailParticle.SetActiveRecursively(false);
		}
		playTimeFloatCnt = 0;
		playTimeCnt = 0;
		// The state changes to count before any wait below, so movement stays stopped during the
		// warp pauses in the later-lap branch.
		currentPlay = PlayLevel.count;	//カウントダウン
		hitCoinNum = 0;
		bumpNum = 0;
		protectCnt = 0;
		HitShow();
		delayCount = 0;
		colliderTime = false;
		frontMove = 1;

 		ResultScript.HeadInit();		//ラベル画像を初期化


		//カメラ情報取得
		AccCorrect ac = (AccCorrect)mainCam.GetComponent(typeof(AccCorrect));


		//胡散臭い処理
		if(Global.landNum<99){
			//リセット処理
			strTime = "0.00";
			StageDiff();
			// Shields are refilled from the ability value on each stage reset, while the marathon
			// branch sets them to 0.
			Global.protectNum = sustainNumber;

			SendMessage("MassageCount");	//nullのエラーが見られるが、よくわからない
			SendMessage("ShowMB");         //マラソンの演出を呼び出す
			if(ac != null){
				// After a marathon lap, the flag makes the camera use resetMarathon; it is then
				// cleared, so later resets use the plain reset.
				if(marathonDistanceResetFlag == false ){
					ac.reset();
				}else{
					ac.resetMarathon();

					marathonDistanceResetFlag = false;
				}
			}

			this.transform.position = ResponseObj.transform.position;	//位置を調整

			Quaternion rotation = this.transform.rotation;
			rotation.y = 0;//どのみちrotationできないため
			this.transform.rotation = rotation;


			Global.isCamMove = false;	//カメラ移動をしない宣言
			SendMessage("LockObjDestroy");


		}else if(Global.landNum<200){	//マラソン

			Global.protectNum = 0;
			MarathonStageDiff();

			strTime = "Lap " + Global.marathonLap;

			stageMarathon01 blockScript = (stageMarathon01)FindObjectOfType(typeof(stageMarathon01));

			if(Global.marathonLap == 0){

				marathonBlockNum = 0;		//マラソンブロックの配置状況
				SendMessage("HiddenMB");         //マラソンの演出を呼び出す
				Global.isCamMove = false;
				if(ac != null){
					if(marathonDistanceResetFlag == false ){
						ac.reset();
					}else{
						ac.resetMarathon();

						marathonDistanceResetFlag = false;
					}
				}

				this.transform.position = ResponseObj.transform.position;	//位置を調整

				Quaternion rotation = this.transform.rotation;
				rotation.y = 0;//どのみちrotationできないため
				this.transform.rotation = rotation;


				Global.tuboNum = turboNum;			//つるぼーの回数を戻す
				SendMessage("MassageCount");

			}else{		//ワープ登場演出、一周以降

				// The integer Range excludes its maximum, so each lap shifts the block layout by
				// -1 to 5. The shifts accumulate from the 0 set on the first lap.
				int levRan =  UnityEngine.Random.Range(-1 , 6);
				marathonBlockNum = marathonBlockNum + levRan;

				SendMessage("HiddenMB");         //マラソンの演出を呼び出す
				SendMessage("EffectSnd" , 7);	//マラソンスタートの音鳴らす

				//アニメ待ち
				yield return new WaitForSeconds(1);

				Global.isCamMove = false;	//カメラ移動をしない宣言
				//表現
			    SendMessage("ShowWarpCam");	//表現開始

				if(ac != null){
					if(marathonDistanceResetFlag == false ){
						ac.reset();
					}else{
						ac.resetMarathon();

						marathonDistanceResetFlag = false;
					}
				}

				this.transform.position = ResponseObj.transform.position;
				
				Quaternion rotation = this.transform.rotation;
				rotation.y = 0;//どのみちrotationできないため
				this.transform.rotation = rotation;



				//アニメ待ち
				yield return new WaitForSeconds(3);

				SendMessage("MassageLapStar");	//メッセージ

			}

			// Runs in both marathon branches with the accumulated block count.
			blockScript.blockRealloc(marathonBlockNum);

		}else{	//チュートリアルの場合のみ
			SendMessage("MassageCount");	//nullのエラーが見られるが、よくわからない
			SendMessage("ShowMB");         //マラソンの演出を呼び出す


			//さまざまな変数のやり直し
			GameObject Respon = null;
			// partClear values 0 to 4 select ResponseStart and ResponseStart1 to ResponseStart4 as
			// the respawn point.
			if(partClear==0){
				Respon =  ResponseObj;

			}else if(partClear==1){
				Respon =  GameObject.Find("ResponseStart1");

			}else if(partClear==2){
				Respon =  GameObject.Find("ResponseStart2");

			}else if(partClear==3){
				Respon =  GameObject.Find("ResponseStart3");

			}else if(partClear==4){
				Respon = GameObject.Find("ResponseStart4");

			}


			if(Global.stageNum==1 || Global.stageNum==2 || Global.stageNum==4){

				// Example: partClear 0 gives "1/2".
				strTime = (partClear+1) + "/" + 2;

			}else if(Global.stageNum==3){	//リング
				// The ring tutorial restarts with 13 stars and shows only the star object for the
				// current part.
				starNum = 13;
				StarInitTuto();


				StarObj[partClear].SetActiveRecursively(true);

			}else if(Global.stageNum==5){
				strTime = (partClear+1) + "/" + 3;
			}

			if(ac != null){
				if(marathonDistanceResetFlag == false ){
					ac.reset();
				}else{
					ac.resetMarathon();

					marathonDistanceResetFlag = false;
				}
			}



			this.transform.position = Respon.transform.position;	//位置を調整

			Quaternion rotation = this.transform.rotation;
			rotation.y = 0;//どのみちrotationできないため
			this.transform.rotation = rotation;



			Global.isCamMove = false;	//カメラ固定
			SendMessage("LockObjDestroy");


		}




		//継続処理
		((TextMesh)TimeObj.GetComponent(typeof(TextMesh))).text = strTime;

		// Plays the loading exit after all mode-specific setup, including any waits.
		if(LoadingpObj != null){
			LoadingpObj.animation.Play("loadingOut");	//消す
		}

	}

	/// <summary>
	/// Enters the video state, loads the layout, plays the intro camera clip and waits its full
	/// length before handing over to VideoFromCount.
	/// </summary>
	public virtual IEnumerator ShowVideo(){
		currentPlay = PlayLevel.video;	//プレイのステート変更

		if(Global.landNum<99){	//各ステージの座標入手
			StageDiff();
		}else if(Global.landNum==99){
			MarathonStageDiff();
		}


		//ローディング消す
		if(LoadingpObj != null){
			LoadingpObj.animation.Play("loadingOut");
		}

		IntroVideoObj.SetActiveRecursively(true);	//ビデオ再生
		IntroDescObj.SetActiveRecursively(true);

		//ビデオの説明表示
		if(Global.landNum<99){
			((IntroDescAct)IntroDescObj.GetComponent(typeof(IntroDescAct))).DescStart();
		}else{
			((IntroDescMaAct)IntroDescObj.GetComponent(typeof(IntroDescMaAct))).DescStart();
		}

		string animName = null;

		// Clip name: landNum 99 and up uses the single marathon clip. Otherwise stageNum is
		// 0-based and padded, so stageNum 0 gives introCam01 and stageNum 9 gives introCam10.
		if(Global.landNum>=99){
			animName = "introCamM01";
		}else{
		 	if(Global.stageNum<9){
				animName = "introCam0" + (Global.stageNum+1);
			}else{
				animName = "introCam" + (Global.stageNum+1);
			}
		}

		IntroVideoObj.animation.Play(animName);

		yield return new WaitForSeconds(IntroVideoObj.animation[animName].clip.length);
		VideoFromCount();
	}


	public virtual void VideoFromCount(){
		// The state check means that if the state already left video, for example through an
		// earlier call, the delayed call from ShowVideo does not start a second Reset.
		if(_CompareCurrentPlay(PlayLevel.video)){		//状態を返します

			IntroVideoObj.SetActiveRecursively(false);	//見えないようにする
			IntroDescObj.SetActiveRecursively(false);

			StartCoroutine(Reset());	//登場演出
		}
	}





	/*************************************
	 *  	 	 	チュートリアルメソッド
	 ************************************/

	//チュートリアル　アニメ終わった後の流れ
	public virtual void ShowTutorial(){


		// Each ShowTutorial variant sets the part index, shows the message box and asks the
		// stage's text component for the matching message; stageNum 1 and 2 share TutorialText_2.
		currentPlay = PlayLevel.comment;	//チュートリアルの場合セットアップ再生の前にポーズボタン無効化

		//チュートリアル用変数分かれている
		partClear = 0;

		if(LoadingpObj != null){
			LoadingpObj.animation.Play("loadingOut");
		}

		MessageBox.SetActiveRecursively(true);

		if(Global.stageNum==2 || Global.stageNum==1){

			TutorialText_2 inTexdt = (TutorialText_2)FindObjectOfType(typeof(TutorialText_2));
			inTexdt.OneMessage();

		}else if(Global.stageNum==3){

			TutorialText_3 inTexdt = (TutorialText_3)FindObjectOfType(typeof(TutorialText_3));
			inTexdt.OneMessage();

		}else if(Global.stageNum==4){

			TutorialText_4 inTexdt = (TutorialText_4)FindObjectOfType(typeof(TutorialText_4));
			inTexdt.OneMessage();

		}else if(Global.stageNum==5){

			TutorialText_5 inTexdt = (TutorialText_5)FindObjectOfType(typeof(TutorialText_5));
			inTexdt.OneMessage();

		}else if(Global.stageNum==6){

			TutorialText_6 inTexdt = (TutorialText_6)FindObjectOfType(typeof(TutorialText_6));
			inTexdt.OneMessage();

		}
	}

	//2
	public virtual void ShowTutorialTwo(){
		currentPlay = PlayLevel.comment;	//チュートリアルの場合セットアップ再生の前にポーズボタン無効化

		//チュートリアル用変数分かれている
		partClear = 1;

		if(LoadingpObj != null){
			LoadingpObj.animation.Play("loadingOut");
		}

		MessageBox.SetActiveRecursively(true);

		if(Global.stageNum==2 || Global.stageNum==1){

			TutorialText_2 inTexdt = (TutorialText_2)FindObjectOfType(typeof(TutorialText_2));
			inTexdt.TwoMessage();

		}else if(Global.stageNum==3){

			TutorialText_3 inTexdt = (TutorialText_3)FindObjectOfType(typeof(TutorialText_3));
			inTexdt.TwoMessage();

		}else if(Global.stageNum==4){

			TutorialText_4 inTexdt = (TutorialText_4)FindObjectOfType(typeof(TutorialText_4));
			inTexdt.TwoMessage();

		}else if(Global.stageNum==5){

			TutorialText_5 inTexdt = (TutorialText_5)FindObjectOfType(typeof(TutorialText_5));
			inTexdt.TwoMessage();

		}
	}
	//3
	public virtual void ShowTutorialThree(){
		currentPlay = PlayLevel.comment;	//チュートリアルの場合セットアップ再生の前にポーズボタン無効化

		//チュートリアル用変数分かれている
		partClear = 2;

		if(LoadingpObj != null){
			LoadingpObj.animation.Play("loadingOut");
		}

		MessageBox.SetActiveRecursively(true);

		if(Global.stageNum==3){

			TutorialText_3 inTexdt = (TutorialText_3)FindObjectOfType(typeof(TutorialText_3));
			inTexdt.ThreeMessage();

		}else if(Global.stageNum==5){

			TutorialText_5 inTexdt = (TutorialText_5)FindObjectOfType(typeof(TutorialText_5));
			inTexdt.ThreeMessage();

		}
	}

	/************************チュートリアルスタート／終了表現*/
	//教官とのやりとり最後
	public virtual void TutorialPartOne(){
		// Reached from EndLine1. For stageNum 3 the message depends on whether all stars have been
		// collected.
		currentPlay = PlayLevel.tutorialEnd;	//チュートリアルの場合セットアップ再生の前にポーズボタン無効化
		SendMessage("MessageTutoEnd");	//二つ目終了
		MessageBox.SetActiveRecursively(true);


		if(Global.stageNum==2 || Global.stageNum==1){

			TutorialText_2 inTexdt = (TutorialText_2)FindObjectOfType(typeof(TutorialText_2));
			inTexdt.OneEndMessage();

		}else if(Global.stageNum==3){

			TutorialText_3 inTexdt = (TutorialText_3)FindObjectOfType(typeof(TutorialText_3));
			if(starNum==0){
				inTexdt.OneEndMessage();
			}else{
				inTexdt.ThreeMessage();
			}
		 }else if(Global.stageNum==4){

			TutorialText_4 inTexdt = (TutorialText_4)FindObjectOfType(typeof(TutorialText_4));
			inTexdt.OneEndMessage();

		}else if(Global.stageNum==5){

			TutorialText_5 inTexdt = (TutorialText_5)FindObjectOfType(typeof(TutorialText_5));
			inTexdt.OneEndMessage();

		}

	}

	public virtual void TutorialPartTwo(){	//チュートリアルの場合セットアップ再生の前にポーズ
		currentPlay = PlayLevel.tutorialEnd;
		SendMessage("MessageTutoEnd");	//二つ目終了
		MessageBox.SetActiveRecursively(true);


		if(Global.stageNum==2 || Global.stageNum==1){

			TutorialText_2 inTexdt = (TutorialText_2)FindObjectOfType(typeof(TutorialText_2));
			inTexdt.TwoEndMessage();

		}else if(Global.stageNum==3){

			TutorialText_3 inTexdt = (TutorialText_3)FindObjectOfType(typeof(TutorialText_3));
			if(starNum==0){
				inTexdt.TwoEndMessage();
			}else{
				inTexdt.ThreeEndMessage();
			}


		}else if(Global.stageNum==4){

			TutorialText_4 inTexdt = (TutorialText_4)FindObjectOfType(typeof(TutorialText_4));
			inTexdt.TwoEndMessage();
		}else if(Global.stageNum==5){

			TutorialText_5 inTexdt = (TutorialText_5)FindObjectOfType(typeof(TutorialText_5));
			inTexdt.TwoEndMessage();

		}
	}

	public virtual void TutorialPartThree(){
	 	currentPlay = PlayLevel.tutorialEnd;	//チュートリアルの場合セットアップ再生の前にポーズ
		SendMessage("MessageTutoEnd");
		MessageBox.SetActiveRecursively(true);

		if(Global.stageNum==3){

			TutorialText_3 inTexdt = (TutorialText_3)FindObjectOfType(typeof(TutorialText_3));
			inTexdt.ThreeEndMessage();

		}else if(Global.stageNum==5){

			TutorialText_5 inTexdt = (TutorialText_5)FindObjectOfType(typeof(TutorialText_5));
			inTexdt.ThreeEndMessage();

		}
	}

	/// <summary>
	/// Goal for the stageNum 6 tutorial, reached from StarHit when the last star is taken.
	/// </summary>
	public virtual void TutorialEnd(){
	 	currentPlay = PlayLevel.tutorialEnd;	//チュートリアルの場合セットアップ再生の前にポーズ
		SendMessage("MessageTutoEnd");	//二つ目終了

		MessageBox.SetActiveRecursively(true);

		if(Global.stageNum==6){

			TutorialText_6 inTexdt = (TutorialText_6)FindObjectOfType(typeof(TutorialText_6));
			inTexdt.TwoMessage();

		}
	}



	/************************アニメーション発光メソッド*/
	public virtual void StarInitTuto(){
		int i = 0;
		// The counter indexes the same elements the loop variable would.
		foreach(GameObject Obj in StarObj){
			StarObj[i].SetActiveRecursively(false);
			i++;
		}
	}



	/*************************************
	 *  	 	 	レース演出メソッド
	 ************************************/

		//レース演出へ
	public virtual void CommentFromCount(){
		// Acts only in the comment state, so once the first call has started Reset, later calls do
		// nothing.
		if(_CompareCurrentPlay(PlayLevel.comment)){		//状態を返します

			if(Global.stageNum==4){	//養鶏場自動操縦中看板が実物より斜めに飛び出してるので
				GameObject turboObj = GameObject.Find ("plane_tutorialTurbo");
				if(turboObj!=null){
					turboObj.SetActiveRecursively(false);
				}
			}

			StartCoroutine(Reset());
		}
	}




	/*************************************
	 *  	 	 	加速処理メソッド
	 ************************************/
 	public virtual void AddSpeed(){
		// Example: from 0 at 20 per second, reaching speed1 (17) takes 0.85 s.
		curSpeed += Acceleration * Time.deltaTime;      //加速
		if (curSpeed > maxSpeed) curSpeed = maxSpeed;   //最高速度を超えない
	}

	public virtual void SubSpeed(){
		// Braking is four times the acceleration, 80 per second.
		curSpeed -= (Acceleration*4) * Time.deltaTime;      //滅速
		if (curSpeed < 0 ) curSpeed = 0;   //マイナスにならない
	}


	public virtual void ParticleCircle(Collider other){
		Transform particleObj = null;
		particleObj = Instantiate (CircleParticle, other.transform.position, other.transform.rotation) as Transform;
		// Lifts the effect 1 unit along its own up axis.
		particleObj.Translate(0, 1 , 0) ;
	}

	public virtual void ParticleBump(Collider other){
 		SendMessage("EffectSnd" , 10);

		Transform particleObj = null;
		particleObj = Instantiate (BumpParticle, transform.position, transform.rotation) as Transform;
		// Moves the effect 1 unit back along its own forward axis, which matches the runner's
		// rotation.
		particleObj.Translate(0, 0 , -1) ;
	}


	/*************************************
	 *  常駐メソッド
	 ************************************/
	 //ゲーム開始から終了までステートを調べ、各処理を行う。
	 //処理が早くなりfixedUpdateで対応しきれないため
	 //機能はポーズメソッドと変わらない
	public virtual void PlayAndPause (){
		// Only exactly 1 counts as running; any other timeScale is treated as paused and switched
		// to 1.
		if(Time.timeScale==1.0f){
			Time.timeScale = 0;
			fiexedTime = true;
		}else{
			Time.timeScale = 1.0f;
			fiexedTime = false;
		}
	}

	public virtual void RunningTime (){
		if(playIsRun && Global.landNum<99){
				playTimeFloatCnt += Time.deltaTime;
				// Time is kept in hundredths. Example: 12.057 s gives 1205, shown as "12.05"; 3.04
				// s gives 304, and the zero-pad branch shows "3.04".
				playTimeCnt = (int)(playTimeFloatCnt*100);

				int timeSec = playTimeCnt / 100;
				int timeMSec = playTimeCnt % 100;

				if(timeMSec>9){
					strTime = string.Empty + timeSec + "." + timeMSec;
				}	else  {
					strTime = string.Empty + timeSec + ".0" + timeMSec;
				}

			   	((TextMesh)TimeObj.GetComponent(typeof(TextMesh))).text = strTime;

				// Example: a last record of 4500 hundredths triggers hurry-up after 35.00 and
				// time-out after 45.00.
				int timeLimit = ResultScript._GetLastRankRecord();

				// The last ranking record is the timeLimit limit; the hurry-up event fires once, 10
				// seconds (1000 hundredths) before it.
				if(playTimeCnt>timeLimit){	//ステージ1実際の残り時間判定

					curSpeed = 0;

					currentPlay = PlayLevel.gameOver;	//プレイのステート変更

				  	SendMessage("MassageTimeOut");		//リスタートアラート出力

				}else if(!isHurryUpPlay && playTimeCnt>(timeLimit -1000)){	//この条件を満たしたらハリアップタイム生成
					ResultScript.HurryUpEvent();

					isHurryUpPlay = true;
				}
		}else if(Global.landNum>98 && Global.landNum<200){
			((TextMesh)TimeObj.GetComponent(typeof(TextMesh))).text = "Lap " + Global.marathonLap;
		}else if(Global.landNum>199){
			// Shows the remaining star count in the two star tutorials.
			if(Global.stageNum==6 || Global.stageNum==3){
				((TextMesh)TimeObj.GetComponent(typeof(TextMesh))).text = "Coin:" + starNum;
			}
		}
	}


	/*************************************
	 *  	 	各ステージイベント
	 ************************************/
	public virtual void EndLineEvent(){
		// Entering goin stops movement in AccelUpdate but keeps ShowBoostShine running, so the
		// shine turns off.
		currentPlay = PlayLevel.goin;	//プレイのステート変更

		curSpeed = 0;
		Global.thangyaSpeed = 0;
		playIsRun = false;		//デモのタイムの再生

		HitShow();	//pongoするにはとりあえず書いた方が良いかも


		if(Global.landNum < 99){	//ステージ

			if(!this.animation.IsPlaying("goalIn")){

				Dustparticle.active = false;
				this.animation.Play("goalIn");

			}
			//エフェクトの再生
			Transform particleObj = Instantiate(goalParticle , this.transform.position + new Vector3(0,1,0) , this.transform.rotation) as Transform;

			//音の再生
			SendMessage("EffectSnd" , 6);   //再生し、管理者に送る
			SendMessage("MassageGoal");   //ゴールインの演出メソッドを管理者に伝える

		}else{	//もしマラソンだったらリセット処理

			// When landNum is 99 or above, reaching the end line counts a lap and restarts through
			// Reset; the flag tells Reset to use the marathon camera reset.
			Global.marathonLap += 1;
			marathonDistanceResetFlag = true;

			SendMessage("MassageMarathonReset");
			StartCoroutine(Reset());


		}
	}

	//単位ベクトルmのベクトルVへの射影ベクトルは、A = ( m・V ) m
	public virtual void VectorProjection(Vector3 vecFront , Vector3 colliderNomal){

		Vector3 vecInColl = new Vector3();
		Vector3 vecSlip = new Vector3();

		// Reflects forward across the plane whose normal is the hit normal by adding twice the
		// inward projection. Example: forward (0,0,1) with normal (0,0,-1) gives (0,0,-1), a full
		// reversal. A normal with no horizontal part projects to zero and leaves forward
		// unchanged.
		vecInColl = Vector3.Project(-vecFront, colliderNomal);
		vecSlip = forward + (2 * vecInColl);
		forward = vecSlip.normalized;
	}




	/*************************************
	 *  	 ミニマップ
	 ************************************/
	public virtual void MiniMapDistance(){

		Vector3 distance = this.transform.position - ResponseObj.transform.position;
		// Map axes are swapped and scaled by 0.0035. Example: 100 units along world +x puts the
		// marker at local (0, 0.35, 0); 100 along +z puts it at (-0.35, 0, 0).
		mapChr.transform.localPosition = new Vector3(distance.z*-0.0035f , distance.x*0.0035f , 0);

		Vector3 rootAngles = mapChr.transform.root.eulerAngles;
		rootAngles.z = Global.mapRotation;
		mapChr.transform.root.eulerAngles = rootAngles;

		// Clearing the head's world z after rotating the root keeps the head upright on screen.
		Vector3 headAngles = mapChrHead.transform.eulerAngles;
		headAngles.z = 0;
		mapChrHead.transform.eulerAngles = headAngles;

	}

	/*************************************
	 *  	 ステージデータ
	 ************************************/
	public virtual void StageDiff(){

		if(FieldDiffObj != null){	//いらなくなったオブジェクトを放出
			Destroy(FieldDiffObj.gameObject);
		}


		//Resource.Loadを使うと一応カウントダウン前にデータ載せ替え

		string stageName = "prefabs/stageDifficultDetail/stage0"
			+ (Global.stageNum+1) + "_dif0" + (Global.levelNum+1);



		// Example: stageNum 0 with levelNum 2 loads "prefabs/stageDifficultDetail/stage01_dif03".
		// Resources.Load returns null when no asset has that path.
		Transform obj = Resources.Load (stageName, typeof(Transform)) as Transform;
		FieldDiffObj = Instantiate (obj) as Transform;
	}

	public virtual void MarathonStageDiff(){

		if(FieldDiffObj != null){	//いらなくなったオブジェクトを放出
			Destroy(FieldDiffObj.gameObject);
		}

		//Resource.Loadを使うと一応カウントダウン前にデータ載せ替え

		string stageName = "prefabs/marathon/marathon0"
			+ (Global.stageNum+1);


		// Example: stageNum 1 loads "prefabs/marathon/marathon02".
		Transform obj = Resources.Load (stageName, typeof(Transform)) as Transform;
		FieldDiffObj = Instantiate (obj) as Transform;

	}



	/*************************************
	 *  	 ローディング
	 ************************************/
	//実際に使われるのは動画再生後
	public virtual void LoadingLevel(){								//ロード中のアニメーション中
			// A separate loading instance from LoadingpObj that is not kept; the state moves to
			// end.
			Transform LoadingpObj03 = Instantiate(Loadingpref) as Transform;
			currentPlay = PlayLevel.end;	//プレイのステート変更
			LoadingpObj03.animation.PlayQueued("loadingLoop");      //再生開始
		}

	//ゲッターメソッド



		public virtual bool _GetColliderTime(){
			// Accessors for other components; none of them changes state.
			return colliderTime;
		}


		public virtual bool _GetFiexedTime(){
			return fiexedTime;
		}


		public virtual int _GetAniSpeed(){
			return aniSpeed;
		}


		public virtual int _GetSpeedGuageBar(){
			return speedGuageBar;
		}


		public virtual bool _GetPlayFastAndSlow(){
			return playFastAndSlow;
		}


		public virtual int _GetPlayerIsSlow(){
			return playerIsSlow;
		}


		public virtual int _GetPlayTimeCnt(){
			return playTimeCnt;
		}

	//プレイのステートの状態をセットする
	public virtual void _SetCurrentPlay(PlayLevel current){
		// No transition check is made: any state can be set from any other.
		currentPlay = current;
	}

	//状態を返す
	public virtual bool _CompareCurrentPlay(PlayLevel current){
		return current == currentPlay;
	}

	public virtual string _GetStrTime(){
		return strTime;
	}

	public virtual void _SetStrTime(string str){
		strTime = str;
	}

	public virtual void _SetPlayIsRun(bool _bool){
		// RunningTime accumulates only after this is set to true; Reset and EndLineEvent set it
		// back to false.
		playIsRun = _bool;
	}

	public virtual void _SetStarNum(int num){
		starNum = num;
	}

	public virtual int _GetHitCoinNum(){
		return hitCoinNum;
	}

	public virtual int _GetBumpNum(){
		return bumpNum;
	}


	/*************************************
	 *  	 実績値セッティング、アビリティ処理
	 ************************************/

	public virtual void _SetAbility(float _normal, float _torbo, float _super, int _shockTime, bool _isImmune, int _sustainNumber, int _torboNumber){
		//パーセンテージとしてやっても良い
		speed1 = speed1 + (_normal*speed1/100);
		// Each bonus is a percentage of the current value, so calling this again compounds it.
		// Example: _normal 10 makes speed1 17 + 1.7 = 18.7, and _shockTime 15 makes shockTime 70 +
		// 1050/100 = 80 with integer division.
		speed2 = speed2 + (_torbo*speed2/100);
		speed3 = speed3 + (_super*speed3/100);
		shockTime = shockTime + (_shockTime*shockTime/100);
		isImmune = _isImmune;
		turboNum = turboNum + _torboNumber;

		//持続性アビリティ
		sustainNumber = sustainNumber + _sustainNumber;	//能力を継続時間調整に

		//初期の速度調整。問題あったら削除
		maxSpeed = speed1;
	}
}
