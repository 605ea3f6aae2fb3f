/*
 * Draws the race timer, loads the race scene's textures, sets up the start camera, moves every
 * horse and jockey each frame, and maps a horse's distance and lane to a spot on the oval track.
 * ShatinScr_Start runs the distance and variable setup and places the opening camera.
 * ShatinScr_RenderAll turns each horse's run distance into a track position through
 * CalActualHorPosition, writes it to the horse and jockey objects, then steers the camera and
 * removes the start gate. The methods share state through the RunV and PubF statics and MainF
 * fields such as lHorsePos, lHorseRot and lScreenUpDown. Display_RacTime and LoadPrivateTexture
 * both branch on RunV.gRacControlView.
 */
using UnityEngine;

public partial class MainF : MonoBehaviour
{
    /// <summary>
    /// Draws the running time and the split times at the top right, but only while RunV.gRacStatus
    /// is 8. Each text is drawn twice: a dark copy one pixel right and down, then the coloured copy
    /// over it, which gives a drop shadow.
    /// </summary>
    public virtual void  Display_RacTime()
{
    bool    lTrue = true;
    int     lDisp_X = 0;

    // Control mode 1 shifts the whole time block 30 pixels to the right, for example the main time
    // from x 720 to 750.
    if (PubF.gControlMode == 1){	    
	        lDisp_X = 30;
	    }

    if (RunV.gRacStatus== 8){
	        // A non-zero first entry in gRacRunResult picks the finished-race display: one final
	        // time with no split rows. The user's own time is shown when they control a horse in
	        // control view; otherwise the time of the horse stored in that first entry is shown.
	        if (RunV.gRacRunResult[1] > 0){
	            if (RunV.gRacUserControlHorse > 0 && RunV.gRacControlView == lTrue){
	                PubF.DrawText(RunF.DispRacTime(RunV.gRacRunUserTime, 2), 721 + lDisp_X, 91, 200, 100, TxtF.gFont_15_15_2, Color.black, Color.white, 2);
	                PubF.DrawText(RunF.DispRacTime(RunV.gRacRunUserTime, 2), 720 + lDisp_X, 90, 200, 100, TxtF.gFont_15_15_2, Color.yellow, Color.white, 2);
	            }
	            else{
	                PubF.DrawText(RunF.DispRacTime(RunV.gRacRunTime[RunV.gRacRunResult[1]], 2), 721 + lDisp_X, 91, 200, 100, TxtF.gFont_15_15_2, Color.black, Color.white, 2);
	                PubF.DrawText(RunF.DispRacTime(RunV.gRacRunTime[RunV.gRacRunResult[1]], 2), 720 + lDisp_X, 90, 200, 100, TxtF.gFont_15_15_2, Color.yellow, Color.white, 2);
	            }
	        }
	        else if (RunV.gRacUserControlHorse > 0 && RunV.gRacControlView == lTrue){
	            // lTotalTimeStr is a class field, so the string formatted here stays in it after
	            // the call.
	            lTotalTimeStr = RunF.DispRacTime(RunV.gRacRunUserTime, 2);
	            PubF.DrawText(lTotalTimeStr, 721 + lDisp_X, 91, 200, 100, TxtF.gFont_15_15_2, Color.black, Color.white, 2);
	            PubF.DrawText(lTotalTimeStr, 720 + lDisp_X, 90, 200, 100, TxtF.gFont_15_15_2, Color.yellow, Color.white, 2);
	            
	            // Run distances are in hundredths of the race distance unit, so a 1200 race ends
	            // at 120000. The split rows are shown only while the user's horse is short of that
	            // mark, and each row appears only once its split time is above zero.
	            if (RunV.gRacRunHor[RunV.gRacUserControlHorse] < RunV.gRacDistance * 100){
	                if (RunV.gRacRunTime1[RunV.gRacUserControlHorse] > 0){
	                    PubF.DrawText(RunV.gRacRunTimeStr1, 721 + lDisp_X, 126, 200, 100, TxtF.gFont_12_12_2, Color.gray, Color.white, 2);
	                    PubF.DrawText(RunV.gRacRunTimeStr1, 720 + lDisp_X, 125, 200, 100, TxtF.gFont_12_12_2, Color.white, Color.white, 2);
	                }
	                
	                if (RunV.gRacRunTime2[RunV.gRacUserControlHorse] > 0){
	                    PubF.DrawText(RunV.gRacRunTimeStr2, 721 + lDisp_X, 148, 200, 100, TxtF.gFont_12_12_2, Color.gray, Color.white, 2);
	                    PubF.DrawText(RunV.gRacRunTimeStr2, 720 + lDisp_X, 147, 200, 100, TxtF.gFont_12_12_2, Color.white, Color.white, 2);
	                }
	                
	                if (RunV.gRacRunTime3[RunV.gRacUserControlHorse] > 0){
	                    PubF.DrawText(RunV.gRacRunTimeStr3, 721 + lDisp_X, 170, 200, 100, TxtF.gFont_12_12_2, Color.gray, Color.white, 2);
	                    PubF.DrawText(RunV.gRacRunTimeStr3, 720 + lDisp_X, 169, 200, 100, TxtF.gFont_12_12_2, Color.white, Color.white, 2);
	                }
	                
	                // Later rows depend on the race length, and each row sits 22 pixels below the
	                // last. For a 1400 race rows 1 to 4 can show (1400 > 1200, not > 1600); a 2200
	                // race can show all six.
	                if (RunV.gRacDistance > 1200){
	                    if (RunV.gRacRunTime4[RunV.gRacUserControlHorse] > 0){
	                        PubF.DrawText(RunV.gRacRunTimeStr4, 721 + lDisp_X, 192, 200, 100, TxtF.gFont_12_12_2, Color.gray, Color.white, 2);
	                        PubF.DrawText(RunV.gRacRunTimeStr4, 720 + lDisp_X, 191, 200, 100, TxtF.gFont_12_12_2, Color.white, Color.white, 2);
	                    }
	                }
	                
	                if (RunV.gRacDistance > 1600){
	                    if (RunV.gRacRunTime5[RunV.gRacUserControlHorse] > 0){
	                        PubF.DrawText(RunV.gRacRunTimeStr5, 721 + lDisp_X, 214, 200, 100, TxtF.gFont_12_12_2, Color.gray, Color.white, 2);
	                        PubF.DrawText(RunV.gRacRunTimeStr5, 720 + lDisp_X, 213, 200, 100, TxtF.gFont_12_12_2, Color.white, Color.white, 2);
	                    }
	                }
	                
	                if (RunV.gRacDistance > 2000){
	                    if (RunV.gRacRunTime6[RunV.gRacUserControlHorse] > 0){
	                        PubF.DrawText(RunV.gRacRunTimeStr6, 721 + lDisp_X, 236, 200, 100, TxtF.gFont_12_12_2, Color.gray, Color.white, 2);
	                        PubF.DrawText(RunV.gRacRunTimeStr6, 720 + lDisp_X, 235, 200, 100, TxtF.gFont_12_12_2, Color.white, Color.white, 2);
	                    }
	                }
	            }
	        }
	        else{
	            // Viewer mode shows the overall race time and takes its splits from the shared
	            // gRacTime and gRacTimeStr arrays instead of from one horse's arrays.
	            lTotalTimeStr = RunF.DispRacTime(RunV.gRacTotalTime, 2);
	            PubF.DrawText(lTotalTimeStr, 721 + lDisp_X, 91, 200, 100, TxtF.gFont_15_15_2, Color.black, Color.white, 2);
	            PubF.DrawText(lTotalTimeStr, 720 + lDisp_X, 90, 200, 100, TxtF.gFont_15_15_2, Color.yellow, Color.white, 2);
	            
	            // The split rows follow the horse in slot 1 of gRacRunSortHor and are hidden once
	            // that horse reaches the finish distance.
	            if (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacDistance * 100){
	                if (RunV.gRacTime[1] > 0){
	                    PubF.DrawText(RunV.gRacTimeStr[1], 721 + lDisp_X, 126, 200, 100, TxtF.gFont_12_12_2, Color.gray, Color.white, 2);
	                    PubF.DrawText(RunV.gRacTimeStr[1], 720 + lDisp_X, 125, 200, 100, TxtF.gFont_12_12_2, Color.white, Color.white, 2);
	                }
	                
	                if (RunV.gRacTime[2] > 0){
	                    PubF.DrawText(RunV.gRacTimeStr[2], 721 + lDisp_X, 148, 200, 100, TxtF.gFont_12_12_2, Color.gray, Color.white, 2);
	                    PubF.DrawText(RunV.gRacTimeStr[2], 720 + lDisp_X, 147, 200, 100, TxtF.gFont_12_12_2, Color.white, Color.white, 2);
	                }
	                
	                if (RunV.gRacTime[3] > 0){
	                    PubF.DrawText(RunV.gRacTimeStr[3], 721 + lDisp_X, 170, 200, 100, TxtF.gFont_12_12_2, Color.gray, Color.white, 2);
	                    PubF.DrawText(RunV.gRacTimeStr[3], 720 + lDisp_X, 169, 200, 100, TxtF.gFont_12_12_2, Color.white, Color.white, 2);
	                }
	                
	                if (RunV.gRacDistance > 1200){
	                    if (RunV.gRacTime[4] > 0){
	                        PubF.DrawText(RunV.gRacTimeStr[4], 721 + lDisp_X, 192, 200, 100, TxtF.gFont_12_12_2, Color.gray, Color.white, 2);
	                        PubF.DrawText(RunV.gRacTimeStr[4], 720 + lDisp_X, 191, 200, 100, TxtF.gFont_12_12_2, Color.white, Color.white, 2);
	                    }
	                }
	                
	                if (RunV.gRacDistance > 1600){
	                    if (RunV.gRacTime[5] > 0){
	                        PubF.DrawText(RunV.gRacTimeStr[5], 721 + lDisp_X, 214, 200, 100, TxtF.gFont_12_12_2, Color.gray, Color.white, 2);
	                        PubF.DrawText(RunV.gRacTimeStr[5], 720 + lDisp_X, 213, 200, 100, TxtF.gFont_12_12_2, Color.white, Color.white, 2);
	                    }
	                }
	                
	                if (RunV.gRacDistance > 2000){
	                    if (RunV.gRacTime[6] > 0){
	                        PubF.DrawText(RunV.gRacTimeStr[6], 721 + lDisp_X, 236, 200, 100, TxtF.gFont_12_12_2, Color.gray, Color.white, 2);
	                        PubF.DrawText(RunV.gRacTimeStr[6], 720 + lDisp_X, 235, 200, 100, TxtF.gFont_12_12_2, Color.white, Color.white, 2);
	                    }
	                }
	            }
	        }
	    }
}
    
    /// <summary>
    /// Loads textures from Resources by name. The "as Texture" cast leaves a field null if the
    /// asset is missing or is not a texture. Which set is loaded depends on the control view flag,
    /// so that flag must be set before this runs.
    /// </summary>
    public virtual void  LoadPrivateTexture()
    {
        bool    lTrue = true;
        int     loop;

	    // Control view needs the steering buttons, speed and stamina bars, timing-hit images and
	    // countdown numbers.
	    if (RunV.gRacControlView == lTrue){
	        TexRA_btn_fast = Resources.Load("RA_btn_fast") as Texture;
	        TexRA_btn_slow = Resources.Load("RA_btn_slow") as Texture;
	        TexRA_btn_left = Resources.Load("RA_btn_left") as Texture;
	        TexRA_btn_right = Resources.Load("RA_btn_right") as Texture;
	        TexRA_touch_ripple01_s = Resources.Load("RA_touch_ripple01_s") as Texture;
	        TexRA_touch_ripple02 = Resources.Load("RA_touch_ripple02") as Texture;
	        TexRA_btn_whip_L = Resources.Load("RA_btn_whip_L") as Texture;
	        TexRA_btn_whip_R = Resources.Load("RA_btn_whip_R") as Texture;
	        TexRA_iphone_icon = Resources.Load("RA_iphone_icon") as Texture;
	        
	        TexSP_good = Resources.Load("SP_good") as Texture;
	        TexSP_good_light = Resources.Load("SP_good_light") as Texture;
	        TexSP_MAX = Resources.Load("SP_MAX") as Texture;
	        TexSP_SP_bg = Resources.Load("SP_SP_bg") as Texture;
	        TexSP_SP_bar = Resources.Load("SP_SP_bar") as Texture;
	        TexSP_ST_bar = Resources.Load("SP_ST_bar") as Texture;
	        TexSP_ST_bg = Resources.Load("SP_ST_bg") as Texture;
	        
	        // The two five-frame animation arrays are filled from index 0, with frame numbers 1 to
	        // 5 in the asset names.
	        TexSP_TooFast_Animat[0] = Resources.Load("SP_TooFast_Animat1") as Texture;
	        TexSP_TooFast_Animat[1] = Resources.Load("SP_TooFast_Animat2") as Texture;
	        TexSP_TooFast_Animat[2] = Resources.Load("SP_TooFast_Animat3") as Texture;
	        TexSP_TooFast_Animat[3] = Resources.Load("SP_TooFast_Animat4") as Texture;
	        TexSP_TooFast_Animat[4] = Resources.Load("SP_TooFast_Animat5") as Texture;
	        TexSP_TooSlow_Animat[0] = Resources.Load("SP_TooSlow_Animat1") as Texture;
	        TexSP_TooSlow_Animat[1] = Resources.Load("SP_TooSlow_Animat2") as Texture;
	        TexSP_TooSlow_Animat[2] = Resources.Load("SP_TooSlow_Animat3") as Texture;
	        TexSP_TooSlow_Animat[3] = Resources.Load("SP_TooSlow_Animat4") as Texture;
	        TexSP_TooSlow_Animat[4] = Resources.Load("SP_TooSlow_Animat5") as Texture;
	        
	        TexGO_ReadyStartBG = Resources.Load("GO_ReadyStartBG") as Texture;
	        TexGO_ReadyStartBG2 = Resources.Load("GO_ReadyStartBG2") as Texture;
	        TexGO_LogoBar_Light = Resources.Load("GO_LogoBar_Light") as Texture;
	        TexGO_TragetHit_Bad = Resources.Load("GO_TragetHit_Bad") as Texture;
	        TexGO_TragetHit_Good = Resources.Load("GO_TragetHit_Good") as Texture;
	        TexGO_TragetHit_Great = Resources.Load("GO_TragetHit_Great") as Texture;
	        TexGO_TragetHit_Perfect = Resources.Load("GO_TragetHit_Perfect") as Texture;
	        // This array is filled from index 1 to 4, so index 0 is left unset.
	        TexGO_TragetLine_Light[1] = Resources.Load("GO_TragetLine_Light01") as Texture;
	        TexGO_TragetLine_Light[2] = Resources.Load("GO_TragetLine_Light02") as Texture;
	        TexGO_TragetLine_Light[3] = Resources.Load("GO_TragetLine_Light03") as Texture;
	        TexGO_TragetLine_Light[4] = Resources.Load("GO_TragetLine_Light04") as Texture;
	        TexGO_btn_stop = Resources.Load("GO_btn_stop") as Texture;
	        TexGO_btn_Stopword = Resources.Load("GO_btn_Stopword") as Texture;
	        TexGO_Perfect = Resources.Load("GO_Perfect") as Texture;
	        TexGO_ReadyStart_up = Resources.Load("GO_ReadyStart_up") as Texture;
	        TexGO_ReadyStart_down = Resources.Load("GO_ReadyStart_down") as Texture;	        

	        TexCD_2 = Resources.Load("CD_2") as Texture;	        
	        TexCD_3 = Resources.Load("CD_3") as Texture;	        
	        TexCD_4 = Resources.Load("CD_4") as Texture;	        
	        TexCD_5 = Resources.Load("CD_5") as Texture;	        
	        TexCD_go = Resources.Load("CD_go") as Texture;
	    }
	    else{
	        // Viewer mode loads the race-board images instead, plus one number image per running
	        // horse.
	        TexGO_last_m_box = Resources.Load("GO_last_m_box") as Texture;
	        TexGO_last_m_box_light = Resources.Load("GO_last_m_box_light") as Texture;
	        TexRB_CPU = Resources.Load("RB_CPU") as Texture;
	        TexRB_Me = Resources.Load("RB_Me") as Texture;
	        TexRB_Other = Resources.Load("RB_Other") as Texture;
	        
	        // Indices start at 1, matching horse numbers, so TexRB_no must be longer than
	        // gNoofRacingHorse.
	        for (loop = 1; loop <= RunV.gNoofRacingHorse; loop ++){
	            TexRB_no[loop] = Resources.Load("RB_no" + loop) as Texture;
	        }
	    }
	    
	    // From here on the textures are loaded in both modes.
	    TexRS_back_light = Resources.Load("RS_back_light") as Texture;
	    TexRS_bar1 = Resources.Load("RS_bar1") as Texture;
	    TexRS_photo_cover = Resources.Load("RS_photo_cover") as Texture;
	    TexRS_result_bg1 = Resources.Load("RS_result_bg1") as Texture;
	    TexRS_result_bg2 = Resources.Load("RS_result_bg2") as Texture;
	    TexRS_result_bg3 = Resources.Load("RS_result_bg3") as Texture;
	    TexRS_result_bar = Resources.Load("RS_result_bar") as Texture;
	    TexRS_result_bar_red = Resources.Load("RS_result_bar_red") as Texture;
	    TexRS_WIN_sign = Resources.Load("RS_WIN_sign") as Texture;
	    TexRS_new_record = Resources.Load("RS_new_record") as Texture;
	    TexRS_new_record_light = Resources.Load("RS_new_record_light") as Texture;
	    
	    TexTR_arrow_down = Resources.Load("TR_arrow_down") as Texture;
	    TexTR_arrow_up = Resources.Load("TR_arrow_up") as Texture;
	    
	    TexSH_x2 = Resources.Load("SH_x2") as Texture;
	    
	    TexRD_change_btn = Resources.Load("RD_change_btn") as Texture;
	    TexRD_change_btn_light = Resources.Load("RD_change_btn_light") as Texture;
	    
	    TexMM_BG = Resources.Load("MM_BG") as Texture;
	    TexMM_CPU = Resources.Load("MM_CPU") as Texture;
	    TexMM_Line = Resources.Load("MM_Line") as Texture;
	    TexMM_Mine = Resources.Load("MM_Mine") as Texture;
	    TexMM_OtherP = Resources.Load("MM_OtherP") as Texture;

	    // These loops start at 1 and run up to each array's own length, so slot 0 stays empty and
	    // the array size sets how many assets are requested.
	    for (loop = 1; loop < TexMM_Distance.Length; loop ++){
	        TexMM_Distance[loop] = Resources.Load("MM_Distance" + loop) as Texture;
	    }
	    
	    for (loop = 1; loop < TexMM_No.Length; loop ++){
	        TexMM_No[loop] = Resources.Load("MM_No" + loop) as Texture;
	    }
	    
	    // The names add a literal "0" before the index, so loop 3 asks for "MM_OnFireA03". The B
	    // and C arrays use A's length and must be at least as long.
	    for (loop = 1; loop < TexMM_OnFireA.Length; loop ++){
	        TexMM_OnFireA[loop] = Resources.Load("MM_OnFireA0" + loop) as Texture;
	        TexMM_OnFireB[loop] = Resources.Load("MM_OnFireB0" + loop) as Texture;
	        TexMM_OnFireC[loop] = Resources.Load("MM_OnFireC0" + loop) as Texture;
	    }
	    
	    // Only race classes 6, 7 and 8 set TexRD_icon; class 8 picks one of two icons by
	    // RunV.gRacINT. Any other class leaves the field as it was.
	    if (RunV.gRacClass == 6){
	        TexRD_icon = Resources.Load("RD_icon_GIII") as Texture;
	    }
	    else if (RunV.gRacClass == 7){
	        TexRD_icon = Resources.Load("RD_icon_GII") as Texture;
	    }
	    else if(RunV.gRacClass == 8){
	        if (RunV.gRacINT == 0){
	            TexRD_icon = Resources.Load("RD_icon_GI") as Texture;
	        }
	        else{
	            TexRD_icon = Resources.Load("RD_icon_INTER") as Texture;
	        }
	    }

	    //Render Texture
	    TexPhoto = new RenderTexture(512, 256, 1);
    }

    /// <summary>
    /// Prepares a race before its first frame: track geometry, run variables and the starting
    /// camera view.
    /// </summary>
    public virtual void ShatinScr_Start()
    {
        // The gate is placed first, then race distances are prepared, then run variables are
        // initialised; the later steps may depend on values set by the earlier ones.
        SetGatePos();
	    RunF.PrepareDistance();
	    RunF.InitRunVariable();

	    // Lands 1 and 3 share one start camera and land 2 has its own. Any other land keeps
	    // whatever gMainCamPos and gMainCamRot already held.
	    if (RunV.gRacLand == 1 || RunV.gRacLand == 3){
	        RunV.gMainCamera = Camera.main;
		    RunV.gMainCamPos = new Vector3(1019.725f, 5.005312f, -19.28081f);
		    RunV.gMainCamRot = new Vector3(7.952269f, 250.5684f, 359.8602f);
	    }
	    else if (RunV.gRacLand == 2){
		    RunV.gMainCamera = Camera.main;
		    RunV.gMainCamPos = new Vector3(180.3656f, 4.086757f, -72.03503f);
			RunV.gMainCamRot = new Vector3(19.241f, 300.1545f, 360.7122f);
		}

	    Camera.main.transform.position = RunV.gMainCamPos;
        // The rotation is reset to identity, and the stored angles are then added one axis at a
        // time. Each step reads back Unity's normalised eulerAngles before adding the next axis.
        Camera.main.transform.rotation = Quaternion.identity;
        
        Vector3 lCamAngles = Camera.main.transform.eulerAngles;
        lCamAngles.x = lCamAngles.x + RunV.gMainCamRot.x;
        Camera.main.transform.eulerAngles = lCamAngles;
        lCamAngles = Camera.main.transform.eulerAngles;
        lCamAngles.y = lCamAngles.y + RunV.gMainCamRot.y;
        Camera.main.transform.eulerAngles = lCamAngles;
        lCamAngles = Camera.main.transform.eulerAngles;
        lCamAngles.z = lCamAngles.z + RunV.gMainCamRot.z;
        Camera.main.transform.eulerAngles = lCamAngles;

	    // Display level 0 gets the narrower 25 degree view; other levels get 30.
	    if (PubF.gDisplayLevel == 0){
		    Camera.main.fieldOfView = 25;
		}
		else{
		    Camera.main.fieldOfView = 30;
		}

	    // Clip planes are only set for display level 0; other levels keep the camera's existing
	    // values.
	    if (PubF.gDisplayLevel == 0){
		    Camera.main.nearClipPlane = 0.3f;
		    Camera.main.farClipPlane = 1000;
		}
	
	    // Clears the photo flag so that each race begins without a photo taken.
	    lTakePhoto = false;
    }

    /// <summary>
    /// Per-frame race update: places horses and jockeys, runs sound, moves the camera and removes
    /// the start gate once the leader has passed a set point.
    /// </summary>
    public virtual void ShatinScr_RenderAll()
    {
        bool    lTrue = true;
        int     lHorse_no = 0;
        Vector3 lPos;

	    //Read Online Value
	    lGetOnlineValue = true;	
	    // The flag is set before CalHorsePos runs, and the horse update below runs only if it is
	    // still true afterwards.
	    CalHorsePos();
	
	    if (lGetOnlineValue == lTrue){
	        for (lHorse_no = 1; lHorse_no <= RunV.gNoofRacingHorse; lHorse_no ++){
		        // Within the last 5000 hundredths of the finish, the shown distance is the real
		        // distance minus CalDispHor's value for that horse. Before that point the real
		        // distance is used as it is.
		        if (RunV.gRacRunHor[lHorse_no] >= RunV.gRacDistance * 100 - 5000){
		            RunV.gRacRunActualHor[lHorse_no] = RunV.gRacRunHor[lHorse_no] - RunF.CalDispHor(lHorse_no);
	            }
		        else{
		            RunV.gRacRunActualHor[lHorse_no] = RunV.gRacRunHor[lHorse_no];
	            }
		        // Fills lHorsePos and lHorseRot for this horse from gRacRunActualHor and
		        // gRacRunVer.
		        CalActualHorPosition(lHorse_no, false, 0, 0, false, 0, 0);	
	
		        //--------馬的xyz位置--------------
		        lPos = gRunHorse[lHorse_no].transform.position;
		        // Track coordinates are in hundredths and use different axes from the scene. Scene
		        // x is track z, scene y is track y, and scene z is negated track x. For example,
		        // track (1000, 32, 5000) becomes scene (50, 0.32, -10).
		        lPos.x = (float)lHorsePos[lHorse_no].z / 100;
		        lPos.y = (float)lHorsePos[lHorse_no].y / 100;
		        lPos.z = (float)lHorsePos[lHorse_no].x / -100;
		        gRunHorse[lHorse_no].transform.position = lPos;
		        gRunHorse[lHorse_no].transform.rotation = Quaternion.identity;	
		        // The track heading is turned by -90 degrees into the model's yaw, and only the
		        // yaw is kept.
		        gRunHorse[lHorse_no].transform.eulerAngles = new Vector3(0, lHorseRot[lHorse_no].y - 90, 0);

	            // The shadow is drawn after the horse is placed, so it uses this frame's position.
	            Draw_HorseShadow(lHorse_no);

		        //-------近側騎師位置--------
		        lPos = gRunJockey[lHorse_no].transform.position;
		        // The jockey gets the same position and yaw as its horse, so the two move as one.
		        lPos.x = (float)lHorsePos[lHorse_no].z / 100;
		        lPos.y = (float)lHorsePos[lHorse_no].y / 100;
		        lPos.z = (float)lHorsePos[lHorse_no].x / -100;
		        gRunJockey[lHorse_no].transform.position = lPos;
		        gRunJockey[lHorse_no].transform.rotation = Quaternion.identity;	
		        gRunJockey[lHorse_no].transform.eulerAngles = new Vector3(0, lHorseRot[lHorse_no].y - 90, 0);

                // Animation is changed per horse after it is placed; action is set before speed.
                ChangeAnimationAction(lHorse_no);
                ChangeAnimationSpeed(lHorse_no);
	        }	

	        //Sound Control--------------

            SoundControl();
	    }

	    // Control view: the camera bobs and follows the user's horse. Viewer mode uses
	    // getViewerCam instead.
	    if (RunV.gRacControlView == lTrue){
	        if (RunV.gRacRunHor[RunV.gRacUserControlHorse] > 0){
	            if (lScreenUpDownMove == 1){
		            // The bob moves 20 units per second, since gTimeElapsed is in milliseconds. At
		            // 16 ms a frame that is 0.32 per frame, so it goes from 0 to 5 in about 16
		            // frames and then turns back.
		            lScreenUpDown = lScreenUpDown + 20 * RunV.gTimeElapsed * 0.001f;
		            if (lScreenUpDown > 5) lScreenUpDown = 5;
		            if (lScreenUpDown == 5) lScreenUpDownMove = 2;
		        }
		        else if(lScreenUpDownMove == 2){
		            lScreenUpDown = lScreenUpDown - 20 * RunV.gTimeElapsed * 0.001f;
		            if (lScreenUpDown < 0) lScreenUpDown = 0;
		            if (lScreenUpDown == 0) lScreenUpDownMove = 1;
		        }
		        else{
		            // Any move state other than 1 or 2 holds the bob at 0.
		            lScreenUpDown = 0;
		        }
		    }


		    // The frustum value is reset to 50 every frame in control view.
		    lCCCurViewFrustum = 50;

		    //-----Control View 視角設置----------U---\\
		    if (RunV.gRacStatus > 5){
		        // Camera 1 sits behind the horse at distance -500, adjusted by lRunCamPosX. Other
		        // camera numbers sit 512 further along.
		        if (lControlHorseCamNo == 1){
		            if (RunV.gRacRunHor[RunV.gRacUserControlHorse] >= RunV.gRacRoundDistance[4] && PubF.gDisplayLevel != 0){
		                // Once the user's horse reaches gRacRoundDistance[4], and only when
		                // display level is not 0, the camera pulls back by up to 200 more at 200
		                // per second. The clamp runs before the increase, so the value passed on
		                // can exceed 200 by one frame's step.
		                if (lLast400CamMove > 200) lLast400CamMove = 200;
			            if (lLast400CamMove < 200) lLast400CamMove = lLast400CamMove + 200 * RunV.gTimeElapsed * 0.001f;
			            SetCamfocusVector(lHorsePos[RunV.gRacUserControlHorse], lHorseCamRot[RunV.gRacUserControlHorse].y - 180 + lRunCamRotY, -500 - lLast400CamMove + lRunCamPosX, lScreenUpDown);
			        }
			        else{
		                SetCamfocusVector(lHorsePos[RunV.gRacUserControlHorse], lHorseCamRot[RunV.gRacUserControlHorse].y - 180 + lRunCamRotY, -500 + lRunCamPosX, lScreenUpDown);
			        }
		        }
		        else{
		            SetCamfocusVector(lHorsePos[RunV.gRacUserControlHorse], lHorseCamRot[RunV.gRacUserControlHorse].y - 180 + lRunCamRotY, -500 + lRunCamPosX + 512, lScreenUpDown);
		        }
		    }
	    }
	    else{
		    //-----Viewer 視角設置----------U---\\	
		    if (RunV.gRacStatus > 5) getViewerCam();
	    }

        //Remove the gate
        if (lGateHide == false){
            // The gate is checked only while it still exists. Lands other than 1, 2 and 3 never
            // remove it.
            switch(RunV.gRacLand)
            {
	            case 1:
	                if (RunV.gRacDistance >= 2000 && RunV.gRacDistance <= 2400){
	                    // The gate must be open and the leading horse past the threshold. Races of
	                    // 2000 to 2400 on land 1 use gRacLastDistance[10] minus 60000; other
	                    // lengths use gRacLastDistance[4].
	                    if (RunV.gGateOpen == lTrue && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > RunV.gRacLastDistance[10] - 600 * 100){
	                        lGateHide = true;
	                    }
	                }
	                else{
	                    if (RunV.gGateOpen == lTrue && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > RunV.gRacLastDistance[4]){
	                        lGateHide = true;
	                    }
	                }
	                
	                break;
	
	            case 2:
	                if (RunV.gRacDistance >= 1650 && RunV.gRacDistance <= 2400){
	                    if (RunV.gGateOpen == lTrue && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > RunV.gRacLastDistance[10] - 200 * 100){
	                        lGateHide = true;
	                    }
	                }
	                else{
	                    if (RunV.gGateOpen == lTrue && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > RunV.gRacLastDistance[4]){
	                        lGateHide = true;
	                    }
	                }
	            
	                break;
	            
	            case 3:
	                if (RunV.gRacDistance >= 1650 && RunV.gRacDistance <= 2000){
	                    if (RunV.gGateOpen == lTrue && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > RunV.gRacLastDistance[10] - 600 * 100){
	                        lGateHide = true;
	                    }
	                }
	                else{
	                    if (RunV.gGateOpen == lTrue && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > RunV.gRacLastDistance[4]){
	                        lGateHide = true;
	                    }
	                }
	                
	                break;
	        }
	        
	        // Once lGateHide is true this block is skipped, so Destroy is called only once.
	        if (lGateHide == true){
	            Destroy(gGateObject);
	        }
        }		        
    }

	// Track position of a horse (or of the camera's look-at point) from its distance run and its lane:
	// the home straight, the first turn round lOrigin2/lOrigin4, the back straight, the second turn round lOrigin1/lOrigin3.
	public virtual void CalActualHorPosition(int lHorseNo, bool lReplay, int lReplayNo, int lImageNo, bool lCamera, float lHor, float lVer)
	{
		// Land 3 uses the inner turn centres and the dirt half-lap length; other lands use the
		// grass values.
		bool lDirt = RunV.gRacLand == 3;
		Vector3 lTurn1 = lDirt ? lOrigin4 : lOrigin2;
		Vector3 lTurn2 = lDirt ? lOrigin3 : lOrigin1;
		float lHalfRound = lDirt ? RunV.gRunDirtHalfRoundLenght : RunV.gRunGrassHalfRoundLenght;
		float lRadius;
		float lAngle;
		// Height starts at 32 and no branch below changes it.
		Vector3 lPos = new Vector3(0, 32, 0);
		// In camera mode the caller's lHor and lVer are used instead of a horse's stored values,
		// and no horse arrays are written.
		if (!lCamera)
		{
			lHor = RunV.gRacRunActualHor[lHorseNo];
			lVer = RunV.gRacRunVer[lHorseNo];
		}
		// The half-lap length is the arc of a semicircle, so dividing by pi gives the inner rail
		// radius, and the lane offset is added to it. A half lap of 31416 gives a radius of 10000
		// plus lVer.
		lRadius = lHalfRound / RunV.gPI + lVer;
		// Races of 1000 are always on the final straight. The finish sits at z 100000, so z counts
		// down by the distance still to run.
		if (RunV.gRacDistance == 1000 || lHor >= RunV.gRacRoundDistance[4])
		{
			lPos.x = lTurn2.x - lRadius;
			// For a 1200 race at lHor 110000: z = 100000 - (120000 - 110000) = 90000.
			lPos.z = 100000 - (RunV.gRacDistance * 100 - lHor);
			lAngle = 180;
		}
		else if (lHor >= RunV.gRacRoundDistance[3])
		{
			// Second turn: the distance into the turn is scaled to 0 to 180 degrees. Halfway round
			// gives 90 degrees, so x = turn2.x, z = turn2.z - radius and the heading is 270.
			lAngle = (lHor - RunV.gRacRoundDistance[3]) / lHalfRound * 180;
			lPos.x = lTurn2.x + lRadius * Mathf.Cos(lAngle * RunV.gPI / 180);
			lPos.z = lTurn2.z - lRadius * Mathf.Sin(lAngle * RunV.gPI / 180);
			lAngle = 360 - lAngle;
		}
		else if (lHor >= RunV.gRacRoundDistance[2])
		{
			// Back straight: x is fixed at the far side of the first turn centre and z falls as
			// distance grows. The heading 0 matches the end of the first turn and the start of the
			// second.
			lPos.x = lTurn1.x + lRadius;
			lPos.z = lTurn1.z - (lHor - RunV.gRacRoundDistance[2]);
			lAngle = 0;
		}
		else if (lHor >= RunV.gRacRoundDistance[1])
		{
			// First turn: at 0 degrees the point is at turn1.x - radius with heading 180, matching
			// the home straight. At 180 degrees it is at turn1.x + radius with heading 0, matching
			// the back straight.
			lAngle = (lHor - RunV.gRacRoundDistance[1]) / lHalfRound * 180;
			lPos.x = lTurn1.x - lRadius * Mathf.Cos(lAngle * RunV.gPI / 180);
			lPos.z = lTurn1.z + lRadius * Mathf.Sin(lAngle * RunV.gPI / 180);
			lAngle = 180 - lAngle;
		}
		else
		{
			// Home straight before the first turn: z rises toward turn1.z as the horse nears
			// gRacRoundDistance[1].
			lPos.x = lTurn1.x - lRadius;
			lPos.z = lTurn1.z - (RunV.gRacRoundDistance[1] - lHor);
			lAngle = 180;
		}
		// Camera calls only set the look-at point and return before the horse arrays are written.
		if (lCamera)
		{
			lCCNewLookAt = lPos;
			return;
		}
		lHorsePos[lHorseNo] = lPos;
		lHorseRot[lHorseNo] = new Vector3(0, lAngle, 0);
		// The camera rotation is set to the same heading as the horse.
		lHorseCamRot[lHorseNo] = lHorseRot[lHorseNo];
	}
}
