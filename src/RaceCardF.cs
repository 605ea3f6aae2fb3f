/*
 * Draws a pre-race card screen with Unity's immediate-mode GUI and handles taps on it: race
 * heading, record times with pictures, one row per runner, a Run button, a jockey/user-name toggle
 * and a panel for the user horse's A.I. settings. Start calls Init, which builds the button
 * rectangles and loads textures before anything is drawn. Update adds frame time in milliseconds
 * to the shared RunV.gTimeElapsed, and OnGUI spends it on light countdowns and the input hold,
 * then zeroes it. InitRunAI and SaveRunAI move settings between RunV and the panel's selection
 * fields.
 */
using UnityEngine;

[System.Serializable]
public class RaceCardF : MonoBehaviour {
	/// <summary>
	/// Set by MouseUp each time it runs: true only when Input.GetMouseButtonUp(0) reported a
	/// release this frame, and every button action in MouseUp requires it.
	/// </summary>
	public bool lButtonUp;
	/// <summary>
	/// Pointer position in GUI coordinates used for hit tests; MouseDown and MouseUp set it to
	/// (-100, -100) when no press should count, which is outside every button rectangle.
	/// </summary>
	public Vector2 lPressPos;
	/// <summary>
	/// Set false in MouseDown and before the checks in MouseUp; in MouseUp the first matching
	/// button sets it so later checks in the same call are skipped, giving at most one action per
	/// release.
	/// </summary>
	public bool isPress;
	/// <summary>
	/// Milliseconds OnGUI waits before it starts reading input; each eligible pass subtracts
	/// RunV.gTimeElapsed until it reaches zero or below.
	/// </summary>
	public float lPressHold = 500;
	// Button Position
	public Rect ButRun;
	public Rect ButChange;
	public Rect ButSelectAIRun;
	/// <summary>
	/// Option buttons of the A.I. panel; index 0 is never assigned or tested, indices 1 to 3 are
	/// the fixed choices and index 4 is the A.I. column.
	/// </summary>
	public Rect[] ButFirst400Pos = new Rect[5];
	public Rect[] ButLast800Pos = new Rect[5];
	public Rect[] ButTRPos = new Rect[5];
	public Rect[] ButLast400Click = new Rect[5];
	public Rect[] ButLast300Click = new Rect[5];
	public Rect[] ButLast200Click = new Rect[5];
	public Rect[] ButLast100Click = new Rect[5];
	public Rect ButConfirmAIRun;
	// Button Shrink Handling
	public float lSHKRun;
	public float lSHKChange;
	// Texture
	public Texture TexRD_btn_start_light;
	public Texture TexRD_condition1;
	public Texture TexRD_condition2;
	public Texture TexRD_condition3;
	public Texture TexRD_condition4;
	public Texture TexRD_condition5;
	public Texture TexRD_register3_bar;
	public Texture TexRD_register3_bar1;
	public Texture TexRD_register3_bar2;
	public Texture TexRD_register3_bg1;
	public Texture TexRD_register3_bg2;
	public Texture TexRD_register3_bg3;
	public Texture TexRD_style_light;
	public Texture TexRD_style_light_half;
	public Texture TexRD_icon;
	public Texture TexUD_TP_PIC;
	public Texture TexRD_change_btn;
	public Texture TexRD_change_btn_light;
	public Texture TexRD_btn_countdown;
	public Texture TexRD_btn_ai_light;
	public Texture TexRD_btn_ai;
	public Texture TexRD_panel_btn_confrim_light;
	public Texture TexRD_panel_btn_selecting_light;
	public Texture TexRD_panel_select_ai;
	// Local Variable
	public float lgetFBPicInternal;
	/// <summary>
	/// When true the second column shows jockey names instead of user names; flipped by the Change
	/// button in MouseUp.
	/// </summary>
	public bool lDisplayJockey = false;
	/// <summary>
	/// True while the A.I. settings panel is open; it hides the name columns, switches MouseUp from
	/// the main buttons to the panel buttons and stops the press lights.
	/// </summary>
	public bool lSelectAIRun = false;
	
	/// <summary>
	/// Selected column 1 to 4 for each panel row, where 4 is the A.I. column; InitRunAI fills them
	/// from RunV and SaveRunAI writes them back.
	/// </summary>
	public int lSelectFirst400Pos = 4;
	public int lSelectLast800Pos = 4;
	public int lSelectTRPos = 4;
	public int lSelectLast400Click = 4;
	public int lSelectLast300Click = 4;
	public int lSelectLast200Click = 4;
	public int lSelectLast100Click = 4;
	public RaceCardF()
	{
		
	}
	// Use this for initialization
	public virtual void Start () {Init();}
	/// <summary>
	/// Order matters: Init_Button must run before any OnGUI pass tests the rectangles, and
	/// LoadPrivateTexture before Draw_Main uses the textures. Clearing the loading bar lets OnGUI
	/// draw undimmed and start reading input.
	/// </summary>
	public virtual void Init () { // Initial
		SoundF.Prepare_AudioChannel(1); // Prepare Audio Channel
		Init_Button();
		LoadPrivateTexture(); // Load Private Texture
		MsgBoxF.gShowLoadingBar = false;
	}
	public virtual void Init_Button () {
		// Reset Input
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		// Reset Button Last Pos
		PubF.gButLastStr = ""; PubF.gButInterval = 0;
		// Run
		ButRun = new Rect(PubF.ALeft(803), PubF.ATop(6), PubF.AWidth(144), PubF.AHeight(90));
		// Change
		ButChange = new Rect(PubF.ALeft(369), PubF.ATop(103), PubF.AWidth(40), PubF.AHeight(42));
		// The A.I. buttons are built only when the user controls a horse and jockey A.I. mode 1 is
		// active; otherwise the rectangles stay at their default empty value.
		if(RunV.gRacUserControlHorse > 0 && RunV.gRaceListSelectJockeyAI == 1) {
			// The A.I. button sits on the user's own row, rows being 51 apart from 152; for horse
			// 3 that is 152 + 2*51 = 254.
			ButSelectAIRun = new Rect(PubF.ALeft(740), PubF.ATop(152 + ((RunV.gRacUserControlHorse-1)*51)), PubF.AWidth(120), PubF.AHeight(54));
			// Starts at 1 so index 0 stays unused; column x is 262 + (i-1)*102, giving 262, 364,
			// 466 and 568 for i = 1 to 4. The click rows start at 361 because the row at 310 holds
			// the click-speed heading.
			for (int i =1; i < ButFirst400Pos.Length; i++) {
				ButFirst400Pos[i] = new Rect(PubF.ALeft(262 + ((i-1)*102)), PubF.ATop(157), PubF.AWidth(97), PubF.AHeight(43));
				ButLast800Pos[i] = new Rect(PubF.ALeft(262 + ((i-1)*102)), PubF.ATop(208), PubF.AWidth(97), PubF.AHeight(43));
				ButTRPos[i] = new Rect(PubF.ALeft(262 + ((i-1)*102)), PubF.ATop(259), PubF.AWidth(97), PubF.AHeight(43));
				ButLast400Click[i] = new Rect(PubF.ALeft(262 + ((i-1)*102)), PubF.ATop(361), PubF.AWidth(97), PubF.AHeight(43));
				ButLast300Click[i] = new Rect(PubF.ALeft(262 + ((i-1)*102)), PubF.ATop(412), PubF.AWidth(97), PubF.AHeight(43));
				ButLast200Click[i] = new Rect(PubF.ALeft(262 + ((i-1)*102)), PubF.ATop(463), PubF.AWidth(97), PubF.AHeight(43));
				ButLast100Click[i] = new Rect(PubF.ALeft(262 + ((i-1)*102)), PubF.ATop(514), PubF.AWidth(97), PubF.AHeight(43));
			}
			// Placed in the panel header, under the OK text drawn at 573,104.
			ButConfirmAIRun = new Rect(PubF.ALeft(568), PubF.ATop(106), PubF.AWidth(97), PubF.AHeight(43));
		}
	}
	/// <summary>
	/// Textures are loaded from Resources by name; a missing asset leaves its field null.
	/// </summary>
	public virtual void LoadPrivateTexture () { // Load Private Texture
		TexRD_btn_start_light = (Texture)Resources.Load("RD_btn_start_light");
		TexRD_condition1 = (Texture)Resources.Load("RD_condition1");
		TexRD_condition2 = (Texture)Resources.Load("RD_condition2");
		TexRD_condition3 = (Texture)Resources.Load("RD_condition3");
		TexRD_condition4 = (Texture)Resources.Load("RD_condition4");
		TexRD_condition5 = (Texture)Resources.Load("RD_condition5");
		TexRD_register3_bar = (Texture)Resources.Load("RD_register3_bar");
		TexRD_register3_bar1 = (Texture)Resources.Load("RD_register3_bar1");
		TexRD_register3_bar2 = (Texture)Resources.Load("RD_register3_bar2");
		TexRD_register3_bg1 = (Texture)Resources.Load("RD_register3_bg1");
		TexRD_register3_bg2 = (Texture)Resources.Load("RD_register3_bg2");
		TexRD_register3_bg3 = (Texture)Resources.Load("RD_register3_bg3");
		TexRD_style_light = (Texture)Resources.Load("RD_style_light");
		TexRD_style_light_half = (Texture)Resources.Load("RD_style_light_half");
		TexUD_TP_PIC = (Texture)Resources.Load("UD_TP_PIC");
		TexRD_change_btn = (Texture)Resources.Load("RD_change_btn");
		TexRD_change_btn_light = (Texture)Resources.Load("RD_change_btn_light");
		TexRD_btn_countdown = (Texture)Resources.Load("RD_btn_countdown");
		
		// The A.I. button and panel textures are loaded under the same conditions as the A.I.
		// rectangles, plus not during a win-horse run.
		if(RunV.gRacUserControlHorse > 0 && RunV.gRaceListSelectJockeyAI == 1 && !WinHorseF.gWinHorseRun) {
			TexRD_btn_ai_light = (Texture)Resources.Load("RD_btn_ai_light");
			TexRD_btn_ai = (Texture)Resources.Load("RD_btn_ai");
			
			TexRD_panel_btn_confrim_light = (Texture)Resources.Load("RD_panel_btn_confrim_light");
			TexRD_panel_btn_selecting_light = (Texture)Resources.Load("RD_panel_btn_selecting_light");
			TexRD_panel_select_ai = (Texture)Resources.Load("RD_panel_select_ai");
		}
		// Race Icon
		if (RunV.gRacClass == 6) TexRD_icon = (Texture)Resources.Load("RD_icon_GIII");
		else if (RunV.gRacClass == 7) TexRD_icon = (Texture)Resources.Load("RD_icon_GII");
		else if (RunV.gRacClass == 8) if (RunV.gRacINT == 0) TexRD_icon = (Texture)Resources.Load("RD_icon_GI"); else TexRD_icon = (Texture)Resources.Load("RD_icon_INTER");
	}
	// Update is called once per frame
	public virtual void Update () { // Update Per Frame
		// Time.deltaTime is in seconds, so this accumulates milliseconds; it keeps growing across
		// frames until OnGUI zeroes it.
		RunV.gTimeElapsed += Time.deltaTime*1000; // record the time elapsed
	}
	public virtual void OnGUI () {
		bool btrue = true;
		//--------------------------------------------Default---------------------------------------
		if (DataProcF.gShowConnectBar == btrue || MsgBoxF.gShowLoadingBar == btrue) PubF.gDefaultColor = new Color(0.3f, 0.3f, 0.3f, 1); 
		else PubF.gDefaultColor = Color.white;
		GUI.color = PubF.gDefaultColor;
		//-------------------------------------------Main-------------------------------------------
		Draw_Main();
		//-------------------------------Button Shrink------------------------------
		Draw_ButtonShrink();
		//-----------Draw---------
		if (DataProcF.gShowConnectBar == btrue) DataProcF.Draw_ConnectBar(); 
		else if (MsgBoxF.gShowLoadingBar == btrue) MsgBoxF.Draw_LoadingBar(); 
		else if (MsgBoxF.gMessageMode > 0) MsgBoxF.Draw_MsgBox(); // Draw MsgBox
		//--------Other---------
		GUI.color = PubF.gDefaultColor;
		HorseInfoF.DisplaySystemInfo(); // Display System Info, Must be last to redraw over all the box
		// End - System Info
		//------------------------------------End Reset Color---------------------
		// Check If Still Pressing
		if (DataProcF.gShowConnectBar != true && MsgBoxF.gShowLoadingBar != true && MsgBoxF.gMessageMode == 0) { // If not Box
		  // Input starts on the first pass after the hold has dropped to zero or below, which with
		  // the initial 500 is after about 500 ms of accumulated frame time.
		  if (lPressHold > 0) { lPressHold -= RunV.gTimeElapsed; } // reduce top hold time
		  else {
		    // White is set for the input calls and the default colour restored afterwards.
		    GUI.color = Color.white;
		    // MouseDown sets isPress false and returns it unchanged, so once the hold has run out
		    // MouseUp runs on every eligible pass after MouseDown's light updates.
		    if (MouseDown() == false) MouseUp(); // check if mouse button released, if so reset all buttons
		    GUI.color = PubF.gDefaultColor;
		  }
		}
		// Unity can call OnGUI several times per frame; zeroing here makes only the first pass
		// after Update spend the elapsed time, so the hold and countdowns are not reduced twice
		// for one frame.
		if (RunV.gTimeElapsed > 0) RunV.gTimeElapsed = 0; //Reset Time Elapsed
	}
	public virtual void Draw_Main () { // Draw Main
		PubF.DrawSimpleTexture(TexRD_register3_bg1, 0, 0);
		// Ten row backgrounds at the same 51-pixel pitch, from 150, as the horse rows.
		for (int i = 1; i <= 10; i++) PubF.DrawSimpleTexture(TexRD_register3_bg2, 0, 150 + ((i-1)*51));
		PubF.DrawSimpleTexture(TexRD_register3_bg3, 0, 563);
		HorseInfoF.DrawLogoBar();
		Draw_RaceInfo();
	}
	public virtual void Draw_RaceInfo () { // R1M1200
		bool btrue = true;
		int i; // Local Index
		int j;
		int k;
		string lStr = "";
		// Display Race Icon and Racing Info
		PubF.DrawSimpleTexture(TexRD_icon, 7, 8);
		// A win-horse run shows the selected win horse's description; otherwise the text in column
		// 0 of the race list for RunV.gRacNo is converted from UTF-8 and shown.
		if (WinHorseF.gWinHorseRun == btrue) PubF.DrawText(WinHorseF.gWHSDesc[WinHorseF.gSelectWinHorse], 165, 13, 441, 37, TxtF.gFont_11_12, Color.yellow, PubF.gDefaultColor, 4);
		else PubF.DrawText(PubF.gUTF8ToStr((string)ComHorseF.getRaceListValue(RunV.gRacNo, 0)), 165, 13, 441, 37, TxtF.gFont_11_12, Color.yellow, PubF.gDefaultColor, 4);
		PubF.DrawText(PubF.CStr(RunV.gRacDistance) + TxtF.TXT_Meter, 581, 13, 120, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
		// Land value 1 picks TXT_GLand; any other value picks TXT_DLand.
		if (RunV.gRacLand == 1) PubF.DrawText(TxtF.TXT_GLand, 704, 13, 92, 37, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
		else PubF.DrawText(TxtF.TXT_DLand, 704, 13, 92, 37, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
		if (LangF.gOpenJockey == btrue) { // Jockey Opened, display Jockey Banner
			PubF.DrawText(TxtF.TXT_RecordTimeMe, 175, 60, 800, 100, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 0);
			PubF.DrawText(TxtF.TXT_RecordTimeAI, 490, 60, 800, 100, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 0);
		}
		// Left record slot: a cup time in row 0 of the cup tables wins; otherwise the user's
		// jockey time, pictured via FBF.gFBMeID, is shown only when jockey mode is open. A time of
		// 0 or less means nothing is drawn.
		if(UserInfoF.gFBCupWinTime[0,RunV.gRacNo] > 0) { // C.A. Cup
			GUI.DrawTexture(PubF.ARect(315, 54, 40, 40), getFBTex(UserInfoF.gFBCupWinFBID[0,RunV.gRacNo]), ScaleMode.StretchToFill, true, 0.0f);
			PubF.DrawText(RunF.DispRacTime(UserInfoF.gFBCupWinTime[0,RunV.gRacNo], 2), 365, 60, 800, 100, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 0);
		} else if (HorseInfoF.gUserJRaceTime[RunV.gRacNo] > 0 && LangF.gOpenJockey == btrue) { // Display Jockey And C.A. Time Record
			GUI.DrawTexture(PubF.ARect(315, 54, 40, 40), getFBTex(FBF.gFBMeID), ScaleMode.StretchToFill, true, 0.0f);
			PubF.DrawText(RunF.DispRacTime(HorseInfoF.gUserJRaceTime[RunV.gRacNo], 2), 365, 60, 800, 100, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 0);
		}
		// Right record slot works the same with row 1 of the cup tables, falling back to the
		// user's best time with no jockey-mode condition.
		if(UserInfoF.gFBCupWinTime[1,RunV.gRacNo] > 0) { // A.I.
			GUI.DrawTexture(PubF.ARect(630, 54, 40, 40), getFBTex(UserInfoF.gFBCupWinFBID[1,RunV.gRacNo]), ScaleMode.StretchToFill, true, 0.0f);
			PubF.DrawText(RunF.DispRacTime(UserInfoF.gFBCupWinTime[1,RunV.gRacNo], 2), 680, 60, 800, 100, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 0);
		} else if (HorseInfoF.gUserRaceTime[RunV.gRacNo] > 0) { // Display Best Time Record
			GUI.DrawTexture(PubF.ARect(630, 54, 40, 40), getFBTex(FBF.gFBMeID), ScaleMode.StretchToFill, true, 0.0f);
			PubF.DrawText(RunF.DispRacTime(HorseInfoF.gUserRaceTime[RunV.gRacNo], 2), 680, 60, 800, 100, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 0);
		}
		// End - Display Race Icon and Racing Info
		// RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN Button
		PubF.DrawText(TxtF.BTN_Run, 810, 15, 136, 72, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
		// End - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN - RUN Button
		// Display Horse Title Bar
		if(WinHorseF.gWinHorseRun == btrue && WinHorseF.gSelectRaceGroup > 0 && WinHorseF.gSelectRaceType >= 2) PubF.DrawText(PubF.CStr(WinHorseF.gSelectRaceGroup), 6, 98, 51, 51, TxtF.gFont_15_15_2, Color.red, PubF.gDefaultColor, 4); // Competition R1, R2 ....
		// The name and jockey/trainer headings are skipped while the A.I. panel is open, since the
		// panel is drawn over that area.
		if (lSelectAIRun == false) {
			PubF.DrawText(TxtF.TXT_HorseName, 58, 98, 307, 51, TxtF.gFont_14_14, Color.black, PubF.gDefaultColor, 4);
			// The second heading reads jockey when mode 1 has the toggle on, or always in mode 2;
			// otherwise it reads trainer.
			if ((RunV.gRaceListSelectJockeyAI == 1 && lDisplayJockey == btrue) || RunV.gRaceListSelectJockeyAI == 2) PubF.DrawText(TxtF.TXT_JockeyName, 365, 98, 307, 51, TxtF.gFont_14_14, Color.black, PubF.gDefaultColor, 4);
			else PubF.DrawText(TxtF.TXT_Trainer, 365, 98, 307, 51, TxtF.gFont_14_14, Color.black, PubF.gDefaultColor, 4);
		}
		PubF.DrawText(TxtF.TXT_WT, 673, 98, 65, 51, TxtF.gFont_14_14, Color.black, PubF.gDefaultColor, 4);
		PubF.DrawText(TxtF.TXT_RunningStyle, 740, 98, 115, 51, TxtF.gFont_14_14, Color.black, PubF.gDefaultColor, 4);
		PubF.DrawText(TxtF.TXT_Chance, 855, 98, 96, 51, TxtF.gFont_14_14, Color.black, PubF.gDefaultColor, 4);
		// End - Display Horse Title Bar
		// Change Jockey Button
		if (lSelectAIRun == false && RunV.gRaceListSelectJockeyAI == 1 && WinHorseF.gWinHorseRun != true) PubF.DrawSimpleTexture(TexRD_change_btn, 368, 103);
		// End - Change Jockey Button
		//---------- Draw Horse Details ----------
		for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
			// The user's horse gets its own bar and, in mode 1, the A.I. button with a pulsing
			// light while the panel is closed. Other horses use bar1 when gRacUserID is 0 and the
			// plain bar otherwise.
			if (RunV.gRacUserControlHorse == i) { // Selected User Control BAR
        		PubF.DrawSimpleTexture(TexRD_register3_bar2, 7, 150 + ((i-1)*51));
				if (RunV.gRaceListSelectJockeyAI == 1) {
					PubF.DrawSimpleTexture(TexRD_btn_ai, 736, 148 + ((i-1)*51));
					if (lSelectAIRun == false) PubF.DrawTextureShrink(TexRD_btn_ai_light, RunV.gTimeElapsed, 736, 148 + ((i-1)*51), 2, 1);
				}
			}
      		else if (RunV.gRacUserID[i] == 0) PubF.DrawSimpleTexture(TexRD_register3_bar1, 7, 150 + ((i-1)*51)); 
			else PubF.DrawSimpleTexture(TexRD_register3_bar, 7, 150 + ((i-1)*51));
			PubF.DrawText(PubF.CStr(i), 6, 151 + ((i-1)*51), 51, 51, TxtF.gFont_12_12_2, Color.black, PubF.gDefaultColor, 4);
			if (lSelectAIRun == false) {
				// Display Horse Name, Jockey Name, Weight Carry and other info
				if (RunV.gRacUserID[i] > 0) PubF.DrawName(RunV.gRacHORName[i], 58, 151 + ((i-1)*51), 307, 51, 4, Color.white, PubF.gDefaultColor, 4);
				else PubF.DrawName(PubF.CStr(PubF.gLang) + RunV.gRacHORName[i], 58, 151 + ((i-1)*51), 307, 51, 4, Color.white, PubF.gDefaultColor, 4);
				if (lDisplayJockey == btrue) PubF.DrawName(RunV.gRacUserJockeyName[i], 365, 151 + ((i-1)*51), 307, 51, 3, Color.white, PubF.gDefaultColor, 4); 
				else PubF.DrawName(RunV.gRacUserName[i], 365, 151 + ((i-1)*51), 307, 51, 3, Color.white, PubF.gDefaultColor, 4);
			}
			PubF.DrawText(PubF.CStr(RunV.gRacHORWT[i]), 673, 151 + ((i-1)*51), 65, 51, TxtF.gFont_12_12_2, Color.white, PubF.gDefaultColor, 4);
			// Display Running Style light
			j = RunV.gRacHORRunningMethod[i];
			if (j == 1) {
				PubF.DrawSimpleTexture(TexRD_style_light, 742, 161 + ((i-1)*51));
				if (RunV.gRacHORFoot[i] == 1) PubF.DrawSimpleTexture(TexRD_style_light_half, 770, 161 + ((i-1)*51));
			} else if (j == 2) {
				PubF.DrawSimpleTexture(TexRD_style_light, 770, 161 + ((i-1)*51));
				if (RunV.gRacHORFoot[i] == 1) PubF.DrawSimpleTexture(TexRD_style_light_half, 798, 161 + ((i-1)*51));
			} else if (j == 3) {
				PubF.DrawSimpleTexture(TexRD_style_light, 798, 161 + ((i-1)*51));
				if (RunV.gRacHORFoot[i] == 1) PubF.DrawSimpleTexture(TexRD_style_light_half, 826, 161 + ((i-1)*51));
			} else if (j == 4) {
				PubF.DrawSimpleTexture(TexRD_style_light, 826, 161 + ((i-1)*51));
				if (RunV.gRacHORFoot[i] == 1) PubF.DrawSimpleTexture(TexRD_style_light_half, 798, 161 + ((i-1)*51));
			}
			// Display Estimation Light
			k = RunV.gRacHORChance[i];
			if (k == 1) PubF.DrawSimpleTexture(TexRD_condition1, 880, 152 + ((i-1)*51));
			else if (k == 2) PubF.DrawSimpleTexture(TexRD_condition2, 880, 152 + ((i-1)*51));
			else if (k == 3) PubF.DrawSimpleTexture(TexRD_condition3, 880, 152 + ((i-1)*51));
			else if (k == 4) PubF.DrawSimpleTexture(TexRD_condition4, 880, 152 + ((i-1)*51));
			else PubF.DrawSimpleTexture(TexRD_condition5, 880, 152 + ((i-1)*51));
		}
		// In the A.I. panel the highlight for row value v is drawn at x = 260 + (v-1)*102, two
		// pixels left of its button rectangle, so a selection of 4 lands at 566 over the A.I.
		// column.
		if (lSelectAIRun == btrue) {
			PubF.DrawSimpleTexture(TexRD_panel_select_ai, 58, 99);
			PubF.DrawTextureShrink(TexRD_panel_btn_selecting_light, RunV.gTimeElapsed, 566, 102, 2, 2); // confirm button
			PubF.DrawText("OK", 573, 104, 85, 40, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
			PubF.DrawSimpleTexture(TexRD_panel_btn_selecting_light, 260 + ((lSelectFirst400Pos-1)*102), 154);
			PubF.DrawSimpleTexture(TexRD_panel_btn_selecting_light, 260 + ((lSelectLast800Pos-1)*102), 205);
			PubF.DrawSimpleTexture(TexRD_panel_btn_selecting_light, 260 + ((lSelectTRPos-1)*102), 256);
			PubF.DrawSimpleTexture(TexRD_panel_btn_selecting_light, 260 + ((lSelectLast400Click-1)*102), 358);
			PubF.DrawSimpleTexture(TexRD_panel_btn_selecting_light, 260 + ((lSelectLast300Click-1)*102), 409);
			PubF.DrawSimpleTexture(TexRD_panel_btn_selecting_light, 260 + ((lSelectLast200Click-1)*102), 460);
			PubF.DrawSimpleTexture(TexRD_panel_btn_selecting_light, 260 + ((lSelectLast100Click-1)*102), 511);
			// Display Display AI Settings TXT
			PubF.DrawText(TxtF.TXT_RunAI, 168, 104, 395, 38, TxtF.gFont_14_14, Color.blue, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_First400, 71, 156, 175, 40, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_Last800, 71, 207, 175, 40, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_TRPos, 71, 258, 175, 40, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_ClickSpeed, 263, 312, 399, 40, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_Last400, 71, 360, 175, 40, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_Last300, 71, 411, 175, 40, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_Last200, 71, 462, 175, 40, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_Last100, 71, 513, 175, 40, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
			// Position labels depend on the user horse's running style and match the offsets in
			// InitRunAI and SaveRunAI: style 1 shows 1 to 3, style 2 shows 3 to 5, style 3 shows 4
			// to 6 and style 4 shows 6 to 8. The fourth column is the A.I. choice in every style.
			int lRunningMethod = RunV.gRacHORRunningMethod[RunV.gRacUserControlHorse];
			if (lRunningMethod == 1) {
				PubF.DrawText("1", 267, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("2", 369, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("3", 471, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("A.I.", 573, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				
				PubF.DrawText("1", 267, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("2", 369, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("3", 471, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("A.I.", 573, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
			} else if (lRunningMethod == 2) {
				PubF.DrawText("3", 267, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("4", 369, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("5", 471, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("A.I.", 573, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				
				PubF.DrawText("3", 267, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("4", 369, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("5", 471, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("A.I.", 573, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
			} else if (lRunningMethod == 3) {
				PubF.DrawText("4", 267, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("5", 369, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("6", 471, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("A.I.", 573, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				
				PubF.DrawText("4", 267, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("5", 369, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("6", 471, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("A.I.", 573, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
			} else if (lRunningMethod == 4) {
				PubF.DrawText("6", 267, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("7", 369, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("8", 471, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("A.I.", 573, 156, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				
				PubF.DrawText("6", 267, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("7", 369, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("8", 471, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText("A.I.", 573, 207, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
			}
			// The track-position row and the four click-speed rows show the same three labels for
			// every running style, matching their unshifted values.
			PubF.DrawText(TxtF.TXT_RunAIInside, 267, 258, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_RunAIMiddle, 369, 258, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_RunAIOutSide, 471, 258, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText("A.I.", 573, 258, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);

			PubF.DrawText(TxtF.TXT_RunAIHitSlow, 267, 360, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_RunAIHitMedium, 369, 360, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_RunAIHitFast, 471, 360, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText("A.I.", 573, 360, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
			
			PubF.DrawText(TxtF.TXT_RunAIHitSlow, 267, 411, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_RunAIHitMedium, 369, 411, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_RunAIHitFast, 471, 411, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText("A.I.", 573, 411, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
			
			PubF.DrawText(TxtF.TXT_RunAIHitSlow, 267, 462, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_RunAIHitMedium, 369, 462, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_RunAIHitFast, 471, 462, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText("A.I.", 573, 462, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
	
			PubF.DrawText(TxtF.TXT_RunAIHitSlow, 267, 513, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_RunAIHitMedium, 369, 513, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_RunAIHitFast, 471, 513, 85, 40, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText("A.I.", 573, 513, 85, 40, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
			// End - Display Display AI Settings TXT
		}
	}
	public virtual void Draw_ButtonShrink () { // Draw Button Shrink effect
		int i; // Local Index
		// Each light is drawn while its countdown is positive and reduced by this pass's elapsed
		// milliseconds; the 100 set by MouseDown lasts about 100 ms of frame time.
		if (lSHKRun > 0) { PubF.DrawSimpleTexture(TexRD_btn_start_light, 803, 7); lSHKRun -= RunV.gTimeElapsed;}
		if (lSHKChange > 0) { PubF.DrawSimpleTexture(TexRD_change_btn_light, 369, 103); lSHKChange -= RunV.gTimeElapsed;}
	}
  	public virtual void MouseUp () { // MouseUp
    bool btrue = true;
    int i; // Local Index
    // Check Distance move and assign to up position.
    Event lEvent = Event.current;
    lPressPos.x = lEvent.mousePosition.x;
    lPressPos.y = lEvent.mousePosition.y;
    lButtonUp = false;
    // Only a release reported this frame counts as a tap. Without one, on device types 1 to 4 with
    // no button held the position is moved off-screen, and the last-up button name is cleared.
    if (Input.GetMouseButtonUp(0)) lButtonUp = true; // User Lift Hand, create touch event
    else {
    	if (PubF.gDeviceType >= 1 && PubF.gDeviceType <= 4 && Input.GetMouseButton(0) == false) { lPressPos.x = -100; lPressPos.y = -100; }
      PubF.gButUpLastStr = ""; // If button up happened is not at the same button, unused.
    }
    //--------
    isPress = false;
    // Run shows the loading bar and names the scene to load; with the bar up, OnGUI dims the
    // screen and stops reading input from the next pass.
    if (isPress != true && lSelectAIRun == false && lButtonUp == btrue && PubF.isButtonUp(ButRun, lPressPos.x , lPressPos.y, "ButRun", RunV.gTimeElapsed)) { 
		MsgBoxF.gShowLoadingBar = btrue;
		MsgBoxF.gLoadingScene = "PlayGround_HK_SaiTin";
		SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
		isPress = true; 
    }
    if (isPress != true && RunV.gRaceListSelectJockeyAI == 1 && WinHorseF.gWinHorseRun != true && lSelectAIRun == false && lButtonUp == btrue && PubF.isButtonUp(ButChange, lPressPos.x , lPressPos.y, "ButChange", RunV.gTimeElapsed)) { 
		// Flips the second column between jockey names and user names.
		if (lDisplayJockey == btrue) lDisplayJockey = false; else lDisplayJockey = true;
		SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
		isPress = true; 
    }
	// InitRunAI runs before the panel opens so the highlights drawn on the next pass show the
	// horse's current settings.
	if (isPress != true && RunV.gRacUserControlHorse > 0 && RunV.gRaceListSelectJockeyAI == 1 && lSelectAIRun == false && WinHorseF.gWinHorseRun != true && lButtonUp == btrue && PubF.isButtonUp(ButSelectAIRun, lPressPos.x , lPressPos.y, "ButSelectAIRun", RunV.gTimeElapsed)) {
		InitRunAI(); // read and assign valueto local variable
		lSelectAIRun = true;
		SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
		isPress = true; 
    }
	// Confirm writes the selections back through SaveRunAI and closes the panel; in this class
	// only this button clears lSelectAIRun.
	if (isPress != true && lSelectAIRun == btrue && lButtonUp == btrue && PubF.isButtonUp(ButConfirmAIRun, lPressPos.x , lPressPos.y, "ButConfirmAIRun", RunV.gTimeElapsed)) { 
		SaveRunAI(); // read and assign value to local variable.
		lSelectAIRun = false; 
		SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
		isPress = true; 
    }
	// Each row scans columns 1 to 4 and stores the first hit's index, so a selection equals its
	// column number and 4 means A.I.
	if (isPress != true && lSelectAIRun == btrue) { for (i = 1; i < ButFirst400Pos.Length; i++) if (lButtonUp == btrue && PubF.isButtonUp(ButFirst400Pos[i], lPressPos.x , lPressPos.y, "ButFirst400Pos"+PubF.CStr(i), RunV.gTimeElapsed)) { lSelectFirst400Pos = i; SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false); isPress = true; break; } }
	if (isPress != true && lSelectAIRun == btrue) { for (i = 1; i < ButLast800Pos.Length; i++) if (lButtonUp == btrue && PubF.isButtonUp(ButLast800Pos[i], lPressPos.x , lPressPos.y, "ButLast800Pos"+PubF.CStr(i), RunV.gTimeElapsed)) { lSelectLast800Pos = i; SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false); isPress = true; break; } }
	if (isPress != true && lSelectAIRun == btrue) { for (i = 1; i < ButTRPos.Length; i++) if (lButtonUp == btrue && PubF.isButtonUp(ButTRPos[i], lPressPos.x , lPressPos.y, "ButTRPos"+PubF.CStr(i), RunV.gTimeElapsed)) { lSelectTRPos = i; SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false); isPress = true; break; } }
	if (isPress != true && lSelectAIRun == btrue) { for (i = 1; i < ButLast400Click.Length; i++) if (lButtonUp == btrue && PubF.isButtonUp(ButLast400Click[i], lPressPos.x , lPressPos.y, "ButLast400Click"+PubF.CStr(i), RunV.gTimeElapsed)) { lSelectLast400Click = i; SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false); isPress = true; break; } }
	if (isPress != true && lSelectAIRun == btrue) { for (i = 1; i < ButLast300Click.Length; i++) if (lButtonUp == btrue && PubF.isButtonUp(ButLast300Click[i], lPressPos.x , lPressPos.y, "ButLast300Click"+PubF.CStr(i), RunV.gTimeElapsed)) { lSelectLast300Click = i; SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false); isPress = true; break; } }
	if (isPress != true && lSelectAIRun == btrue) { for (i = 1; i < ButLast200Click.Length; i++) if (lButtonUp == btrue && PubF.isButtonUp(ButLast200Click[i], lPressPos.x , lPressPos.y, "ButLast200Click"+PubF.CStr(i), RunV.gTimeElapsed)) { lSelectLast200Click = i; SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false); isPress = true; break; } }
	if (isPress != true && lSelectAIRun == btrue) { for (i = 1; i < ButLast100Click.Length; i++) if (lButtonUp == btrue && PubF.isButtonUp(ButLast100Click[i], lPressPos.x , lPressPos.y, "ButLast100Click"+PubF.CStr(i), RunV.gTimeElapsed)) { lSelectLast100Click = i; SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false); isPress = true; break; } }
    //--------
  }
  public virtual bool MouseDown () { // MouseDown
    int i; // Local Index
    int j; // Local Index
    Event lEvent = Event.current;
    // Check Distance move and assign to up position.
    lPressPos.x = -100;
    lPressPos.y = -100;
    if (Input.GetMouseButton(0) == true) {
      lPressPos.x = lEvent.mousePosition.x;
      lPressPos.y = lEvent.mousePosition.y;
    } else { PubF.gButLastStr = ""; PubF.gButInterval = 0; } // Assign blank value if not realswipe is happening
    isPress = false;
    // A press on Run or Change only starts a 100 ms light; their actions run in MouseUp on
    // release.
    if (lSelectAIRun == false && PubF.isButtonDown(ButRun, lPressPos.x, lPressPos.y) == true) { lSHKRun = 100; }
    if (RunV.gRaceListSelectJockeyAI == 1 && WinHorseF.gWinHorseRun != true && lSelectAIRun == false && PubF.isButtonDown(ButChange, lPressPos.x, lPressPos.y) == true) { lSHKChange = 100; }
    return isPress;
	// End - MouseDown
  }
  // Misc
  public virtual Texture getFBTex (string lFBID) {
  	int i;
  	Texture lTex = null; lTex = null; 
	if (lFBID != "" && lFBID != null) {
		for (i=1;i<UserInfoF.gFBRecordFacebookID.Length;i++)  { // loop
			if (UserInfoF.gFBRecordTex[i] != null && UserInfoF.gFBRecordTex[i].width >= 30 &&
			  UserInfoF.gFBRecordTex[i].height >= 30 &&
			  UserInfoF.gFBRecordFacebookID[i] != null &&
			  lFBID == UserInfoF.gFBRecordFacebookID[i]) {
			  lTex = UserInfoF.gFBRecordTex[i];
			  break;
			}
		}
	}
	if (lTex == null) lTex = TexUD_TP_PIC;
  	return lTex;
  }
  /// <summary>
  /// Converts the user horse's stored position settings into panel columns by subtracting the
  /// running style's offset (0, 2, 3 or 5) when the value lies in that style's three-value window,
  /// else column 4. For style 3 a stored 5 becomes column 2 and a stored 0 becomes 4. For a style
  /// outside 1 to 4 these two selections keep their previous values.
  /// </summary>
  public virtual void InitRunAI () { // Init Race AI for selecting Setting
  	if (RunV.gRacHORRunningMethod[RunV.gRacUserControlHorse] == 1) {
		if (RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] ==1 || RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] ==2 || RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] ==3) lSelectFirst400Pos = RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse];
		else lSelectFirst400Pos = 4;
		if (RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] ==1 || RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] ==2 || RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] ==3) lSelectLast800Pos = RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse];
		else lSelectLast800Pos = 4;
	} else if (RunV.gRacHORRunningMethod[RunV.gRacUserControlHorse] == 2) {
		if (RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] ==3 || RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] ==4 || RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] ==5) lSelectFirst400Pos = RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] - 2;
		else lSelectFirst400Pos = 4;
		if (RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] ==3 || RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] ==4 || RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] ==5) lSelectLast800Pos = RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] - 2;
		else lSelectLast800Pos = 4;
	} else if (RunV.gRacHORRunningMethod[RunV.gRacUserControlHorse] == 3) {
		if (RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] ==4 || RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] ==5 || RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] ==6) lSelectFirst400Pos = RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] - 3;
		else lSelectFirst400Pos = 4;
		if (RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] ==4 || RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] ==5 || RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] ==6) lSelectLast800Pos = RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] - 3;
		else lSelectLast800Pos = 4;
	} else if (RunV.gRacHORRunningMethod[RunV.gRacUserControlHorse] == 4) {
		if (RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] ==6 || RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] ==7 || RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] ==8) lSelectFirst400Pos = RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] - 5;
		else lSelectFirst400Pos = 4;
		if (RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] ==6 || RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] ==7 || RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] ==8) lSelectLast800Pos = RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] - 5;
		else lSelectLast800Pos = 4;
	}
	// Track position and click rows have no offset: stored 1 to 3 map straight to columns 1 to 3,
	// anything else to column 4.
	if (RunV.gRacRunTRPos[RunV.gRacUserControlHorse] ==1 || RunV.gRacRunTRPos[RunV.gRacUserControlHorse] ==2 || RunV.gRacRunTRPos[RunV.gRacUserControlHorse] ==3) lSelectTRPos = RunV.gRacRunTRPos[RunV.gRacUserControlHorse];
	else lSelectTRPos = 4;
	if (RunV.gRacRunLast400Click[RunV.gRacUserControlHorse] ==1 || RunV.gRacRunLast400Click[RunV.gRacUserControlHorse] ==2 || RunV.gRacRunLast400Click[RunV.gRacUserControlHorse] ==3) lSelectLast400Click = RunV.gRacRunLast400Click[RunV.gRacUserControlHorse];
	else lSelectLast400Click = 4;
	if (RunV.gRacRunLast300Click[RunV.gRacUserControlHorse] ==1 || RunV.gRacRunLast300Click[RunV.gRacUserControlHorse] ==2 || RunV.gRacRunLast300Click[RunV.gRacUserControlHorse] ==3) lSelectLast300Click = RunV.gRacRunLast300Click[RunV.gRacUserControlHorse];
	else lSelectLast300Click = 4;
	if (RunV.gRacRunLast200Click[RunV.gRacUserControlHorse] ==1 || RunV.gRacRunLast200Click[RunV.gRacUserControlHorse] ==2 || RunV.gRacRunLast200Click[RunV.gRacUserControlHorse] ==3) lSelectLast200Click = RunV.gRacRunLast200Click[RunV.gRacUserControlHorse];
	else lSelectLast200Click = 4;
	if (RunV.gRacRunLast100Click[RunV.gRacUserControlHorse] ==1 || RunV.gRacRunLast100Click[RunV.gRacUserControlHorse] ==2 || RunV.gRacRunLast100Click[RunV.gRacUserControlHorse] ==3) lSelectLast100Click = RunV.gRacRunLast100Click[RunV.gRacUserControlHorse];
	else lSelectLast100Click = 4;
	//End - Init Race AI for selecting Setting
  } // End - Initialize Run AI
  /// <summary>
  /// Inverse of InitRunAI for position rows: columns 1 to 3 add the style's offset and column 4
  /// stores 0. For style 4, column 3 stores 3 + 5 = 8. For a style outside 1 to 4 the two position
  /// values are left unchanged.
  /// </summary>
  public virtual void SaveRunAI () { // Save Run AI Setting
	//Assign Setting to User
  	if (RunV.gRacHORRunningMethod[RunV.gRacUserControlHorse] == 1) {
		if (lSelectFirst400Pos ==1 || lSelectFirst400Pos ==2 || lSelectFirst400Pos ==3) RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] = lSelectFirst400Pos;
		else RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] = 0;
		if (lSelectLast800Pos ==1 || lSelectLast800Pos ==2 || lSelectLast800Pos ==3) RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] = lSelectLast800Pos;
		else RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] = 0;
	} else if (RunV.gRacHORRunningMethod[RunV.gRacUserControlHorse] == 2) {
		if (lSelectFirst400Pos ==1 || lSelectFirst400Pos ==2 || lSelectFirst400Pos ==3) RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] = lSelectFirst400Pos + 2;
		else RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] = 0;
		if (lSelectLast800Pos ==1 || lSelectLast800Pos ==2 || lSelectLast800Pos ==3) RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] = lSelectLast800Pos + 2;
		else RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] = 0;
	} else if (RunV.gRacHORRunningMethod[RunV.gRacUserControlHorse] == 3) {
		if (lSelectFirst400Pos ==1 || lSelectFirst400Pos ==2 || lSelectFirst400Pos ==3) RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] = lSelectFirst400Pos + 3;
		else RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] = 0;
		if (lSelectLast800Pos ==1 || lSelectLast800Pos ==2 || lSelectLast800Pos ==3) RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] = lSelectLast800Pos + 3;
		else RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] = 0;
	} else if (RunV.gRacHORRunningMethod[RunV.gRacUserControlHorse] == 4) {
		if (lSelectFirst400Pos ==1 || lSelectFirst400Pos ==2 || lSelectFirst400Pos ==3) RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] = lSelectFirst400Pos + 5;
		else RunV.gRacRunFirst400Pos[RunV.gRacUserControlHorse] = 0;
		if (lSelectLast800Pos ==1 || lSelectLast800Pos ==2 || lSelectLast800Pos ==3) RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] = lSelectLast800Pos + 5;
		else RunV.gRacRunLast800Pos[RunV.gRacUserControlHorse] = 0;
	}
	// Track position and click rows store columns 1 to 3 directly and 0 for column 4, which
	// InitRunAI reads back as column 4.
	if (lSelectTRPos ==1 || lSelectTRPos ==2 || lSelectTRPos ==3) RunV.gRacRunTRPos[RunV.gRacUserControlHorse] = lSelectTRPos;
	else RunV.gRacRunTRPos[RunV.gRacUserControlHorse] = 0;
	if (lSelectLast400Click ==1 || lSelectLast400Click ==2 || lSelectLast400Click ==3) RunV.gRacRunLast400Click[RunV.gRacUserControlHorse] = lSelectLast400Click;
	else RunV.gRacRunLast400Click[RunV.gRacUserControlHorse] = 0;
	if (lSelectLast300Click ==1 || lSelectLast300Click ==2 || lSelectLast300Click ==3) RunV.gRacRunLast300Click[RunV.gRacUserControlHorse] = lSelectLast300Click;
	else RunV.gRacRunLast300Click[RunV.gRacUserControlHorse] = 0;
	if (lSelectLast200Click ==1 || lSelectLast200Click ==2 || lSelectLast200Click ==3) RunV.gRacRunLast200Click[RunV.gRacUserControlHorse] = lSelectLast200Click;
	else RunV.gRacRunLast200Click[RunV.gRacUserControlHorse] = 0;
	if (lSelectLast100Click ==1 || lSelectLast100Click ==2 || lSelectLast100Click ==3) RunV.gRacRunLast100Click[RunV.gRacUserControlHorse] = lSelectLast100Click;
	else RunV.gRacRunLast100Click[RunV.gRacUserControlHorse] = 0;
	//End - Save Setting
  }
  public virtual void Main () {
  }
}
