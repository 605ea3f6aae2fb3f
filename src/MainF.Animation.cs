/*
 * Drives the per-horse presentation of a race: picking and pacing horse and jockey animation
 * clips, the whip sound, the chase camera, the start gate and the race's timed state steps.
 * ChangeAnimationAction and ChangeAnimationSpeed work per horse and share action numbers through
 * RunV, so speed is applied to whatever clip the action step last chose. CalHorsePos moves
 * gRacStatus from 6 to 7 to 8 on accumulated elapsed time, then advances the running simulation at
 * a fixed interval, or reads stored values instead when replaying.
 */
using UnityEngine;

public partial class MainF : MonoBehaviour{
	
	/// <summary>
	/// A new clip is chosen only when no horse clip is playing, so each clip runs to its end before
	/// the next pick. The finish test comes first: at gRacDistance 1200 a horse is finished past
	/// 122000 and goes back to action 1.
	/// </summary>
	public virtual void ChangeAnimationAction(int lHorseNo){
		if(RunV.gRacRunHor[lHorseNo] > 0){
			// The flag is set when a pre-start clip is chosen, so the first frame after the horse
			// has moved stops those clips once and lets a running clip be picked at once.
			if(RunV.gHorseAnimationFirstTime[lHorseNo] == true){
				gRunHorse[lHorseNo].animation.Stop();
				gRunJockey[lHorseNo].animation.Stop();
				RunV.gHorseAnimationFirstTime[lHorseNo] = false;
			}

			if(CheckHorseAnimationIsPlay(lHorseNo) == false){
				if(RunV.gRacRunHor[lHorseNo] > RunV.gRacDistance*100+2000){            //终点
					RunV.gRacRunHorseActionNo[lHorseNo] = 1;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 1;
				}else if(PubF.gDisplayLevel == 0 && lHorseNo != RunV.gRacUserControlHorse &&  RunV.gRacRunHor[lHorseNo] > RunV.gRacLastDistance[4]){//抢点
					RunV.gRacRunHorseActionNo[lHorseNo] = 8;
					if(RunV.gRacRunImageNo[lHorseNo] == 9 || RunV.gRacRunImageNo[lHorseNo] == 10)
						RunV.gRacRunJockeyActionNo[lHorseNo] = 11;
					else
						RunV.gRacRunJockeyActionNo[lHorseNo] = 9;
				}else if(RunV.gRacRunImageNo[lHorseNo] == 2){
					RunV.gRacRunHorseActionNo[lHorseNo] = 2;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 2;
				}else if(RunV.gRacRunImageNo[lHorseNo] == 3){
					RunV.gRacRunHorseActionNo[lHorseNo] = 8;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 8;
				}else if(RunV.gRacRunImageNo[lHorseNo] == 4){
					RunV.gRacRunHorseActionNo[lHorseNo] = 3;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 3;
				}else if(RunV.gRacRunImageNo[lHorseNo] == 5){
					RunV.gRacRunHorseActionNo[lHorseNo] = 4;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 4;
				}else if(RunV.gRacRunImageNo[lHorseNo] == 6){
					RunV.gRacRunHorseActionNo[lHorseNo] = 5;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 5;
				}else if(RunV.gRacRunImageNo[lHorseNo] == 7){
					RunV.gRacRunHorseActionNo[lHorseNo] = 6;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 6;
				}else if(RunV.gRacRunImageNo[lHorseNo] == 8){
					RunV.gRacRunHorseActionNo[lHorseNo] = 7;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 7;
				}else if(RunV.gRacRunImageNo[lHorseNo] == 9){
					RunV.gRacRunHorseActionNo[lHorseNo] = 8;
					if(PubF.gDisplayLevel == 0)
						RunV.gRacRunJockeyActionNo[lHorseNo] = 11;
					else
						RunV.gRacRunJockeyActionNo[lHorseNo] = 12;
					PlayWhip(lHorseNo);
				}else if(RunV.gRacRunImageNo[lHorseNo] == 10){
					RunV.gRacRunHorseActionNo[lHorseNo] = 8;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 11;
					PlayWhip(lHorseNo);
				}else if(RunV.gRacRunImageNo[lHorseNo] == 11){
					RunV.gRacRunHorseActionNo[lHorseNo] = 8;
					if(PubF.gDisplayLevel == 0)
						RunV.gRacRunJockeyActionNo[lHorseNo] = 9;
					else
						RunV.gRacRunJockeyActionNo[lHorseNo] = 10;
					PlayWhip(lHorseNo);
				}else if(RunV.gRacRunImageNo[lHorseNo] == 12){
					RunV.gRacRunHorseActionNo[lHorseNo] = 8;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 9;
					PlayWhip(lHorseNo);
				}else if(RunV.gRacRunHor[lHorseNo] > RunV.gRacRunDistance[4]){    //奔跑
					RunV.gRacRunHorseActionNo[lHorseNo] = 8;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 8;
				}else{		//1:站立
					RunV.gRacRunHorseActionNo[lHorseNo] = 1; 
					RunV.gRacRunJockeyActionNo[lHorseNo] = 1;
				}
				// Both clips are indexed by the action numbers just stored, which
				// ChangeAnimationSpeed later reads to set the matching clip's speed.
				gRunHorse[lHorseNo].animation.CrossFade(RunV.gRunHorseAction[RunV.gRacRunHorseActionNo[lHorseNo]],0.02f);
				gRunJockey[lHorseNo].animation.CrossFade(RunV.gRunJockeyAction[RunV.gRacRunJockeyActionNo[lHorseNo]],0.02f);
			}//end CheckHorseAnimationIsPlay
		}else {		//没起步
			if(CheckHorseAnimationIsPlay(lHorseNo) == false){
				// Values 2 to 5 pick a pre-start pose pair; any other value falls to the default
				// pair, horse 9 with jockey 13.
				float rnd = PubF.Int(Random.value*5)+1;
				if(rnd == 2) {
					RunV.gRacRunHorseActionNo[lHorseNo] = 10;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 14;
				}else if(rnd == 3) {
					RunV.gRacRunHorseActionNo[lHorseNo] = 9;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 15;
				}else if(rnd == 4) {
					RunV.gRacRunHorseActionNo[lHorseNo] = 9;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 16;
				}else if(rnd == 5) {
					RunV.gRacRunHorseActionNo[lHorseNo] = 11;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 17;
				}else {
					RunV.gRacRunHorseActionNo[lHorseNo] = 9;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 13;
				}
				gRunHorse[lHorseNo].animation.CrossFade(RunV.gRunHorseAction[RunV.gRacRunHorseActionNo[lHorseNo]],0.02f);
				gRunJockey[lHorseNo].animation.CrossFade(RunV.gRunJockeyAction[RunV.gRacRunJockeyActionNo[lHorseNo]],0.02f);
				RunV.gHorseAnimationFirstTime[lHorseNo] = true;
			}//end CheckHorseAnimationIsPlay
		}
	}//end ChangeAnimationAction
	
	/// <summary>
	/// Sound is only played for the user-controlled horse while its view is active; computer horses
	/// still get whip animations but stay silent.
	/// </summary>
	public virtual void PlayWhip(object lHorseNo){
		if(object.Equals(lHorseNo, RunV.gRacUserControlHorse) && RunV.gRacControlView == true){
			bool lOK = false;
			if(SoundF.AudSource[0].clip == null)
				lOK = true;
			else{
				// The interval grows by elapsed time scaled by 1/1000 on each call, and a new whip
				// sound is allowed once it reaches the length of channel 3's clip.
				lPlayWhipInterval = lPlayWhipInterval + RunV.gTimeElapsed/1000;;
				if(lPlayWhipInterval >= SoundF.AudSource[3].clip.length) //whip到时间
					lOK = true;
			}			
			if(lOK == true)
				SoundF.SoundPlay(0,Audwhip1,0.6f,false);	
		}
	}
	
	/// <summary>
	/// Only the horse model is checked, over action numbers 1 to 11, which span every horse action
	/// ChangeAnimationAction assigns; the jockey's clip state never decides when to re-pick.
	/// </summary>
	public virtual bool CheckHorseAnimationIsPlay(int lHorseNo){
		
		bool lIsPlay = false;
		
		for(int i = 1; i<=11; i++){
			if(gRunHorse[lHorseNo].animation.IsPlaying(RunV.gRunHorseAction[i]) == true){
				lIsPlay = true;
				break;
			}
		}
		return lIsPlay;
	
	}
	
	
	public virtual void ChangeAnimationSpeed(int lHorseNo){
		// A computer horse that is past the start states with a current speed of zero or less
		// keeps speed 0, which holds its clips still.
		float lSpeed = 0;
		if(lHorseNo == RunV.gRacUserControlHorse){
			if(RunV.gRacMode >= 1)
				lSpeed = 1.15f;
			else
				lSpeed = 1.2f;
		}else{
			if(RunV.gRacStatus == 5 || RunV.gRacStatus == 6 || RunV.gRacStatus == 7)		//还没开门,放鸽子
				lSpeed = 1+Random.value*3/10;
			else if(RunV.gRacRunCurSpeed[lHorseNo] > 0){
				if(RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4]){
					// The clip slows with the gap to the fastest horse: a gap of 15 gives 1.25 -
					// 15/30*0.2 = 1.15, and a gap of 45 gives 0.95, which is clamped up to 1.05.
					lSpeed = 1.25f-(RunV.gRacRunCurSpeed[RunV.gRacRunTheFastestHorseNo]-RunV.gRacRunCurSpeed[lHorseNo])/30f*0.2f;
					if(lSpeed > 1.25f)
						lSpeed = 1.25f;
					else if(lSpeed < 1.05f)
						lSpeed = 1.05f;
				}else{
					// Past gRacRunDistance[4] the range widens: a gap of 15 gives 1.35 - 15/80*0.3
					// = 1.29375.
					lSpeed = 1.35f-(RunV.gRacRunCurSpeed[RunV.gRacRunTheFastestHorseNo]-RunV.gRacRunCurSpeed[lHorseNo])/80f*0.3f;
					if(lSpeed > 1.35f)
						lSpeed = 1.35f;
					else if(lSpeed < 1.05f)
						lSpeed = 1.05f;
				}
			}
		}//end user mount	
		// Action number 0 is skipped, so no speed is set before an action has been chosen.
		if(RunV.gRacRunHorseActionNo[lHorseNo] > 0)
			gRunHorse[lHorseNo].animation[RunV.gRunHorseAction[RunV.gRacRunHorseActionNo[lHorseNo]]].speed = lSpeed;
		if(RunV.gRacRunJockeyActionNo[lHorseNo] > 0)
			gRunJockey[lHorseNo].animation[RunV.gRunJockeyAction[RunV.gRacRunJockeyActionNo[lHorseNo]]].speed = lSpeed;
	}//end ChangeAnimationSpeed
	
	
	public virtual void SetCamfocusVector(Vector3 lVec,float lAngle,float lDiffDistance,float lY){
		Vector3 lV = new Vector3(0,0,0);

		// The current pan eases toward the target by 150*gTimeElapsed*0.001 per call, so an
		// elapsed 20 moves it 3, and it is clamped so it never overshoots.
		if(lRunCurCamMove > lRunCamMove){
			lRunCurCamMove = lRunCurCamMove - 150*RunV.gTimeElapsed*0.001f;
			if(lRunCurCamMove < lRunCamMove)
				lRunCurCamMove = lRunCamMove;
		}else if(lRunCurCamMove < lRunCamMove){
			lRunCurCamMove = lRunCurCamMove + 150*RunV.gTimeElapsed*0.001f;
			if(lRunCurCamMove > lRunCamMove)
				lRunCurCamMove = lRunCamMove;
		}
		// The camera sits lDiffDistance behind lVec along the heading: with lVec at the origin,
		// lAngle 180 and lDiffDistance 500, lV.x is 0 and lV.z is -500.
		lV.x = 	lVec.x-lDiffDistance*Mathf.Sin((lAngle-180)/180*RunV.gPI);       
		lV.z = 	lVec.z-lDiffDistance*Mathf.Cos((lAngle-180)/180*RunV.gPI);       

		if(lControlHorseCamNo == 1){
			// Race x and z are swapped into scene axes and divided by 100, the same mapping
			// SetGatePos uses, so the lV above ends up at scene x -5, z 0.
			RunV.gMainCamPos.x = lV.z/100;
			RunV.gMainCamPos.y = (300+lY)/100;
			RunV.gMainCamPos.z = lV.x*-1/100;
			if(PubF.gDisplayLevel == 0)
				RunV.gMainCamRot.x = 12;
			else
				RunV.gMainCamRot.x = 10;
			// Yaw follows the heading plus the eased pan, offset by 270 so it agrees with the
			// swapped axes.
			RunV.gMainCamRot.y = lAngle+lRunCurCamMove-270;
			RunV.gMainCamRot.z = 0;
		}else{
			RunV.gMainCamPos.x = lV.z/100;
			RunV.gMainCamPos.y = (220+lY)/100;
			RunV.gMainCamPos.z = lV.x*-1/100;
			RunV.gMainCamRot.x = 14;
			RunV.gMainCamRot.y = lAngle+lRunCurCamMove-270;
			RunV.gMainCamRot.z = 0;
		}
		
		Camera.main.transform.position = RunV.gMainCamPos;
		Camera.main.transform.eulerAngles = RunV.gMainCamRot;	
		if(PubF.gDisplayLevel == 0)
			Camera.main.fieldOfView = 25;
		else
			Camera.main.fieldOfView = 30;
	}//end SetCamfocusVector


	/// <summary>
	/// Must run before CalHorsePos reaches status 7, which plays OpenGate on gGateObject found
	/// here.
	/// </summary>
	public virtual void SetGatePos(){
		gGateObject = GameObject.Find("PlayGround_HK_StartPointGate");
		
		if(PubF.gDisplayLevel == 0){
			// Display level 0 replaces the gate's shaders with unlit ones.
			GameObject.Find("StartPointGate_model").renderer.materials[1].shader = Shader.Find("Unlit/Texture");
			GameObject.Find("StartPointGate_model").renderer.materials[2].shader = Shader.Find("Unlit/Transparent");
			GameObject.Find("StartPointGateLight").renderer.material.shader = Shader.Find("Unlit/Transparent");
		}
		
		gGateObject.animation["idle"].wrapMode = WrapMode.Loop;
		gGateObject.animation["OpenGate"].wrapMode = WrapMode.Once;
		gGateObject.animation.Play("idle");		
		
		// Each known grass or dirt distance pairs a start point with a 140 offset along z and a
		// yaw of 90 or 270; a distance with no branch leaves lGatePos and the rotation as they
		// were.
		if(RunV.gRacLand == 1){
			float  lDistance = RunV.gRacDistance;
			if(lDistance == 1000){
				lGatePos = new Vector3(RunV.gRunGrass1000StartX,0,RunV.gRunGrass1000StartZ-140);
				// Rotations are added to the current angles, so each call turns the gate further
				// rather than setting an absolute yaw.
				gGateObject.transform.eulerAngles += new Vector3(0,90,0);
			}else if(lDistance == 1200){
				lGatePos = new Vector3(RunV.gRunGrass1200StartX,0,RunV.gRunGrass1200StartZ+140);
				gGateObject.transform.eulerAngles += new Vector3(0,270,0);
			}else if(lDistance == 1400){
				lGatePos = new Vector3(RunV.gRunGrass1400StartX,0,RunV.gRunGrass1400StartZ+140);
				gGateObject.transform.eulerAngles += new Vector3(0,270,0);
			}else if(lDistance == 1600){
				lGatePos = new Vector3(RunV.gRunGrass1600StartX,0,RunV.gRunGrass1600StartZ+140);
				gGateObject.transform.eulerAngles += new Vector3(0,270,0);
			}else if(lDistance == 1800){
				lGatePos = new Vector3(RunV.gRunGrass1800StartX,0,RunV.gRunGrass1800StartZ+140);
				gGateObject.transform.eulerAngles += new Vector3(0,270,0);
			}else if(lDistance == 2000){
				lGatePos = new Vector3(RunV.gRunGrass2000StartX,0,RunV.gRunGrass2000StartZ-140);
				gGateObject.transform.eulerAngles += new Vector3(0,90,0);
			}else if(lDistance == 2200){
				lGatePos = new Vector3(RunV.gRunGrass2200StartX,0,RunV.gRunGrass2200StartZ-140);
				gGateObject.transform.eulerAngles += new Vector3(0,90,0);
			}else if(lDistance == 2400){
				lGatePos = new Vector3(RunV.gRunGrass2400StartX,0,RunV.gRunGrass2400StartZ-140);
				gGateObject.transform.eulerAngles += new Vector3(0,90,0);
			}
			
		}else if(RunV.gRacLand == 3){
			float  lDistance = RunV.gRacDistance;

			if(lDistance == 1200){
				lGatePos = new Vector3(RunV.gRunDirt1200StartX,0,RunV.gRunDirt1200StartZ+140);
				gGateObject.transform.eulerAngles += new Vector3(0,270,0);
			}else if(lDistance == 1650){
				lGatePos = new Vector3(RunV.gRunDirt1650StartX,0,RunV.gRunDirt1650StartZ-140);
				gGateObject.transform.eulerAngles += new Vector3(0,90,0);
			}else if(lDistance == 1800){
				lGatePos = new Vector3(RunV.gRunDirt1800StartX,0,RunV.gRunDirt1800StartZ-140);
				gGateObject.transform.eulerAngles += new Vector3(0,90,0);
			}else if(lDistance == 2000){
				lGatePos = new Vector3(RunV.gRunDirt2000StartX,0,RunV.gRunDirt2000StartZ-140);
				gGateObject.transform.eulerAngles += new Vector3(0,90,0);
			}
		}
		
		
		
		// Land type 2 sets no start point above, so it places the gate at whatever lGatePos
		// already holds, without the axis swap used for other land types.
		if(RunV.gRacLand == 2){
			gGateObject.transform.position = new Vector3(lGatePos.x/100, lGatePos.y/100, lGatePos.z/100);
			gGateObject.transform.eulerAngles += new Vector3(0,270,0);
		}else{
			gGateObject.transform.position = new Vector3(lGatePos.z/100, lGatePos.y/100, lGatePos.x/-100);
			gGateObject.transform.eulerAngles += new Vector3(0,-90,0);
		}
	}//end SetGatePos

	
	
	public virtual void CalHorsePos(){
		int RacMode = RunV.gRacMode;
		int lStatus;
		
		if(RacMode == 1){
			lStatus = RunV.gRacStatus;
			if(lStatus == 6){//车门开启倒数开始
				// The counter keeps growing across frames; each threshold check moves the
				// countdown at most one step per call.
				lGateDelateCount = lGateDelateCount + RunV.gTimeElapsed;
				if(RunV.gRacControlView == true){
					// With the player's view, dings sound at 5000, 6000, 7000, 8000 and 9000 as
					// gRacCountDown goes 0, 5, 4, 3, 2, 1, and the gate opens at 10000.
					if(RunV.gRacCountDown == 1){
						if(lGateDelateCount >= 10000){
							if(PubF.gDisplayLevel == 1)//音效太大,真货才播
								SoundF.SoundPlay(2,AudRacingStart,0.5f,false);
							SoundF.SoundPlay(0,AudStandOpen,1,false);//开关时音声1秒
							RunV.gRacStatus = 7;
							RunV.gRacCountDown = 0;
						}
					}else if(RunV.gRacCountDown == 2){
						if(lGateDelateCount >= 9000){
							SoundF.SoundPlay(1,AudDing,1,false);
							RunV.gRacCountDown = 1;
						}
					}else if(RunV.gRacCountDown == 3){
						if(lGateDelateCount >= 8000){
							SoundF.SoundPlay(1,AudDing,1,false);
							RunV.gRacCountDown = 2;
						}
					}else if(RunV.gRacCountDown == 4){
						if(lGateDelateCount >= 7000){
							SoundF.SoundPlay(1,AudDing,1,false);
							RunV.gRacCountDown = 3;
						}
					}else if(RunV.gRacCountDown == 5){
						if(lGateDelateCount >= 6000){
							SoundF.SoundPlay(1,AudDing,1,false);
							RunV.gRacCountDown = 4;
						}
					}else if(RunV.gRacCountDown == 0){
						if(lGateDelateCount >= 5000){
							SoundF.SoundPlay(1,AudDing,1,false);
							RunV.gRacCountDown = 5;
						}
					}
 				}else{
					// Without the player's view the countdown is skipped and the gate opens after
					// 3000.
					if(lGateDelateCount >= 3000){//放鸽子
						if(PubF.gDisplayLevel == 1)
							SoundF.SoundPlay(2,AudRacingStart,0.5f,false);
						SoundF.SoundPlay(0,AudStandOpen,1,false);
						RunV.gRacStatus = 7;
					}
				}
				
			}else if(lStatus == 7){//车门开始那一下
				lRunCountDownFlag = (int) (lRunCountDownFlag + RunV.gTimeElapsed);
				// The OpenGate clip starts 500 after status 7, and the gyro's x gravity at that
				// moment is kept as the tilt centre.
				if(lRunCountDownFlag >= 500){
					lGateDelateOK = true;

					gGateObject.animation.Stop();
					gGateObject.animation.Play("OpenGate");
					if(SystemInfo.supportsGyroscope == true)
						lGryoCenter = Input.gyro.gravity.x;
				
					RunV.gRacStatus = 8;

				}	
			}else if(lStatus == 8){	// 起跑正式开始
				if(RunV.gGateOpen == false)
					RunV.gGateOpen = true;

				lGetOnlineValue = false;
				// When lLast400 is set and the leader is between 0 and gRacLastDistance[4], the
				// simulation is stepped repeatedly within this one call until the leader reaches
				// that point.
				if(lLast400 == true && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0 && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacLastDistance[4]){//抢点,在计算就会卡
					while(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacLastDistance[4]){
						StartCalRunning();
						lGetOnlineValue = true;
						RunF.CalRacTime(0);
						// Clearing lLast400 inside the loop means this catch-up runs at most once
						// per race.
						lLast400 = false;
						RunF.SortHorse();
					}
				}else{
					lRunInterval += RunV.gTimeElapsed;
					if(lRunInterval >= RunV.gRacRunTimeInterval){
						// After each step the accumulator drops by 45 rather than by
						// gRacRunTimeInterval, so the time left over sets when the next step
						// comes.
						lRunInterval = lRunInterval-45;
						// Replay strings are only stored once the leader passes
						// gRacLastDistance[2].
						if(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > RunV.gRacLastDistance[2])//最後剩666公尺開始計算,還是要有記錄,順便讓av可以計算(起跑2000)
							RunF.StoreReplayStr();

						StartCalRunning();
						lGetOnlineValue = true;
						RunF.CalRacTime(0);
						RunF.SortHorse();
					}
				}
			}else if(lStatus == 9){//inform status 10
				SoundF.StopAllSound();
				// Status 9 stops sound, shows results and prepares the replay, which then runs in
				// gRacMode 2.
				RacingResult_Start();
				ReadyReplay();
			}
		}else if(RacMode == 2){//2 replay
			lStatus = RunV.gRacStatus;
			if(lStatus == 8){
				lRunInterval += RunV.gTimeElapsed;
				if(lRunInterval >= lRunReplyInterval){
					// Subtracting the interval keeps the leftover time; the first replay step uses
					// lRunReplyInterval as set elsewhere, and later steps use gRacRunTimeInterval.
					lRunInterval = lRunInterval-lRunReplyInterval;
					getReplayRunningValue();
					lRunReplyInterval = RunV.gRacRunTimeInterval;
					RunF.SortHorse();
				}
			}
		}
		
		
	}//end CalHorsePos
	
	
}//end MainF
