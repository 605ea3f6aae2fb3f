/*
 * Runs the training cycle for numbered horses through shared per-horse arrays indexed by horse
 * number. TrainingStart charges nothing itself: it checks credits, then sets the current training,
 * the stable action string, the run poses and a finish time, and hands off to
 * TrainF.HorseTraining. TrainingProcess is meant to be polled. It ends trainings whose finish time
 * has passed, saves the data, and drives TrainingRun for the running types 6 to 12.
 * ChangeHorseAction plays queued two-digit action codes on the stable model, one clip at a time,
 * and ChangeStableTexture bounds the texture indices first.
 */
using UnityEngine;
using System;

public partial class HorseInfoF : MonoBehaviour {
	//*****************************
	// Call TrainF.HorseTraining   
	//*****************************
	public virtual void TrainingStart(int lHORNo, int lTrnNo, int lSecond){		
		

		// Refreshes gCredits before comparing it with this training's credit cost; if the cost is
		// higher, only a message is queued and no horse state changes.
		getUserCredits();	
		if ( (int)TrainF.gTRHCredit[lTrnNo] > gCredits){
			MsgBoxF.gMessageMode   =  1;
			MsgBoxF.gMessagePeople =  1; 
			MsgBoxF.gMessage[1]	   = TxtF.MSG_NoCredit;
		}else{		
			// Set before the switch so that case 6 and the later TrainF.HorseTraining call both
			// see the new training number.
			gHORCurTrain[lHORNo] = lTrnNo;
			switch(lTrnNo){
				case 4:		// IFA Stretching
				case 5:		// IFA Posture: 
				case 18:	// IFA Mouth Nose Tongue: 
				case 13:	// Weaving
				case 2:		// Track Walking        : Breathing College I
				case 3:		// Track Trotting       : Breathing College II
				case 1:		// Sprinkler Materials/World of Sneezing:
					// Three tiers by gHORAllowTrain: at or below 0 uses action 19 and adds 5
					// seconds, 1 to 4 uses action 16 and adds 3 seconds, above 4 uses action 8.
					// The added seconds lengthen the finish time computed below.
					if (gHORAllowTrain[gCurHORNo] <= 0){
						gStableAction[lHORNo] = lHorseAction[19];				
						lSecond = lSecond + 5;	// To show Dr. Treatment Action
					}else if (gHORAllowTrain[gCurHORNo] <= 4){
						gStableAction[lHORNo] = lHorseAction[16];				
						lSecond = lSecond + 3;	// To show Dr. Treatment Action
					}else{
						gStableAction[lHORNo] = lHorseAction[8];				
					}
					break;
				case  6: 	// Initial HORTrainFinishTime + 5 sec
					// Just Change HORTrainFinishTime
					// No Need to Change HORCurTrain .. Already changed above
					gHorseAnimationStop = true;
					gRunHorsePos[lHORNo] = new Vector3(2146.686f, -1087.168f, -127.537f);
					gStable2Action[lHORNo] = "";
					break;
				case  7:	//Woma Training I(visual only)
					gRunHorsePos[lHORNo] = new Vector3(680, 0, -69);
					//
					for (int i=0; i <= 1; i++){		//Woma Training I Running Only First Two Horse
						// Resetting to identity before adding 90 makes the yaw exactly 90 degrees
						// each time instead of adding to the previous turn.
						lRunHorse [i].transform.rotation = Quaternion.identity;
						float lWork1 = lRunHorse [i].transform.eulerAngles.y + 90;
						Vector3 temp1 =  lRunHorse [i].transform.eulerAngles;
						temp1.y = lWork1;
						lRunHorse [i].transform.eulerAngles = temp1;

						lRunJockey[i].transform.rotation = Quaternion.identity;
						float lWork2 = lRunJockey[i].transform.eulerAngles.y + 90;
						Vector3 temp2 =  lRunJockey[i].transform.eulerAngles;
						temp2.y = lWork2;
						lRunJockey[i].transform.eulerAngles = temp2;

						lRunHorse [i].animation[lRunHorseAction [8]].wrapMode = WrapMode.Loop;
						lRunJockey[i].animation[lRunJockeyAction[8]].wrapMode = WrapMode.Loop;

						// Horse and jockey share one random speed so the rider's loop stays in
						// step with the horse's.
						lRunHorse [i].animation.CrossFade(lRunHorseAction [8]	, 0.02f);
						lRunJockey[i].animation.CrossFade(lRunJockeyAction[8]	, 0.02f);
						float lRnd = 1.1f + PubF.Int(PubF.Rnd() * 5) / 100;
						lRunHorse [i].animation[lRunHorseAction [8]].speed = lRnd;
						lRunJockey[i].animation[lRunJockeyAction[8]].speed = lRnd;					
					}
					break;
				case  8:	//Woma Training II(interval only)
				case  9:	//Woma Training III	(visual and interval)
					gRunHorsePos[lHORNo] = new Vector3(680, 0, -69);
					// Running Only First Horse
					{
						lRunHorse [0].transform.rotation = Quaternion.identity;
						float lWork1 = lRunHorse [0].transform.eulerAngles.y + 90;
						Vector3 temp1 =  lRunHorse [0].transform.eulerAngles;
						temp1.y = lWork1;
						lRunHorse [0].transform.eulerAngles = temp1;

						lRunJockey[0].transform.rotation = Quaternion.identity;
						float lWork2 = lRunJockey[0].transform.eulerAngles.y + 90;
						Vector3 temp2 =  lRunJockey[0].transform.eulerAngles;
						temp2.y = lWork2;
						lRunJockey[0].transform.eulerAngles = temp2;

						lRunHorse [0].animation[lRunHorseAction [8]].wrapMode = WrapMode.Loop;
						lRunJockey[0].animation[lRunJockeyAction[8]].wrapMode = WrapMode.Loop;

						lRunHorse [0].animation.CrossFade(lRunHorseAction [8]	, 0.02f);
						lRunJockey[0].animation.CrossFade(lRunJockeyAction[8]	, 0.02f);
						float lRnd = 1.1f + PubF.Int(PubF.Rnd() * 5) / 100;
						lRunHorse [0].animation[lRunHorseAction [8]].speed = lRnd;
						lRunJockey[0].animation[lRunJockeyAction[8]].speed = lRnd;					
					}
					break;
				case 10: 	//Horse Racing(Visual) : It Should be last place
				case 11:	//Horse Racing(Result V): It Should be last place
					gRunHorsePos[lHORNo] = new Vector3(680, 0, -69);
					gRunHorseDiff[lHORNo] = 0;
					int lCount;
					//
					if (PubF.gDisplayLevel == 0)
						lCount = 1;
					else 
						lCount = 2;
					// With display level 0, lCount is 1 and indexes 0 and 1 run; otherwise indexes
					// 0 to 2 run.
					for (int i=0; i <= lCount; i++){				// Horse Racing Running Only First Three Horse
						lRunHorse [i].transform.rotation = Quaternion.identity;
						float lWork1 = lRunHorse [i].transform.eulerAngles.y + 90;
						Vector3 temp1 =  lRunHorse [i].transform.eulerAngles;
						temp1.y = lWork1;
						lRunHorse [i].transform.eulerAngles = temp1;

						lRunJockey[i].transform.rotation = Quaternion.identity;
						float lWork2 = lRunJockey[i].transform.eulerAngles.y + 90;
						Vector3 temp2 =  lRunJockey[i].transform.eulerAngles;
						temp2.y = lWork2;
						lRunJockey[i].transform.eulerAngles = temp2;

						lRunHorse [i].animation[lRunHorseAction [8]].wrapMode = WrapMode.Loop;
						lRunJockey[i].animation[lRunJockeyAction[8]].wrapMode = WrapMode.Loop;

						lRunHorse [i].animation.CrossFade(lRunHorseAction [8]	, 0.02f);
						lRunJockey[i].animation.CrossFade(lRunJockeyAction[8]	, 0.02f);
						float lRnd = 1.1f + PubF.Int(PubF.Rnd() * 5) / 100;
						lRunHorse [i].animation[lRunHorseAction [8]].speed = lRnd;
						lRunJockey[i].animation[lRunJockeyAction[8]].speed = lRnd;					
					}
					break;
				case 12: 	//Final Race
					gRunHorsePos[lHORNo] = new Vector3(680, 0, -22);
					gRunHorseDiff[lHORNo] = 0;
					// Loops over every entry of lRunHorse and indexes lRunJockey with the same i,
					// so lRunJockey needs at least as many entries.
					for (int i=0; i < lRunHorse.Length; i++){	// Final Race Running All Five Horse
						lRunHorse [i].transform.rotation = Quaternion.identity;
						float lWork1 = lRunHorse [i].transform.eulerAngles.y + 90;
						Vector3 temp1 =  lRunHorse [i].transform.eulerAngles;
						temp1.y = lWork1;
						lRunHorse [i].transform.eulerAngles = temp1;

						lRunJockey[i].transform.rotation = Quaternion.identity;
						float lWork2 = lRunJockey[i].transform.eulerAngles.y + 90;
						Vector3 temp2 =  lRunJockey[i].transform.eulerAngles;
						temp2.y = lWork2;
						lRunJockey[i].transform.eulerAngles = temp2;

						lRunHorse [i].animation[lRunHorseAction [8]].wrapMode = WrapMode.Loop;
						lRunJockey[i].animation[lRunJockeyAction[8]].wrapMode = WrapMode.Loop;

						lRunHorse [i].animation.CrossFade(lRunHorseAction [8]	, 0.02f);
						lRunJockey[i].animation.CrossFade(lRunJockeyAction[8]	, 0.02f);
						float lRnd = 1.1f + PubF.Int(PubF.Rnd() * 5) / 100;
						lRunHorse [i].animation[lRunHorseAction [8]].speed = lRnd;
						lRunJockey[i].animation[lRunJockeyAction[8]].speed = lRnd;					
					}
					break;
			}
			//	
			// 7: 	//Woma Training I(visual only)
			// 8: 	//Woma Training II(interval only)
			// 9: 	//Woma Training III	(visual and interval)
			// 12: 	//Final Race
			//		
			if(lTrnNo == 7 || lTrnNo == 8 || lTrnNo == 9 || lTrnNo == 12){
				// Only these four training types get the per-horse random values, which are 5 plus
				// PubF.Int of Rnd*10, and 0 or 1 for gTrainRNDNo12.
				gTrainRNDNo1[lHORNo] = (int)(5 + PubF.Int(PubF.Rnd() * 10));
				gTrainRNDNo2[lHORNo] = (int)(5 + PubF.Int(PubF.Rnd() * 10));
				gTrainRNDNo3[lHORNo] = (int)(5 + PubF.Int(PubF.Rnd() * 10));
				gTrainRNDNo12[lHORNo]= (int)PubF.Int(PubF.Rnd() * 2);
			}
			System.DateTime		lNewTime ;
			lNewTime = DateTime.Now;

			// lSecond already includes any treatment padding added in the switch.
			lNewTime = lNewTime.AddSeconds(lSecond); 
			// Stored as a string; TrainingProcess detects completion by comparing this string with
			// the current time formatted by the same PubF.DateToStr.
			gHORTrainFinishTime[lHORNo] = PubF.DateToStr(lNewTime);
			gHORTrainSecond[lHORNo] = lSecond;
			TrainF.HorseTraining((int)lHORNo, (int)gHORCurTrain[lHORNo]);
		} // End of Else of CheckResult
	} // End of TrainingStart

	//**************************
	// Should Save Horse Data 
	//**************************
	public virtual void TrainingProcess(){
		bool lCountOK = true;
		bool lSaveData;

		int lH; 
		lSaveData = false;
		// Horse numbers are 1-based here, from 1 through gUserNoofHorse inclusive.
		for (lH=1; lH <= gUserNoofHorse; lH++){
	    	if(gHORCurTrain[lH] > 0){
    			// A negative CompareTo means the stored finish string orders before the current
    			// time string, so the training is over.
    			if (gHORTrainFinishTime[lH].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0) {
    				if (gHORCurTrain[lH] == 4 || gHORCurTrain[lH] == 5 ||
						gHORCurTrain[lH] == 18 || gHORCurTrain[lH] == 13 ||
						gHORCurTrain[lH] == 2 || gHORCurTrain[lH] == 3 || gHORCurTrain[lH] == 1){
    					// Only the displayed horse gets a visible end-of-treatment action; the
    					// others get action 0.
    					if (gCurHORNo != lH){
    	    					gStableAction[lH] = lHorseAction[0];							// Not Display, No Need
    					}else{		// Cur Horse
    						if (gHORAllowTrain[lH] <= 0){
    	    						gStableAction[lH] = lHorseAction[20];				// Dr On Sick Bed
    						}else if (gHORAllowTrain[lH] <= 4){
    	    						gStableAction[lH] = lHorseAction[17];				// Dr On Sick Bed
    						}else
    	    						gStableAction[lH] = lHorseAction[12];				// Recovery Case Running
    					} //gCurHORNo != lH
    				} // End Of HORCurTrain

	    			// Called before the training fields are cleared below.
	    			getHorseFromCheckStr(lH);           // Check All Solution failed in result

    				// Clearing gHORCurTrain to 0 takes this horse out of every later branch of the
    				// loop until a new training starts.
    				gHORCurTrain[lH] 		= 0;
    				gHORTrainFinishTime[lH] = "";
    				gHORTrainSecond[lH] 	= 0;

    				// Every 60 completed trainings add one to gHORAge and reset the counter; for
    				// example the 60th completion moves age 3 to 4 with a counter of 0.
    				gHORAgeTrain[lH] 		= (int)gHORAgeTrain[lH] + 1;
    				if (gHORAgeTrain[lH] >= 60){
    					gHORAge[lH]		= (int)gHORAge[lH] + 1;
    					gHORAgeTrain[lH]= 0;
    				}
    				getTrainerMsg();
    				getWinCupList();							// Win Cup List Check Here
    				// Each finished horse is saved at once, while the global save below runs only
    				// once per pass.
    				SaveHorseInfo(lH);
    				
    				lSaveData 		= true;		// Should Save
	    			} else if (
					gHORCurTrain[lH] == 4 || gHORCurTrain[lH] == 5 ||
					gHORCurTrain[lH] == 18 || gHORCurTrain[lH] == 13 ||
					gHORCurTrain[lH] == 2 || gHORCurTrain[lH] == 3 || gHORCurTrain[lH] == 1){
					//Execute Dr. Run Facial Expression // EM	
					if (PubF.Len(gStableAction[lH]) == 0){		// Dr. Treatment Expression
				    	// Only appends when the action queue is empty, so a queued expression
				    	// plays out before another is added.
				    	if (PubF.Int(PubF.Rnd() * 4) == 1)	// 25% of Smiling
							gStableAction[lH] += lHorseAction[11];
						else
							gStableAction[lH] += lHorseAction[(int)(PubF.Int(PubF.Rnd() * 2) + 9)];
					}
				}else if (gHORCurTrain[lH] >= 6 && gHORCurTrain[lH] <= 12){
					// Types 13 and 18 were already caught by the treatment branch, so only types 6
					// to 12 reach here.
					TrainingRun(lH);
				}
			}
		} // No of 1 to gUserNoofHorse			
				
			// lCountOK is always true, so this runs only when at least one horse finished during
			// this pass.
			if (lSaveData == lCountOK) {
				// ReEncodeData runs first so that the security, system and data saves that follow
				// write the re-encoded state.
				ReEncodeData();
				SaveSecurityInfo();         // Save Security Information
				SaveSystemInfo();
				DataSave();
			}	
	}

	//********************
	//
	// Run Horse
	//
	//********************
	public virtual void TrainingRun(int x){
		if (gHORCurTrain[x] == 6){
			if (gStableCurActionNo2[x] == 11){
				// Walking forward along z only while stable walk action 11 is current; past
				// -117.2318 the horse jumps back to -133.
				gRunHorsePos[x].z += 0.16f * RunV.gTimeElapsed / 1000;
				if (gRunHorsePos[x].z > -117.2318f){
					gRunHorsePos[x].z = -133;
				}
			}else{
				// A zero x and y is taken as an unset position and replaced with the stable
				// walking start point.
				if (gRunHorsePos[x].x == 0 && gRunHorsePos[x].y == 0){
					gRunHorsePos[x] = new Vector3(2146.686f, -1087.168f, -127.537f);
				}			
			}
		}else if (gHORCurTrain[x] >= 7 && gHORCurTrain[x] <= 12) {
			// Advances 320 units per 15000 of elapsed time, so at 15000 elapsed a horse goes from
			// 680 to 1000; beyond 1000 it wraps back to 680.
			gRunHorsePos[x].x += 320 * RunV.gTimeElapsed / 15000;
			if (gRunHorsePos[x].x > 1000){
				gRunHorsePos[x].x = 680;
			}
			if (gHORCurTrain[x] == 10){
				// Gap growth per 10000 elapsed: 5 for type 10, 10 for type 11, 3 for type 12; the
				// other running types leave it unchanged.
				gRunHorseDiff[x] += 5 * RunV.gTimeElapsed / 10000;
			}else if (gHORCurTrain[x] == 11){
				gRunHorseDiff[x] += 10 * RunV.gTimeElapsed / 10000;
			}else if (gHORCurTrain[x] == 12){
				gRunHorseDiff[x] += 3 * RunV.gTimeElapsed / 10000;
			}
		}		
	}

	public virtual void ChangeHorseAction(){
		//gCurHORNo	
		bool lCountOK,lOKCount;
		lCountOK = true;
		lOKCount = true;

		if (gCurHORNo == 0){			// No Horse
			// lCountOK is always true, so the stable renderers are hidden only when at least one
			// is active.
			if (lStableRenderer1.activeSelf == lCountOK || lStableRenderer2.activeSelf == lCountOK){		//true
				lStableRenderer1.SetActive(false);
				lStableRenderer2.SetActive(false);
			}
		}else{
			// The check reads only lStableRenderer1's state before turning both renderers on.
			if (gCurHORNo >= 1 && lStableRenderer1.activeSelf == false){
				lStableRenderer1.SetActive(true);
				lStableRenderer2.SetActive(true);
			}
		}
		
		if (gCurHORNo > 0){
			if (gHorseAnimationStop == lCountOK){
				// Must run before Prepare_HorseTexture because it writes the bounded gHORHR and
				// gHORHair values that the next line reads.
				ChangeStableTexture();
				Prepare_HorseTexture(0, gHORHR[gCurHORNo], gHORHair[gCurHORNo]);
				lStable.animation.Stop();
				gHorseAnimationStop = false;
				
				// Zeroing both last-action numbers skips the still-playing check, so the next
				// queued code starts at once.
				lLastActionNo	= 0;
				lLastActionNo2	= 0;
			}
			if (gHORCurTrain[gCurHORNo] == 6){ 	//Indoor Stable Walking
				if (gStable2Action[gCurHORNo] == ""){		
					// Builds a code queue: 09, then one to four random 11 or 10 codes, then 12,
					// then one or two 25 codes, e.g. "0910111225".
					gStable2Action[gCurHORNo] = "09";
					int lMLoop = (int)(PubF.Int(PubF.Rnd() * 4) + 1);
					for (int i=1; i <= lMLoop; i++){
						if (PubF.Int(PubF.Rnd() * 3) == 1){
							gStable2Action[gCurHORNo] += "11";
						}else{
							gStable2Action[gCurHORNo] += "10";
						}
					}
					gStable2Action[gCurHORNo] += "12";
					lMLoop = (int)(PubF.Int(PubF.Rnd() * 2) + 1);
					for (int i=1; i <= lMLoop; i++){
						gStable2Action[gCurHORNo] += "25";
					}
				}
				lOKCount = true;
				// A new code is taken only after the previous clip has stopped playing, so each
				// action plays to its end.
				if (lLastActionNo2 > 0){
					if (lStable.animation.IsPlaying(lHorseAnimation[lLastActionNo2]) == lCountOK)
						lOKCount = false;
				}
				if (lOKCount == lCountOK){
					// Takes the first two characters as the action number and keeps the rest as
					// the remaining queue.
					gStableCurActionNo2[gCurHORNo] = (int)(PubF.Val(PubF.Left(gStable2Action[gCurHORNo],2)));
					gStable2Action[gCurHORNo]      = PubF.Right(gStable2Action[gCurHORNo],PubF.Len(gStable2Action[gCurHORNo])-2);
					lStable.animation.CrossFade(lHorseAnimation[gStableCurActionNo2[gCurHORNo]] , 0.02f);
					lLastActionNo2	= gStableCurActionNo2[gCurHORNo];
				}			
			}else{											// Indoor Sable Action
				string lAction;
				lAction = gStableAction[gCurHORNo];
				if (PubF.Len(lAction) == 0){				// No Action
					// Idle actions are added only when the idle timer has run out and no training
					// is active; the tier at or below 0 adds nothing here.
					if (lIdleInterval <= 0 && gHORCurTrain[gCurHORNo] == 0){
						if (gHORAllowTrain[gCurHORNo] <= 0){
						}else if (gHORAllowTrain[gCurHORNo] <= 4){		// <=4
							if (PubF.Int(PubF.Rnd() * 6) == 1)
								lAction += lHorseAction[(int)(PubF.Int(PubF.Rnd() * 2) + 14)];
							else
								lAction += lHorseAction[13];
						}else{										// Free Horse(Any Age)
							lAction += lHorseAction[(int)(PubF.Int(PubF.Rnd() * 5) + 1)];
						}
						lIdleInterval += PubF.Int(PubF.Rnd() * 10000) + 10000;		// 10 Second to 20 Second Interval
					}else{
						// While the timer runs or a training is active, an empty queue gets the
						// tier's resting action instead.
						if (gHORAllowTrain[gCurHORNo] <= 0){
							lAction += lHorseAction[18];
						}else if (gHORAllowTrain[gCurHORNo] <= 4){
							lAction += lHorseAction[13];					//Lazy Dr Or Less Ani
						}else
							lAction += lHorseAction[0];
					}
				}
				// lIdleInterval counts down by the frame's elapsed time until the next idle pick.
				if (lIdleInterval > 0) lIdleInterval -= RunV.gTimeElapsed;
				
				lOKCount = true;
				if (lLastActionNo > 0){
					if (lStable.animation.IsPlaying(lHorseAnimation[lLastActionNo]) == lCountOK)
						lOKCount = false;
				}
				// The shortened queue is written back after this block, so an action not yet taken
				// stays queued for the next call.
				if (lOKCount == lCountOK){
					double lActionNo;
					lActionNo	= PubF.Val(PubF.Left(lAction,2));
					lAction     = PubF.Right(lAction, PubF.Len(lAction)-2);
					lStable.animation.CrossFade(lHorseAnimation[(int)lActionNo] , 0.02f);
					lLastActionNo = (int)lActionNo;
						
					// Only action numbers 3 and 2 play a horse sound.
					if (lActionNo == 3)
						SoundF.SoundPlay(1,SoundF.AudHorseSound1,1,false);	//One Shot Female Horse Sound1
					else if (lActionNo == 2)
						SoundF.SoundPlay(1,SoundF.AudHorseSound2,1,false);	//One Shot Male Horse Sound2
					
				}
				gStableAction[gCurHORNo] = lAction;
			}	// Indoor Sable End
		} // End of if Zero		// No Horse
	}

	public virtual void ChangeStableTexture(){
		// Check Horse Texture if not Exist Create Default One
		if (gHORHR[gCurHORNo] < 1 || gHORHR[gCurHORNo] >= TexIR_HPHorseBody.Length){
			// Indexes below 1 or past the texture array fall back to body 6 and hair 5, and are
			// written back so later reads agree.
			gHORHR[gCurHORNo] = 6;
		} 
		if (gHORHair[gCurHORNo] < 1 || gHORHair[gCurHORNo] >= TexIR_HorseHair.Length){
			gHORHair[gCurHORNo] = 5;
		}
	
		lStableRenderer1.renderer.material.mainTexture = TexIR_HPHorseBody[gHORHR[gCurHORNo]];
		// The body texture goes on the first material and the hair texture on material slot 1, so
		// the stable renderer needs at least two materials.
		lStableRenderer1.renderer.materials[1].SetTexture("_MainTex", TexIR_HorseHair[gHORHair[gCurHORNo]]);
	}
}
