/*
 * Runs the race registration screen for the current horse as a Unity IMGUI component. A class
 * picker (GIII, GII, GI, international) leads to a race list filtered by a distance tab, where
 * each race is checked against the horse's record and is either offered for entry or shown with
 * the reason it is closed. Update adds elapsed milliseconds to RunV.gTimeElapsed, and OnGUI draws
 * the layers, runs the highlight and hold timers off that value and then zeroes it. Entering a
 * race goes through a confirm box, an own-jockey or AI choice, a server check started by
 * RegisterCheckSave and the static ConfirmCheckData, and ends in either the race card scene or a
 * search for other players. Most state is shared through static fields of this class and of
 * HorseInfoF, RunV, MsgBoxF and DataProcF.
 */
using System;
using UnityEngine;

public class RaceListF : MonoBehaviour {

	/// <summary>
	/// Milliseconds left before input is read again. OnGUI subtracts RunV.gTimeElapsed from it on
	/// each pass, and most handled presses set it back to 500, so clicks are ignored for about half
	/// a second after the screen opens and after those presses.
	/// </summary>
	public float lPressHold = 500;//判断按压时间
	/// <summary>
	/// True only on the pass where mouse button 0 was released; every button action in MouseUp
	/// requires it.
	/// </summary>
	public bool lButtonUp;
	/// <summary>
	/// Pointer position used for hit tests. MouseDown and MouseUp park it at (-100,-100) when no
	/// press should hit any button.
	/// </summary>
	public Vector2 lPressPos;
    public bool isPress;
	
	/// <summary>
	/// Hit rectangles built by Init_Button from design coordinates passed through
	/// PubF.ALeft/ATop/AWidth/AHeight; the drawing code uses the same design coordinates.
	/// </summary>
	public Rect ButBack;    //返回按鈕
	public Rect ButG3;      //GIII選擇
	public Rect ButG2;      //GII選擇
	public Rect ButG1;      //GI選擇
	public Rect ButInt;     //INT選擇
	public Rect ButDistance1;//切換1000-1200  
	public Rect ButDistance2;
	public Rect ButDistance3;
	/// <summary>
	/// Index 0 is never built or tested. Slots 1 to 8 match the rows of lRaceNoList, with row i at
	/// design y 71+(i-1)*70.
	/// </summary>
	public Rect[] ButRegister = new Rect[9];//報名;       
	public Rect ButCCMJockey;   //盃賽優勝者騎士
	public Rect ButCCMAI;       //盃賽優勝者AI
	public Rect ButSelectJockey;//是否安排騎士選擇  
	public Rect ButSelectAI;    //不安排騎士
	/// <summary>
	/// Slots 1 to 3 match the three jockey rows of Draw_ChooseJockey, which are 102 design units
	/// apart; slot 0 stays empty.
	/// </summary>
	public Rect[] ButSelectJockeyID = new Rect[4];//選擇騎士 
	/// <summary>
	/// Highlight timers in milliseconds. MouseDown sets one when its button is under the pointer,
	/// and Draw_ButtonShrink draws the glow and counts it down by RunV.gTimeElapsed until it is no
	/// longer positive.
	/// </summary>
	public float lSHKBack;		//陰影
	public float lSHKButton1;	//陰影
	public float lSHKButton2;	//陰影
	public float[] lSHKRegister = new float[9];//陰影
	public float lSHKSelectJockey;//陰影
	public float lSHKSelectAI;	//陰影
	public float[] lSHKSelectJockeyID = new float[4];//陰影
	public Texture TexRE_btn_SignUp_light;
    public Texture TexRE_dark1;
    public Texture TexRE_dark2;
    public Texture TexRE_dark3;
    public Texture TexRE_icon;
    public Texture TexRE_register2_bg1;
    public Texture TexRE_register2_bg2;
    public Texture TexRE_register2_bg3;
    public Texture TexRE_register_bar;
    public Texture TexHI_bottom_button_light;
    public Texture TexRE_register_btn;
    public Texture TexRE_register_btn_dark;
    public Texture TexRE_win_sign;
    public Texture TexUD_btn_jockey_AI_TIME; //AI騎士 TIME
    public Texture TexUD_btn_jockey_myself_TIME;//選擇騎士 TIME
    public Texture TexRE_CupWin1;
    public Texture TexRE_CupWin2;
    public Texture TexRE_CupWin3;
    public Texture TexRE_CupWin4;
    public Texture TexRE_CupWin5_8;
    public Texture TexHI_btn_NOTICE_frame_light;//盃賽優勝
    public Texture TexRC_register_bg;
    public Texture TexRC_dark_GI;
    public Texture TexRC_dark_GII;
    public Texture TexRC_dark_GIII;
    public Texture TexRC_dark_INT;
    public Texture TexRE_select_AI_Myself_box;
    public Texture TexRE_select_AI_Myself_box_light_L;//選擇騎士遮罩
    public Texture TexRE_select_AI_Myself_box_light_R;//隨機騎士遮罩
    public Texture TexRE_rider_bg_whole_btn2;
    public Texture TexRE_rider_bg_2_horse_style_big;//大跑法圖
    public Texture TexRE_rider_bg_2_horse_style_big_half;//大跑法圖半匹
    public Texture TexRD_rider_star;
    public Texture TexRD_rider_style;
    public Texture TexRD_rider_style_half;
    public Texture TexRD_rider_box_light2;//騎士遮罩
    public Texture TexRE_tag_search_competitor; //盃賽尋找戰友底圖
    public Texture TexRE_tag_transfer_arrow;    //盃賽尋找戰友 資料轉換中
    public Texture TexRE_tag_transfer_arrow_R;  //盃賽尋找戰友 資料轉換中(反向)

	/// <summary>
	/// Race numbers for the rows shown, replaced as a whole by ChangeRaceList. Index 0 is skipped
	/// everywhere, and a 0 entry means an empty row.
	/// </summary>
	public int[] lRaceNoList=new int[8];//9個賽程表
	/// <summary>
	/// Per-row result of RaceCondition: 0 means the horse may enter, and 1 to 19 name the first
	/// failed rule and pick its text from getValidDesc.
	/// </summary>
	public int[] lRaceValid=new int[8];//9個賽程表
	/// <summary>
	/// Static so that the static ConfirmCheckData can read the race chosen in the confirm box.
	/// </summary>
	public static int gRaceNoListValue;	//賽程表編號
	/// <summary>
	/// Row number whose confirm box is open. 0 means no registration is pending, and OnGUI resets
	/// it once the box closes.
	/// </summary>
	public int lRegisterListNo;			//賽程表序號

	/// <summary>
	/// Opens the jockey list overlay; ConfirmCheckData sets it when the AI path was taken.
	/// </summary>
	public static bool gSelectChooseJockey;//切換選擇騎士
	/// <summary>
	/// Also selects which 60-character cup result string Draw_RaceList reads.
	/// </summary>
	public int lSelectCupChampJockeyAI = 1;//盃賽優勝者騎士 1--優勝者騎士 2--AI騎士
	/// <summary>
	/// True shows the class picker; false shows the race list of RunV.gRacClass.
	/// </summary>
	public bool lSelectClass = true;	//選擇級別
    /// <summary>
    /// Opens the own-jockey or AI dialog after a confirmed registration when LangF.gOpenJockey is
    /// on.
    /// </summary>
    public bool lSelectJockeyAI = false;//騎士選擇
	public int[] lSelectJockeyID = new int[4];//騎士序號
	/// <summary>
	/// Distance tab, 1 to 3. It is static, so a horse distance outside Prepare_RaceList's mapping
	/// keeps the previous tab.
	/// </summary>
	public static int gRLDistance = 1;	//選擇1000-1200

	/// <summary>
	/// While true, OnGUI draws the player search overlay and blocks input; ReadyRun sets it.
	/// </summary>
	public static bool gFindPlayer;		//是否找人 GII 或 GIII
	/// <summary>
	/// Animation clock in milliseconds, wrapped to 0 at 800.
	/// </summary>
	public float lFindPlayerArrow;		//尋找戰友箭頭特效
	public static bool gStartRaceCard;	//開始比賽
	/// <summary>
	/// Countdown in milliseconds, shown as whole seconds. When it runs out, FindPlayerProcess
	/// starts connection "R12".
	/// </summary>
	public static float gServerSec;		//伺服器回應秒數
	public static int gServerStandNo;	//站位
	public static string gServerRaceNo = string.Empty;//伺服器編號
	public static long[] gOnlineUserID = new long[9];//整體用戶ID
	public static string[] gOnlineHorseStr = new string[9];//整體報名馬
	

	/// <summary>
	/// Unity calls Start once before the first Update. All setup sits in Init, which is virtual, so
	/// a derived class can replace it.
	/// </summary>
	void Start (){
        Init();
	}

	/// <summary>
	/// Picks the default cup-champion view from LangF.gOpenJockey (1 when on, 2 otherwise) and
	/// closes both jockey overlays. It then builds the buttons, loads the textures and fills the
	/// race list, in that order, and Prepare_RaceList may override the default from the user's cup
	/// totals. The loading bar is switched off last, after that data is in place.
	/// </summary>
	public virtual void Init () {

        if (LangF.gOpenJockey == true)
        {
            lSelectCupChampJockeyAI = 1;
        }
        else lSelectCupChampJockeyAI = 2;
            

        //輸入初使化
        lSelectJockeyAI = false;
		gSelectChooseJockey = false;//一開始為false
        SoundF.Prepare_AudioChannel(1);
		
		Init_Button ();//按鈕陣列初使化
		LoadPrivateTexture ();
		Prepare_RaceList ();	//賽程表
		
		//載入層顯示
		MsgBoxF.gShowLoadingBar = false;
    }
	
	/// <summary>
	/// Loads the corner icon for the current class: 6 gives GIII, 7 gives GII, and 8 gives GI when
	/// RunV.gRacINT is 0 or the international icon otherwise. Any other class keeps the texture the
	/// field already holds.
	/// </summary>
	public virtual void Prepare_RaceList (){

        if (RunV.gRacClass == 6)       //級別
        {
            TexRE_icon = (Texture)Resources.Load("RE_icon_GIII");
        }
        else if (RunV.gRacClass == 7)    
        {
            TexRE_icon = (Texture)Resources.Load("RE_icon_GII");
        }
        else if (RunV.gRacClass == 8)    
        {
            if (RunV.gRacINT == 0)
            {
                TexRE_icon = (Texture)Resources.Load("RE_icon_GI");
            }
            else
            {
                TexRE_icon = (Texture)Resources.Load("RE_icon_INTER");
            }
        }

        // Opens the tab that holds the horse's own distance: 1000 or 1200 gives tab 1, 1400 or
        // 1600 gives tab 2, and 1800, 2000 or 2400 gives tab 3. For example, a 1600 horse opens on
        // tab 2.
        int lDistance = HorseInfoF.gHORDistance[HorseInfoF.gCurHORNo];
        if(lDistance==1000 || lDistance==1200)
        {
            gRLDistance = 1;
        }
        else if (lDistance == 1400 || lDistance == 1600)
        {
            gRLDistance = 2;
        }
        else if (lDistance == 1800 || lDistance == 2000 || lDistance == 2400)
        {
            gRLDistance = 3;
        }

        // With cup wins only without a jockey (gUserCupChampCurTotal above 0, J total 0), the AI
        // view 2 is chosen. With jockey wins only, view 1 is chosen. With both or neither, the
        // default from Init stays.
        if (HorseInfoF.gUserCupChampCurTotal > 0 && HorseInfoF.gUserCupChampCurJTotal == 0) lSelectCupChampJockeyAI = 2;
        else if (HorseInfoF.gUserCupChampCurJTotal > 0 && HorseInfoF.gUserCupChampCurTotal == 0) lSelectCupChampJockeyAI = 1;

        // Must come after the tab choice, because getRaceList is queried with gRLDistance.
        ChangeRaceList ();	//切換1000-1200
    	lSelectJockeyAI = false;
	}
	
	/// <summary>
	/// Clears pending input and turns off multi-touch so only one pointer drives the screen. It
	/// empties PubF's last-button state so a press from the previous scene does not count as a
	/// repeat, then builds every hit rectangle.
	/// </summary>
	public virtual void Init_Button (){
		
		Input.ResetInputAxes ();
		Input.multiTouchEnabled = false;
		PubF.gButLastStr = String.Empty;
		PubF.gButInterval = 0;                //為新新按壓一預留空間
		
		ButBack = new Rect(PubF.ALeft(866),PubF.ATop(13),PubF.AWidth(90),PubF.AHeight(54));
		ButG3 = new Rect(PubF.ALeft(73),PubF.ATop(25),PubF.AWidth(300),PubF.AHeight(232));
		ButG2 = new Rect(PubF.ALeft(477),PubF.ATop(25),PubF.AWidth(300),PubF.AHeight(232));
		ButG1 = new Rect(PubF.ALeft(73),PubF.ATop(304),PubF.AWidth(300),PubF.AHeight(232));
		ButInt = new Rect(PubF.ALeft(477),PubF.ATop(304),PubF.AWidth(300),PubF.AHeight(232));
		ButCCMJockey = new Rect(PubF.ALeft(866),PubF.ATop(79),PubF.AWidth(90),PubF.AHeight(54));
		ButCCMAI = new Rect(PubF.ALeft(866),PubF.ATop(145),PubF.AWidth(90),PubF.AHeight(54));
		ButSelectJockey = new Rect(PubF.ALeft(233),PubF.ATop(232),PubF.AWidth(188),PubF.AHeight(134));
		ButSelectAI = new Rect(PubF.ALeft(427),PubF.ATop(232),PubF.AWidth(188),PubF.AHeight(134));
		
		ButDistance1 = new Rect(PubF.ALeft(122),PubF.ATop(7),PubF.AWidth(240),PubF.AHeight(57));
		ButDistance2 = new Rect(PubF.ALeft(363),PubF.ATop(7),PubF.AWidth(240),PubF.AHeight(57));
		ButDistance3 = new Rect(PubF.ALeft(604),PubF.ATop(7),PubF.AWidth(235),PubF.AHeight(57));
		
		// For example, row 1 sits at design y 71 and row 8 at 71+7*70 = 561, matching the row
		// glows drawn by Draw_ButtonShrink.
		for(int lCounter=1; lCounter<ButRegister.Length; lCounter++){
			ButRegister[lCounter] = new Rect(PubF.ALeft(702),PubF.ATop(71+((lCounter-1)*70)),PubF.AWidth(133),PubF.AHeight(62));
		}
		ButSelectJockeyID[1] = new Rect(PubF.ALeft(294),PubF.ATop(209),PubF.AWidth(265),PubF.AHeight(90));
		ButSelectJockeyID[2] = new Rect(PubF.ALeft(294),PubF.ATop(311),PubF.AWidth(265),PubF.AHeight(90));
		ButSelectJockeyID[3] = new Rect(PubF.ALeft(294),PubF.ATop(413),PubF.AWidth(265),PubF.AHeight(90));
	}
	
	/// <summary>
	/// Loads each texture by name from a Resources folder; a name with no asset leaves its field
	/// null.
	/// </summary>
	public virtual void LoadPrivateTexture (){
		
		TexRE_btn_SignUp_light = (Texture)Resources.Load("RE_btn_SignUp_light");
		TexRE_dark1 = (Texture)Resources.Load("RE_dark1");
		TexRE_dark2 = (Texture)Resources.Load("RE_dark2");
		TexRE_dark3 = (Texture)Resources.Load("RE_dark3");
		TexRE_register2_bg1 = (Texture)Resources.Load("RE_register2_bg1");
		TexRE_register2_bg2 = (Texture)Resources.Load("RE_register2_bg2");
		TexRE_register2_bg3 = (Texture)Resources.Load("RE_register2_bg3");
		TexRE_register_bar = (Texture)Resources.Load("RE_register_bar");
		TexHI_bottom_button_light = (Texture)Resources.Load("HI_bottom_button_light");
		TexRE_register_btn = (Texture)Resources.Load("RE_register_btn");
		TexRE_register_btn_dark = (Texture)Resources.Load("RE_register_btn_dark");
		TexRE_win_sign = (Texture)Resources.Load("RE_win_sign");
		TexUD_btn_jockey_AI_TIME = (Texture)Resources.Load("UD_btn_jockey_AI_TIME");
		TexUD_btn_jockey_myself_TIME = (Texture)Resources.Load("UD_btn_jockey_myself_TIME");
		TexRE_CupWin1 = (Texture)Resources.Load("RE_CupWin1");
		TexRE_CupWin2 = (Texture)Resources.Load("RE_CupWin2");
		TexRE_CupWin3 = (Texture)Resources.Load("RE_CupWin3");
		TexRE_CupWin4 = (Texture)Resources.Load("RE_CupWin4");
		TexRE_CupWin5_8 = (Texture)Resources.Load("RE_CupWin5_8");
		TexHI_btn_NOTICE_frame_light = (Texture)Resources.Load("HI_btn_NOTICE_frame_light");
		TexRC_register_bg = (Texture)Resources.Load("RC_register_bg");
		TexRC_dark_GI = (Texture)Resources.Load("RC_dark_GI");
		TexRC_dark_GII = (Texture)Resources.Load("RC_dark_GII");
		TexRC_dark_GIII = (Texture)Resources.Load("RC_dark_GIII");
		TexRC_dark_INT = (Texture)Resources.Load("RC_dark_INT");
		TexRE_select_AI_Myself_box = (Texture)Resources.Load("RE_select_AI_Myself_box");
		TexRE_select_AI_Myself_box_light_L = (Texture)Resources.Load("RE_select_AI_Myself_box_light_L");
		TexRE_select_AI_Myself_box_light_R = (Texture)Resources.Load("RE_select_AI_Myself_box_light_R");
		TexRE_rider_bg_whole_btn2 = (Texture)Resources.Load("RE_rider_bg_whole_btn2");
		TexRE_rider_bg_2_horse_style_big = (Texture)Resources.Load("RE_rider_bg_2_horse_style_big");
		TexRE_rider_bg_2_horse_style_big_half = (Texture)Resources.Load("RE_rider_bg_2_horse_style_big_half");
		TexRD_rider_star = (Texture)Resources.Load("RD_rider_star");
		TexRD_rider_style = (Texture)Resources.Load("RD_rider_style");
		TexRD_rider_style_half = (Texture)Resources.Load("RD_rider_style_half");
		TexRD_rider_box_light2 = (Texture)Resources.Load("RD_rider_box_light2");
		
		TexRE_tag_search_competitor = (Texture)Resources.Load("RE_tag_search_competitor");
		TexRE_tag_transfer_arrow = (Texture)Resources.Load("RE_tag_transfer_arrow");
		TexRE_tag_transfer_arrow_R = (Texture)Resources.Load("RE_tag_transfer_arrow_R");
	}
	
	/// <summary>
	/// Adds the frame time in milliseconds. OnGUI spends and zeroes it, so time keeps adding up
	/// across frames where OnGUI does not run.
	/// </summary>
	public virtual void Update () {
		RunV.gTimeElapsed += (Time.deltaTime*1000);
	}
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, once per event. Because the counter is zeroed
	/// at the end of the first call, the timers here advance once per Update. Drawing order: dim
	/// colour, base screen, overlays, credits, highlights, then the topmost modal (connect bar,
	/// loading bar or message box), then the player search, then input.
	/// </summary>
	public virtual void OnGUI (){
		
		// Dims everything drawn with PubF.gDefaultColor to 30% grey while any modal layer or
		// overlay is open; the overlays themselves switch GUI.color to white.
		if(DataProcF.gShowConnectBar==true || MsgBoxF.gShowLoadingBar==true || gSelectChooseJockey==true || lSelectJockeyAI==true || gFindPlayer==true){
			PubF.gDefaultColor = new Color((float)0.3,(float)0.3,(float)0.3,(float)1);
		}else PubF.gDefaultColor = Color.white;
		GUI.color = PubF.gDefaultColor;
		
		Draw_Main();
		if(lSelectJockeyAI==true){
			Draw_SelectJockeyAI();
		}
		if(gSelectChooseJockey==true){
			Draw_ChooseJockey();
		}
		HorseInfoF.Draw_Credits ();
		Draw_ButtonShrink ();
		
		if(DataProcF.gShowConnectBar==true){
			DataProcF.Draw_ConnectBar();
		}else if(MsgBoxF.gShowLoadingBar==true){
			MsgBoxF.Draw_LoadingBar();
		}else if(MsgBoxF.gMessageMode>0){
			MsgBoxF.Draw_MsgBox();
			// The box closes inside Draw_MsgBox, so its result is read in the same pass. A
			// gMessageResult of 1 confirms the registration of row lRegisterListNo, and any close
			// resets lRegisterListNo.
			if(lRegisterListNo>0){
				if(MsgBoxF.gMessageMode==0){
					if(MsgBoxF.gMessageResult==1){
						gRaceNoListValue = lRaceNoList[lRegisterListNo];
						// With own jockeys enabled, the user first picks own jockey or AI.
						// Otherwise the AI path runs at once: three random jockeys are drawn and
						// the server check begins.
						if(LangF.gOpenJockey == true){
							lSelectJockeyAI=true;
						}else{
							RunV.gRaceListSelectJockeyAI = 1;
							RandomJockeyID();
							RegisterCheckSave();
							lSelectJockeyAI=false;
						}
					}
					lRegisterListNo=0;
				}
			}else if(HorseInfoF.gGetVersion==true){
				if(MsgBoxF.gMessageMode==0){
					HorseInfoF.LinkToStore();
					HorseInfoF.gGetVersion = false;
				}
			}
		}
		
		//尋找GII或GIII玩家處理
		if(gFindPlayer==true){
			FindPlayerProcess();
		}else if(gStartRaceCard==true){
			gStartRaceCard=false;
			MsgBoxF.gShowLoadingBar=true;
			MsgBoxF.gLoadingScene="RaceCard";
		}

		GUI.color = PubF.gDefaultColor;
		HorseInfoF.DisplaySystemInfo ();

		// Input is read only when no modal layer or search is showing and the hold time has run
		// out. Until then lPressHold counts down by the elapsed ms; for example, 500 lasts about
		// half a second.
		if(DataProcF.gShowConnectBar==false && MsgBoxF.gShowLoadingBar==false && MsgBoxF.gMessageMode==0 && gFindPlayer==false){
			if(lPressHold<=0){
				GUI.color = Color.white;
                // MouseDown only ever sets isPress to false, so it returns false and MouseUp runs
                // on every pass that reaches here.
                if (!MouseDown ()) MouseUp ();
				GUI.color = PubF.gDefaultColor;
			}else lPressHold -= RunV.gTimeElapsed;
		}
		// Zeroing here means only the first OnGUI event of a frame spends the elapsed time.
		if(RunV.gTimeElapsed>0) RunV.gTimeElapsed = 0;
	}
	
	/// <summary>
	/// On the class picker, draws the background and darkens the tiles for classes the horse cannot
	/// enter. It uses the same CheckRegisterClass tests that gate the buttons in MouseUp, and the
	/// GIII tile is never darkened. On the race list, the background is a header, 14 stripes 35
	/// units apart starting at y 68 (the last at 523), and a footer at 558.
	/// </summary>
	public virtual void Draw_Main (){
		//畫第一排GIII
		if(lSelectClass==true){
            
			PubF.DrawSimpleTexture(TexRC_register_bg,0,0);
			
			HorseInfoF.DrawLogoBar ();
			HorseInfoF.DrawButtonBar (); 
            
			if(CheckRegisterClass(7,0)==false) PubF.DrawSimpleTexture(TexRC_dark_GII,479,26);
			if(CheckRegisterClass(8,0)==false) PubF.DrawSimpleTexture(TexRC_dark_GI,74,305);
			if(CheckRegisterClass(8,1)==false) PubF.DrawSimpleTexture(TexRC_dark_INT,479,305);
		}else{
			PubF.DrawSimpleTexture(TexRE_register2_bg1,0,0);
			for(int lCounter=1; lCounter<=14; lCounter++){
				PubF.DrawSimpleTexture(TexRE_register2_bg2,0,68+((lCounter-1)*35));
			}
			PubF.DrawSimpleTexture(TexRE_register2_bg3,0,558);
			
			HorseInfoF.DrawLogoBar ();
			HorseInfoF.DrawButtonBar ();
			
			//顯示盃賽優勝者
			if(CheckCupWin()==true  && LangF.gOpenJockey == true){
				PubF.DrawSimpleTexture(TexUD_btn_jockey_myself_TIME,860,75);
				PubF.DrawSimpleTexture(TexUD_btn_jockey_AI_TIME,860,141);
				
				if(lSelectCupChampJockeyAI==1) PubF.DrawSimpleTexture(TexHI_btn_NOTICE_frame_light,855,70);
				else PubF.DrawSimpleTexture(TexHI_btn_NOTICE_frame_light,855,136);
			}
			Draw_RaceList ();
		}
	}
	
	/// <summary>
	/// Draws in white over the dimmed screen. Its two buttons are ButSelectJockey and ButSelectAI,
	/// handled in MouseUp.
	/// </summary>
	public virtual void Draw_SelectJockeyAI (){
		GUI.color=Color.white;
		
		PubF.DrawSimpleTexture(TexRE_select_AI_Myself_box,216,174);
		PubF.DrawText(TxtF.MSG_SelectJockey,236,194,377,30,TxtF.gFont_1_1,Color.red,Color.white,4);
		
		PubF.DrawText(TxtF.BTN_RLSelectJockey,248,331,161,30,TxtF.gFont_1_1,Color.white,Color.white,4);
		PubF.DrawText(TxtF.BTN_RLSelectAI,440,331,161,30,TxtF.gFont_1_1,Color.white,Color.white,4);
		GUI.color=PubF.gDefaultColor;
	}
	
	/// <summary>
	/// Shows the horse and the three jockeys in lSelectJockeyID[1..3], on rows 102 design units
	/// apart. lCounter is still 0 when the name is drawn, so its row offset is -102 and the name
	/// lands at y 109.
	/// </summary>
	public virtual void Draw_ChooseJockey (){
		GUI.color=Color.white;
		PubF.DrawSimpleTexture(TexRE_rider_bg_whole_btn2,277,105);
		int lCounter=0,lCounter2=0;
		PubF.DrawName(HorseInfoF.gHORName[HorseInfoF.gCurHORNo],293,211+((lCounter-1)*102),258,51,3,Color.yellow,Color.white,4);			
		
		// Running method 1 to 4 puts the big marker at x 346, 391, 435 or 480. A gHORFoot of 1
		// adds a half marker beside it, which for method 4 is at 435.
		int lH_type = HorseInfoF.gHORRunningMethod[HorseInfoF.gCurHORNo];
		if(lH_type==1){
			PubF.DrawSimpleTexture(TexRE_rider_bg_2_horse_style_big,346,164);
			if(HorseInfoF.gHORFoot[HorseInfoF.gCurHORNo]==1) PubF.DrawSimpleTexture(TexRE_rider_bg_2_horse_style_big_half,391,164);
		}
		else if(lH_type==2){
			PubF.DrawSimpleTexture(TexRE_rider_bg_2_horse_style_big,391,164);
			if(HorseInfoF.gHORFoot[HorseInfoF.gCurHORNo]==1) PubF.DrawSimpleTexture(TexRE_rider_bg_2_horse_style_big_half,435,164);
		}
		else if(lH_type==3){
			PubF.DrawSimpleTexture(TexRE_rider_bg_2_horse_style_big,435,164);
			if(HorseInfoF.gHORFoot[HorseInfoF.gCurHORNo]==1) PubF.DrawSimpleTexture(TexRE_rider_bg_2_horse_style_big_half,480,164);
		}
		else if(lH_type==4){
			PubF.DrawSimpleTexture(TexRE_rider_bg_2_horse_style_big,480,164);
			if(HorseInfoF.gHORFoot[HorseInfoF.gCurHORNo]==1) PubF.DrawSimpleTexture(TexRE_rider_bg_2_horse_style_big_half,435,164);
		}
		
		for(lCounter=1; lCounter<=3; lCounter++){
			// Star count comes from jockey field 0; for example, 3 gives stars at x 302, 324 and
			// 346. Fields 6 to 9 each draw a half (1) or full (2) style mark at x 308, 338, 368
			// and 398. Field 5 is shown as a prize percentage.
			PubF.DrawName(PubF.CStr(PubF.gJockeyArrID)+ComHorseF.getJockeyValue(lSelectJockeyID[lCounter],PubF.gJockeyArrID),293,207+((lCounter-1)*102),258,51,3,Color.white,Color.white,4);			
		
			for(lCounter2=1; lCounter2<=PubF.Val(PubF.CStr(ComHorseF.getJockeyValue(lSelectJockeyID[lCounter],0))); lCounter2++){
				PubF.DrawSimpleTexture(TexRD_rider_star,302+((lCounter2-1)*22),283+((lCounter-1)*102));
			}
			if(PubF.Val(PubF.CStr(ComHorseF.getJockeyValue(lSelectJockeyID[lCounter],6)))==1) PubF.DrawSimpleTexture(TexRD_rider_style_half,308,259+((lCounter-1)*102));
			else if(PubF.Val(PubF.CStr(ComHorseF.getJockeyValue(lSelectJockeyID[lCounter],6)))==2) PubF.DrawSimpleTexture(TexRD_rider_style,308,259+((lCounter-1)*102));
			if(PubF.Val(PubF.CStr(ComHorseF.getJockeyValue(lSelectJockeyID[lCounter],7)))==1) PubF.DrawSimpleTexture(TexRD_rider_style_half,338,259+((lCounter-1)*102));
			else if(PubF.Val(PubF.CStr(ComHorseF.getJockeyValue(lSelectJockeyID[lCounter],7)))==2) PubF.DrawSimpleTexture(TexRD_rider_style,338,259+((lCounter-1)*102));
			if(PubF.Val(PubF.CStr(ComHorseF.getJockeyValue(lSelectJockeyID[lCounter],8)))==1) PubF.DrawSimpleTexture(TexRD_rider_style_half,368,259+((lCounter-1)*102));
			else if(PubF.Val(PubF.CStr(ComHorseF.getJockeyValue(lSelectJockeyID[lCounter],8)))==2) PubF.DrawSimpleTexture(TexRD_rider_style,368,259+((lCounter-1)*102));
			if(PubF.Val(PubF.CStr(ComHorseF.getJockeyValue(lSelectJockeyID[lCounter],9)))==1) PubF.DrawSimpleTexture(TexRD_rider_style_half,398,259+((lCounter-1)*102));
			else if(PubF.Val(PubF.CStr(ComHorseF.getJockeyValue(lSelectJockeyID[lCounter],9)))==2) PubF.DrawSimpleTexture(TexRD_rider_style,398,259+((lCounter-1)*102));
			
			PubF.DrawText(TxtF.TXT_JockeyPrize,425,256+((lCounter-1)*102),128,26,TxtF.gFont_1_1,Color.grey,Color.white,4);
			PubF.DrawText(ComHorseF.getJockeyValue(lSelectJockeyID[lCounter],5)+"% "+TxtF.TXT_Prize,425,278+((lCounter-1)*102),128,26,TxtF.gFont_1_1,Color.grey,Color.white,4);
		}
		GUI.color=PubF.gDefaultColor;
	}
	
	/// <summary>
	/// Darkens the two distance tabs that are not selected, then draws each row with a nonzero race
	/// number at y 68+(i-1)*70. Race fields are read through ComHorseF.getRaceListValue: 4 is the
	/// distance, 5 the ground ("1" picks TXT_GLand), 8 is shown in yellow, 9 is the entry cost and
	/// 10 the condition string.
	/// </summary>
	public virtual void Draw_RaceList (){
		int lCounter;
		string lStr = string.Empty;
		string[] lStr2 = new string[2];	//級別
		
		PubF.DrawSimpleTexture(TexRE_icon,6,6);
		if(gRLDistance==1){
			PubF.DrawSimpleTexture(TexRE_dark2,363,7);
			PubF.DrawSimpleTexture(TexRE_dark3,604,7);
		}
		else if(gRLDistance==2){
			PubF.DrawSimpleTexture(TexRE_dark1,122,7);
			PubF.DrawSimpleTexture(TexRE_dark3,604,7);
		}
		else if(gRLDistance==3){
			PubF.DrawSimpleTexture(TexRE_dark1,122,7);
			PubF.DrawSimpleTexture(TexRE_dark2,363,7);
		}
		
		for(lCounter=1; lCounter<lRaceNoList.Length; lCounter++){
			if(lRaceNoList[lCounter]!=0){
				//標準文字
				PubF.DrawSimpleTexture(TexRE_register_bar,5,68+((lCounter-1)*70));
				PubF.DrawText(PubF.CStr(lRaceNoList[lCounter]),4,67+((lCounter-1)*70),30,70,TxtF.gFont_1_1_2,Color.white,PubF.gDefaultColor,4);		
				PubF.DrawText(PubF.gUTF8ToStr(PubF.CStr(ComHorseF.getRaceListValue(lRaceNoList[lCounter],PubF.gRaceListArrID))),37,67+((lCounter-1)*70),354,70,TxtF.gFont_11_12,Color.white,PubF.gDefaultColor,4);			
				lStr = ComHorseF.getRaceListValue(lRaceNoList[lCounter],4)+TxtF.TXT_Meter;
				PubF.DrawText(lStr,400,67+((lCounter-1)*70),115,38,TxtF.gFont_1_1_2,Color.white,PubF.gDefaultColor,4);			
				if(PubF.CStr(ComHorseF.getRaceListValue(lRaceNoList[lCounter],5)) == "1") lStr = "("+TxtF.TXT_GLand+")";
				else {
					PubF.DrawSimpleTexture(TexRE_register_btn,707,72+((lCounter-1)*70));
					lStr = "("+TxtF.TXT_DLand+")";
				}
				PubF.DrawText(lStr,515,67+((lCounter-1)*70),70,38,TxtF.gFont_1_1,Color.white,PubF.gDefaultColor,3);			
				PubF.DrawText(getConditionDesc(PubF.CStr(ComHorseF.getRaceListValue(lRaceNoList[lCounter],10))),392,100+((lCounter-1)*70),313,38,TxtF.gFont_1_1_J,Color.white,PubF.gDefaultColor,4);						
				PubF.DrawText(PubF.CStr(ComHorseF.getRaceListValue(lRaceNoList[lCounter],8)),626,67+((lCounter-1)*70),77,38,TxtF.gFont_1_1_2,Color.yellow,PubF.gDefaultColor,4);			
				
				//報名文字
				if(lRaceValid[lCounter]>0){
					lStr2 = getValidDesc(lRaceValid[lCounter]);
					
					PubF.DrawSimpleTexture(TexRE_register_btn_dark,707,72+((lCounter-1)*70));
					if(lStr2[1]==String.Empty || lStr2[1]==null) PubF.DrawText(lStr2[0],707,74+((lCounter-1)*70),133,54,TxtF.gFont_1_1,Color.gray,PubF.gDefaultColor,4);		
					else {
						PubF.DrawText(lStr2[0],707,71+((lCounter-1)*70),133,38,TxtF.gFont_1_1,Color.gray,PubF.gDefaultColor,4);		
						PubF.DrawText(lStr2[1],707,96+((lCounter-1)*70),133,38,TxtF.gFont_1_1,Color.gray,PubF.gDefaultColor,4);					
					}
				}else {
					// Open rows show the register label and the entry cost from field 9, which
					// MouseUp compares with the user's credits.
					PubF.DrawText(TxtF.BTN_RegisterRace,707,70+((lCounter-1)*70),133,38,TxtF.gFont_11_11,Color.white,PubF.gDefaultColor,4);			
					PubF.DrawText(PubF.CStr(ComHorseF.getRaceListValue(lRaceNoList[lCounter],9)),732,97+((lCounter-1)*70),87,38,TxtF.gFont_1_1_2,Color.yellow,PubF.gDefaultColor,4);	
				}
				//顯示完成右側的備註
				if(CheckCupWin()==true){
					int lRaceNo = 0;
					if(lSelectCupChampJockeyAI==1){
						if(PubF.Len(HorseInfoF.gUserCupChampJStr)==60)  lRaceNo = (int)PubF.Val(PubF.Mid(HorseInfoF.gUserCupChampJStr,lRaceNoList[lCounter],1));
					}else {
						if(PubF.Len(HorseInfoF.gUserCupChampStr)==60) lRaceNo = (int)PubF.Val(PubF.Mid(HorseInfoF.gUserCupChampStr,lRaceNoList[lCounter],1));
					}
					if(lRaceNo==0){
						//nothing
					}else if(lRaceNo==1){
						PubF.DrawSimpleTexture(TexRE_CupWin1,353,98+((lCounter-1)*70));
					}else if(lRaceNo==2){
						PubF.DrawSimpleTexture(TexRE_CupWin2,353,98+((lCounter-1)*70));
					}else if(lRaceNo==3){
						PubF.DrawSimpleTexture(TexRE_CupWin3,353,98+((lCounter-1)*70));
					}else if(lRaceNo==4){
						PubF.DrawSimpleTexture(TexRE_CupWin4,353,98+((lCounter-1)*70));
					}else PubF.DrawSimpleTexture(TexRE_CupWin5_8,353,98+((lCounter-1)*70));
				}else if(CheckCupRaceExist(lRaceNoList[lCounter])==true){
					PubF.DrawSimpleTexture(TexRE_win_sign,353,98+((lCounter-1)*70));
				}
			}
		}
	}
	
	/// <summary>
	/// Reads the horse's won-race string as two-character codes and compares each with the race
	/// number padded to two digits. For example, race 7 becomes "07" and matches "160722" at
	/// position 3. An empty string gives false.
	/// </summary>
	public virtual bool CheckCupRaceExist (int lRacNo){
		int lCounter;
        bool lGetData = false;
		
		for(lCounter=1; lCounter<=PubF.Len(HorseInfoF.gHORWinCupRace[HorseInfoF.gCurHORNo]); lCounter+=2){
			if(PubF.Mid(HorseInfoF.gHORWinCupRace[HorseInfoF.gCurHORNo],lCounter,2)==PubF.Right(("0"+lRacNo),2)){
                lGetData = true;
				break;
			}
		}
		return lGetData;
	}
	/// <summary>
	/// Draws the glow for each timer still above 0 and subtracts the elapsed ms, so a timer set to
	/// 100 stays lit for about 100 ms. The back and cup buttons share one glow texture at x 863.
	/// The dialog glows are drawn in white, and GUI.color stays white until OnGUI resets it.
	/// </summary>
	public virtual void Draw_ButtonShrink (){
		int lCounter;
		if(lSHKBack>0){
			PubF.DrawSimpleTexture(TexHI_bottom_button_light,863,14);
			lSHKBack -= RunV.gTimeElapsed;
		}
		if(lSHKButton1>0){
			PubF.DrawSimpleTexture(TexHI_bottom_button_light,863,80);
			lSHKButton1 -= RunV.gTimeElapsed;
		}
		if(lSHKButton2>0){
			PubF.DrawSimpleTexture(TexHI_bottom_button_light,863,146);
			lSHKButton2 -= RunV.gTimeElapsed;
		}
		for(lCounter=1; lCounter<lSHKRegister.Length; lCounter++){
			if(lSHKRegister[lCounter]>0){
				PubF.DrawSimpleTexture(TexRE_btn_SignUp_light,699,65+((lCounter-1)*70));
				lSHKRegister[lCounter] -= RunV.gTimeElapsed;
			}
		}
		
		GUI.color=Color.white;
		if(lSHKSelectJockey>0){
			PubF.DrawSimpleTexture(TexRE_select_AI_Myself_box_light_L,233,231);
			lSHKSelectJockey -= RunV.gTimeElapsed;
		}
		if(lSHKSelectAI>0){
			PubF.DrawSimpleTexture(TexRE_select_AI_Myself_box_light_R,427,231);
			lSHKSelectAI -= RunV.gTimeElapsed;
		}
		for(lCounter=1; lCounter<lSHKSelectJockeyID.Length; lCounter++){
			if(lSHKSelectJockeyID[lCounter]>0){
				PubF.DrawSimpleTexture(TexRD_rider_box_light2,292,209+((lCounter-1)*102));
				lSHKSelectJockeyID[lCounter] -= RunV.gTimeElapsed;
			}
		}
	}
	
	/// <summary>
	/// Replaces the list for the current class, international flag and tab, then recomputes
	/// lRaceValid for rows 1 onward from race fields 4, 6 and 10; empty rows get 0. It must run
	/// after any change of class or tab, since Draw_RaceList and MouseUp both read these arrays.
	/// </summary>
	public virtual void ChangeRaceList (){
		lRaceNoList = ComHorseF.getRaceList(RunV.gRacClass,RunV.gRacINT,gRLDistance);

		int lCounter = 0;
		for(lCounter=1; lCounter<lRaceNoList.Length; lCounter++){
			if(lRaceNoList[lCounter]>0){
				lRaceValid[lCounter] = RaceCondition((int)PubF.Val(PubF.CStr(ComHorseF.getRaceListValue(lRaceNoList[lCounter],4))),(int)PubF.Val(PubF.CStr(ComHorseF.getRaceListValue(lRaceNoList[lCounter],6))),PubF.CStr(ComHorseF.getRaceListValue(lRaceNoList[lCounter],10)));
			}else lRaceValid[lCounter] = 0;
		}
	}

	/// <summary>
	/// Only requests the check. Raising gShowConnectBar with type "D01" and interval 0 hands the
	/// work to DataProcF while OnGUI dims the screen and blocks input.
	/// </summary>
	public virtual void RegisterCheckSave(){
		//到伺服器檢查是否可以報名
		DataProcF.gShowConnectBar = true;
		DataProcF.gConnectBarInterval = 0;
		DataProcF.gConnectType = "D01";
	}
	
	/// <summary>
	/// Commits the registration for gRaceNoListValue. It sets that race as RunV.gRacNo, reloads
	/// credits and horse data, deducts the race's field 9 cost, marks the horse as racing, moves
	/// the new save string into the old one and writes every save block. With the own-jockey choice
	/// (2) it starts the race at once; otherwise it opens the jockey list.
	/// </summary>
	public static void ConfirmCheckData(){	//成功報名
		RunV.gRacNo = gRaceNoListValue;		//出賽編號
		HorseInfoF.getUserCredits ();
		HorseInfoF.getHorseFromCheckStr (HorseInfoF.gCurHORNo);//目前資料抓出來
		HorseInfoF.ReduceCredit ((long)PubF.Val(PubF.CStr(ComHorseF.getRaceListValue(gRaceNoListValue,9))));
		HorseInfoF.gHORisRacing[HorseInfoF.gCurHORNo] = 1;	//正在比賽
		HorseInfoF.gUserOldSave = HorseInfoF.gUserNewSave;	//存檔
		HorseInfoF.gUserNewSave = String.Empty;
		HorseInfoF.SaveHorseInfo (HorseInfoF.gCurHORNo);	//存檔
		HorseInfoF.SaveUserInfo ();	//存檔	
		HorseInfoF.ReEncodeData ();
		HorseInfoF.SaveSecurityInfo ();
		HorseInfoF.SaveSystemInfo ();
		HorseInfoF.DataSave ();
		
		if(RunV.gRaceListSelectJockeyAI == 2){//選擇騎士，並確定
			MainF.StartSinglePlayRun ();
			gStartRaceCard=true;
		}else gSelectChooseJockey = true;	//切換到選擇騎士層
	}
	
	/// <summary>
	/// Splits the condition on "/" and maps each known token to a label, joined with "/". For
	/// example, "1G3/R16" becomes "GIII(1)/" followed by TXT_Race16. An unknown token adds nothing,
	/// but its separator is still written.
	/// </summary>
	public virtual string getConditionDesc (string lCondition){
		string lStr = string.Empty;
		int lCounter=0;
		UnityScript.Lang.Array lArr;
		lArr = PubF.getData2(lCondition,"/");
		for(lCounter=0; lCounter<lArr.length; lCounter++){
			if(lCounter>=1 && lCounter<lArr.length) lStr+="/";
			if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"1G3")) lStr += "GIII(1)";
			else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"1GI")) lStr += "GI(1)";
			else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"100R")) lStr += TxtF.TXT_Rating100;
			else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"R16")) lStr += TxtF.TXT_Race16;
			else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"R25")) lStr += TxtF.TXT_Race25;
			else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"R30")) lStr += TxtF.TXT_Race30;
			else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"130R")) lStr += TxtF.TXT_Rating130;
			else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"3GI")) lStr += "GI(3)";
			else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"R22")) lStr += TxtF.TXT_Race22;
			else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"3W")) lStr += TxtF.TXT_Win3;
			else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"A4")) lStr += TxtF.TXT_A4;
		}
		return lStr;
	}
	
	/// <summary>
	/// Returns 0 when the horse may enter, otherwise the code of the first failing rule. Distance
	/// is checked first: 1000 and 1200 races take any horse up to 1200, 1650 races take 1600 or
	/// 1800, the other listed distances need an exact match, and unlisted distances pass. Condition
	/// tokens are then checked left to right and stop at the first failure. For example, "100R/3W"
	/// for a horse with 120 points and 2 firsts passes 100R and returns 13.
	/// </summary>
	public virtual int RaceCondition (int lDistance,int lClass,string lCondition){
		int lNoValid = 0;		//0--正常 1~7--路程不符 8--必跑 9--年齡不符 10--積分不符 11--積分不符 12--G1冠軍不符 13--近三場3連勝不符
							//14--G1冠軍馬不符 15--G1優勝馬不符 16--指定賽優勝馬不符 17--指定賽優勝馬不符 18--指定賽優勝馬不符 19--指定賽優勝馬不符
		int lCounter=0;
		UnityScript.Lang.Array lArr;
		
		if(lDistance==1000 || lDistance==1200){
			if(HorseInfoF.gHORDistance[HorseInfoF.gCurHORNo]>1200) lNoValid=1;
		}else if(lDistance==1400){
			if(HorseInfoF.gHORDistance[HorseInfoF.gCurHORNo]!=1400) lNoValid=2;	
		}else if(lDistance==1600){
			if(HorseInfoF.gHORDistance[HorseInfoF.gCurHORNo]!=1600) lNoValid=3;	
		}else if(lDistance==1650){
			if(HorseInfoF.gHORDistance[HorseInfoF.gCurHORNo]!=1600 && HorseInfoF.gHORDistance[HorseInfoF.gCurHORNo]!=1800) lNoValid=4;	
		}else if(lDistance==1800){
			if(HorseInfoF.gHORDistance[HorseInfoF.gCurHORNo]!=1800) lNoValid=5;	
		}else if(lDistance==2000){
			if(HorseInfoF.gHORDistance[HorseInfoF.gCurHORNo]!=2000) lNoValid=6;	
		}else if(lDistance==2400){
			if(HorseInfoF.gHORDistance[HorseInfoF.gCurHORNo]!=2400) lNoValid=7;	
		}
		
		if(lNoValid==0){
			lArr = PubF.getData2(lCondition,"/");
			for(lCounter=0; lCounter<lArr.length; lCounter++){
				// A horse with gHORRunDerby of 1 fails with 8 before age is checked; otherwise the
				// age must be exactly 4.
				if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"A4")){
					if(HorseInfoF.gHORRunDerby[HorseInfoF.gCurHORNo]==1) lNoValid=8;
					else if(HorseInfoF.gHORAge[HorseInfoF.gCurHORNo]!=4) lNoValid=9;
				}else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"100R")){
					if(HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo]<100) lNoValid=10;	
				}else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"130R")){
					if(HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo]<130) lNoValid=11;
				}else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"1G3")){
					if(HorseInfoF.gHORG3[HorseInfoF.gCurHORNo]==0) lNoValid=12;
				}else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"3W")){
					if(HorseInfoF.gHORFirst[HorseInfoF.gCurHORNo]<3) lNoValid=13;
				}else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"1GI")){
					if(HorseInfoF.gHORG1[HorseInfoF.gCurHORNo]==0) lNoValid=14;
				}else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"3GI")){
					if(HorseInfoF.gHORG1[HorseInfoF.gCurHORNo]<3) lNoValid=15;
				}else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"R16")){
					if(CheckWinRaceCup(HorseInfoF.gHORWinCupRace[HorseInfoF.gCurHORNo],16)==false) lNoValid=16;
				}else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"R22")){
					if(CheckWinRaceCup(HorseInfoF.gHORWinCupRace[HorseInfoF.gCurHORNo],22)==false) lNoValid=17;
				}else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"R25")){
					if(CheckWinRaceCup(HorseInfoF.gHORWinCupRace[HorseInfoF.gCurHORNo],25)==false) lNoValid=18;
				}else if(object.Equals(PubF.ArrayStr(lArr,lCounter,false),"R30")){
					if(CheckWinRaceCup(HorseInfoF.gHORWinCupRace[HorseInfoF.gCurHORNo],30)==false) lNoValid=19;
				}
				if(lNoValid>0) break;
			}
		}
		return lNoValid;
	}
	
	/// <summary>
	/// Maps a code to two text lines, and codes 1 to 7 all use the distance message. Code 0 or any
	/// unknown code leaves both entries null, which Draw_RaceList treats as a single line.
	/// </summary>
	public virtual string[] getValidDesc (int lValidNo){
		string[] lStr = new string[2];
		//0--正常 1~7--路程不符 8--必跑 9--年齡不符 10--積分不符 11--積分不符 12--G1冠軍不符 13--近三場3連勝不符
		//14--G1冠軍馬不符 15--G1優勝馬不符 16--指定賽優勝馬不符 17--指定賽優勝馬不符 18--指定賽優勝馬不符 19--指定賽優勝馬不符
			switch (lValidNo)
			{
				case 1:
					lStr[0] = TxtF.IRE_NoValidDistance[0];
					lStr[1] = TxtF.IRE_NoValidDistance[1];
					break;
				case 2:
					lStr[0] = TxtF.IRE_NoValidDistance[0];
					lStr[1] = TxtF.IRE_NoValidDistance[1];
					break;
				case 3:
					lStr[0] = TxtF.IRE_NoValidDistance[0];
					lStr[1] = TxtF.IRE_NoValidDistance[1];
					break;
				case 4:
					lStr[0] = TxtF.IRE_NoValidDistance[0];
					lStr[1] = TxtF.IRE_NoValidDistance[1];
					break;
				case 5:
					lStr[0] = TxtF.IRE_NoValidDistance[0];
					lStr[1] = TxtF.IRE_NoValidDistance[1];
					break;
				case 6:
					lStr[0] = TxtF.IRE_NoValidDistance[0];
					lStr[1] = TxtF.IRE_NoValidDistance[1];
					break;
				case 7:
					lStr[0] = TxtF.IRE_NoValidDistance[0];
					lStr[1] = TxtF.IRE_NoValidDistance[1];
					break;
				case 8:
					lStr[0] = TxtF.IRE_RunDerby[0];
					lStr[1] = TxtF.IRE_RunDerby[1];
					break;
				case 9:
					lStr[0] = TxtF.IRE_Age4[0];
					lStr[1] = TxtF.IRE_Age4[1];
					break;
				case 10:
					lStr[0] = TxtF.IRE_Point100[0];
					lStr[1] = TxtF.IRE_Point100[1];
					break;
				case 11:
					lStr[0] = TxtF.IRE_Point130[0];
					lStr[1] = TxtF.IRE_Point130[1];
					break;
				case 12:
					lStr[0] = TxtF.IRE_Win1G3[0];
					lStr[1] = TxtF.IRE_Win1G3[1];
					break;
				case 13:
					lStr[0] = TxtF.IRE_Win3W[0];
					lStr[1] = TxtF.IRE_Win3W[1];
					break;
				case 14:
					lStr[0] = TxtF.IRE_Win1G1[0];
					lStr[1] = TxtF.IRE_Win1G1[1];
					break;
				case 15:
					lStr[0] = TxtF.IRE_Win3G1[0];
					lStr[1] = TxtF.IRE_Win3G1[1];
					break;
				case 16:
					lStr[0] = TxtF.IRE_WinRace16[0];
					lStr[1] = TxtF.IRE_WinRace16[1];
					break;
				case 17:
					lStr[0] = TxtF.IRE_WinRace22[0];
					lStr[1] = TxtF.IRE_WinRace22[1];
					break;
				case 18:
					lStr[0] = TxtF.IRE_WinRace25[0];
					lStr[1] = TxtF.IRE_WinRace25[1];
					break;
				case 19:
					lStr[0] = TxtF.IRE_WinRace30[0];
					lStr[1] = TxtF.IRE_WinRace30[1];
					break;
			}
		
		return lStr;
	}
	
	/// <summary>
	/// Works like CheckCupRaceExist but compares numerically through PubF.Val, so "07" matches 7.
	/// The loop stops before the last character, so a trailing single character is not read.
	/// </summary>
	public virtual bool CheckWinRaceCup (string lWinCupRace, int lRaceNo){
		int lCounter;
		bool lGetData;
		
		lGetData=false;
		for(lCounter=1; lCounter<PubF.Len(lWinCupRace); lCounter+=2){
			if(PubF.Val(PubF.Mid(lWinCupRace,lCounter,2))==lRaceNo){
				lGetData = true;
				break;
			}
		}
		return lGetData;
	}
	
	/// <summary>
	/// Performs the action of a released button. lButtonUp is true only on release; on device types
	/// 1 to 4 with nothing held, the position is parked off-screen and the last released button
	/// name is cleared. Each branch tests its buttons in a fixed order, and isPress lets only the
	/// first hit act in one pass. The jockey dialog takes priority over the jockey list, which
	/// takes priority over the normal screen.
	/// </summary>
	public virtual void MouseUp (){
		Event lEvent = Event.current;
		lPressPos.x = lEvent.mousePosition.x;
		lPressPos.y = lEvent.mousePosition.y;
		lButtonUp = false;
		if(Input.GetMouseButtonUp(0)){
			lButtonUp=true;
		}else {
			if(PubF.gDeviceType>=1 && PubF.gDeviceType<=4 && !Input.GetMouseButton(0)){
				lPressPos.x = -100;
				lPressPos.y = -100;
			}
			PubF.gButUpLastStr = String.Empty;
		}
		
		isPress = false;
		if(lSelectJockeyAI==true){//選擇 AI 騎士
			if(!isPress){
				if(lButtonUp==true && PubF.isButtonUp(ButSelectJockey,lPressPos.x,lPressPos.y,"ButSelectJockey",RunV.gTimeElapsed)){
					// If all the user's win and loss counters, with and without jockey, add up to
					// 0, choosing an own jockey only shows a first-race message and does not
					// register. The dialog closes either way.
					if((HorseInfoF.gUserFirst+HorseInfoF.gUserSecond+HorseInfoF.gUserThird+HorseInfoF.gUserLost+HorseInfoF.gUserJFirst+HorseInfoF.gUserJSecond+HorseInfoF.gUserJThird+HorseInfoF.gUserJLost)==0){
						MsgBoxF.gMessageMode = 1;
						MsgBoxF.gMessagePeople = 2;
						MsgBoxF.gMessage[1] = TxtF.MSG_RacingFirstTime1;
						MsgBoxF.gMessage[2] = TxtF.MSG_RacingFirstTime2;
					}else{
						RunV.gRaceListSelectJockeyAI=2;
						RegisterCheckSave();	
					}
					lSelectJockeyAI=false;
					SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
					lPressHold = 500;
					isPress = true;
				}
				// The AI choice draws three random jockeys and then starts the server check;
				// ConfirmCheckData will then open the jockey list.
				if(!isPress && lButtonUp==true && PubF.isButtonUp(ButSelectAI,lPressPos.x,lPressPos.y,"ButSelectAI",RunV.gTimeElapsed)){
					RunV.gRaceListSelectJockeyAI=1;
					RandomJockeyID();
					RegisterCheckSave();
					lSelectJockeyAI=false;
					SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
					lPressHold = 500;
					isPress = true;
				}
			}
		}else if(gSelectChooseJockey==true){//選擇騎士
			if(!isPress){
				for(int lCounter=1; lCounter<ButSelectJockeyID.Length; lCounter++){
					// Picking a row stores that jockey in RunV.gRaceListJockeyID and starts the
					// race through ReadyRun.
					if(lButtonUp==true && PubF.isButtonUp(ButSelectJockeyID[lCounter],lPressPos.x,lPressPos.y,"ButSelectJockeyID"+lCounter,RunV.gTimeElapsed)){
						gSelectChooseJockey=false;
						RunV.gRaceListJockeyID = lSelectJockeyID[lCounter];
						ReadyRun ();
						SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
						isPress = true;
						break;
					}
				}
			}
		}else{	//正常
			if(!isPress){
				if(lButtonUp==true && PubF.isButtonUp(ButBack,lPressPos.x,lPressPos.y,"ButBack",RunV.gTimeElapsed)){
					// From the class picker, Back loads the "HorseInfo" scene; from a race list,
					// it returns to the class picker.
					if(lSelectClass==true){	//回到梯列表
						MsgBoxF.gShowLoadingBar = true;
						MsgBoxF.gLoadingScene="HorseInfo";
					}else lSelectClass = true;
					SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
					lPressHold = 500;
					isPress = true;
				}
				if(lSelectClass==true){
					// GIII is always available, while the other classes need CheckRegisterClass,
					// matching the dark tiles in Draw_Main. Each choice sets the class and the
					// international flag before Prepare_RaceList, which reads both.
					if(lButtonUp==true && !isPress && PubF.isButtonUp(ButG3,lPressPos.x,lPressPos.y,"ButG3",RunV.gTimeElapsed)){
						RunV.gRacClass=6;
						RunV.gRacINT = 0;
						lSelectClass = false;
						Prepare_RaceList ();
						SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
						lPressHold = 500;
						isPress = true;
					}
					if(lButtonUp==true && !isPress && CheckRegisterClass(7,0)==true && PubF.isButtonUp(ButG2,lPressPos.x,lPressPos.y,"ButG2",RunV.gTimeElapsed)){
						RunV.gRacClass=7;
						RunV.gRacINT = 0;
						lSelectClass = false;
						Prepare_RaceList ();
						SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
						lPressHold = 500;
						isPress = true;
					}
					if(lButtonUp==true && !isPress && CheckRegisterClass(8,0)==true && PubF.isButtonUp(ButG1,lPressPos.x,lPressPos.y,"ButG1",RunV.gTimeElapsed)){
						RunV.gRacClass=8;
						RunV.gRacINT = 0;
						lSelectClass = false;
						Prepare_RaceList ();
						SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
						lPressHold = 500;
						isPress = true;
					}
					if(lButtonUp==true && !isPress && CheckRegisterClass(8,1)==true && PubF.isButtonUp(ButInt,lPressPos.x,lPressPos.y,"ButInt",RunV.gTimeElapsed)){
						RunV.gRacClass=8;
						RunV.gRacINT = 1;
						lSelectClass = false;
						Prepare_RaceList ();
						SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
						lPressHold = 500;
						isPress = true;
					}
				}else{
					if(CheckCupWin()==true  && LangF.gOpenJockey == true){
						// Each toggle reacts only when it would change the view, and it sets no
						// hold time.
						if(!isPress && lSelectCupChampJockeyAI!=1 && lButtonUp==true && PubF.isButtonUp(ButCCMJockey,lPressPos.x,lPressPos.y,"ButCCMJockey",RunV.gTimeElapsed)){
							lSelectCupChampJockeyAI=1;
							SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
							isPress = true;
						}
						if(!isPress && lSelectCupChampJockeyAI!=2 && lButtonUp==true && PubF.isButtonUp(ButCCMAI,lPressPos.x,lPressPos.y,"ButCCMAI",RunV.gTimeElapsed)){
							lSelectCupChampJockeyAI=2;
							SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
							isPress = true;
						}
					}
					// A tab reacts only when it is not already selected; ChangeRaceList then
					// rebuilds both row arrays.
					if(!isPress && gRLDistance!=1 && lButtonUp==true && PubF.isButtonUp(ButDistance1,lPressPos.x,lPressPos.y,"ButDistance1",RunV.gTimeElapsed)){
						gRLDistance=1;
						ChangeRaceList();
						SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
						isPress = true;
					}
					if(!isPress && gRLDistance!=2 && lButtonUp==true && PubF.isButtonUp(ButDistance2,lPressPos.x,lPressPos.y,"ButDistance2",RunV.gTimeElapsed)){
						gRLDistance=2;
						ChangeRaceList();
						SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
						isPress = true;
					}
					if(!isPress && gRLDistance!=3 && lButtonUp==true && PubF.isButtonUp(ButDistance3,lPressPos.x,lPressPos.y,"ButDistance3",RunV.gTimeElapsed)){
						gRLDistance=3;
						ChangeRaceList();
						SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
						isPress = true;
					}
					if(!isPress){
						// Only open rows react. Credits are refreshed before being compared with
						// the row's field 9 cost. Enough credits opens a confirm box (mode 2) and
						// remembers the row for OnGUI; too few shows a single no-credit message
						// (mode 1).
						for(int lCounter=1; lCounter<lRaceNoList.Length; lCounter++){
							if(lRaceNoList[lCounter]!=0 && lRaceValid[lCounter]==0){
								if(lButtonUp==true && PubF.isButtonUp(ButRegister[lCounter],lPressPos.x,lPressPos.y,"ButRegister"+lCounter,RunV.gTimeElapsed)){
									HorseInfoF.getUserCredits ();
                                    if (HorseInfoF.gCredits >= PubF.Val(PubF.CStr(ComHorseF.getRaceListValue(lRaceNoList[lCounter], 9))))
                                    {
                                        MsgBoxF.gMessageMode = 2;// We need to confirm about registering
                                        MsgBoxF.gMessagePeople = 1;
                                        MsgBoxF.gMessage[1] = TxtF.MSG_ConfirmRegister;// Do you want to register?
                                        lRegisterListNo = lCounter;
                                    }
                                    else
                                    {
                                        MsgBoxF.gMessageMode = 1;
                                        MsgBoxF.gMessagePeople = 1;
                                        MsgBoxF.gMessage[1] = TxtF.MSG_NoCredit;// Sorry, there is no credits for you. You need more credits for racing.
                                    }
									//檢查d1點數
									SoundF.SoundPlay(0,SoundF.AudBETSelect,1,false);	//Sound_Type--5(iptSystem)
									isPress = true;
									break;
								}	
							}
						}
					}
				}
			}
		}
	}
		
	/// <summary>
	/// Only sets glow timers for buttons under a held pointer: 100 ms for most and 20 ms for jockey
	/// rows, with at most one register row lit. With nothing held, the position is parked at
	/// (-100,-100) and PubF's last-button state is cleared. It mirrors MouseUp's enable conditions,
	/// so disabled buttons never light.
	/// </summary>
	public virtual bool MouseDown (){
		int lCounter;
		Event lEvent = Event.current;
		lPressPos.x = -100;
		lPressPos.y = -100;
		if(Input.GetMouseButton(0)){
			lPressPos.x = lEvent.mousePosition.x;
			lPressPos.y = lEvent.mousePosition.y;
		}else {
			PubF.gButLastStr = String.Empty;
			PubF.gButInterval = 0;
		}
		
		isPress = false;
		if(lSelectJockeyAI==true){//選擇 AI 騎士
			if(PubF.isButtonDown(ButSelectJockey,lPressPos.x,lPressPos.y)) lSHKSelectJockey = 100;
			if(PubF.isButtonDown(ButSelectAI,lPressPos.x,lPressPos.y)) lSHKSelectAI = 100;
		}else if(gSelectChooseJockey==true){//選擇騎士
			for(lCounter=1; lCounter<lSHKSelectJockeyID.Length; lCounter++){
				if(PubF.isButtonDown(ButSelectJockeyID[lCounter],lPressPos.x,lPressPos.y)) lSHKSelectJockeyID[lCounter] = 20;
			}
		}else{	//正常
			if(PubF.isButtonDown(ButBack,lPressPos.x,lPressPos.y)) lSHKBack = 100;
			if(lSelectClass!=true){
				if(CheckCupWin()==true  && LangF.gOpenJockey == true){
					if(lSelectCupChampJockeyAI!=1 && PubF.isButtonDown(ButCCMJockey,lPressPos.x,lPressPos.y)) lSHKButton1 = 100;
					if(lSelectCupChampJockeyAI!=2 && PubF.isButtonDown(ButCCMAI,lPressPos.x,lPressPos.y)) lSHKButton2 = 100;
				}
				for(lCounter=1; lCounter<lRaceNoList.Length; lCounter++){
					if((lRaceNoList[lCounter]!=0 && lRaceValid[lCounter]==0) && PubF.isButtonDown(ButRegister[lCounter],lPressPos.x,lPressPos.y)){
						lSHKRegister[lCounter] = 100;
						break;
					}	
				}
			}
		}
		return isPress;
	}//MouseDown
	
	/// <summary>
	/// True only while event 8 is active, both cup dates are set, and the local time lies between
	/// them inclusive.
	/// </summary>
	public virtual bool CheckCupWin (){
		DateTime lTempDate = new DateTime();
		bool lGetData = false;
		
		lTempDate = DateTime.Now;
		if(HorseInfoF.CheckEvent(8)==true && HorseInfoF.gUserCupChampStartDate!=string.Empty && HorseInfoF.gUserCupChampEndDate!=string.Empty && lTempDate>=PubF.StrToDate(HorseInfoF.gUserCupChampStartDate) && lTempDate<=PubF.StrToDate(HorseInfoF.gUserCupChampEndDate)) lGetData=true;
		return lGetData;
	}

	/// <summary>
	/// International (8,1) needs a G1 win and 130 points; G1 (8,0) needs 3 firsts and 100 points;
	/// G2 (7) needs one first; any other class passes. For example, a horse with 3 firsts and 95
	/// points fails the G1 check.
	/// </summary>
	public virtual bool CheckRegisterClass (int lClass,int lINT){
		bool lGetData = true;
		
		if(lClass==8 && lINT==1){
			if(HorseInfoF.gHORG1[HorseInfoF.gCurHORNo]==0 || HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo]<130) lGetData = false;
		}else if(lClass==8){
			if(HorseInfoF.gHORFirst[HorseInfoF.gCurHORNo]<3 || HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo]<100) lGetData = false;
		}else if(lClass==7){
			if(HorseInfoF.gHORFirst[HorseInfoF.gCurHORNo]==0) lGetData = false;
		}
		return lGetData;
	}
	
	/// <summary>
	/// Fills slots 1 to 3 with element 0 of ComHorseF.RandomJockey, repeating each draw until it is
	/// nonzero. Slot 2 must also differ from slot 1, and slot 3 only from slot 2, so slot 3 may
	/// equal slot 1. Slot 3's arguments depend on the grade of RunV.gRacUserControlHorse: 6 and up
	/// uses (1,4,5); 5 uses (1,4,5) when PubF.Int(PubF.Rnd()*6) is 1, else (1,3,4); 4 uses (1,3,4);
	/// lower grades use (1,3,3).
	/// </summary>
	public virtual void RandomJockeyID (){
		int[] lJockeyID = new int[1];
		
		lSelectJockeyID[1] = 0;
		lSelectJockeyID[2] = 0;
		lSelectJockeyID[3] = 0;
		
		while(lSelectJockeyID[1]==0){
			lJockeyID = ComHorseF.RandomJockey(1,2,2);
			lSelectJockeyID[1] = lJockeyID[0];
		}
		while(lSelectJockeyID[2]==0 || lSelectJockeyID[2]==lSelectJockeyID[1]){
			lJockeyID = ComHorseF.RandomJockey(1,2,3);
			lSelectJockeyID[2] = lJockeyID[0];
		}
		if(RunV.gRacHORGrade[RunV.gRacUserControlHorse]>=6){
			while(lSelectJockeyID[3]==0 || lSelectJockeyID[3]==lSelectJockeyID[2]){
				lJockeyID = ComHorseF.RandomJockey(1,4,5);
				lSelectJockeyID[3] = lJockeyID[0];
			}
		}else if(RunV.gRacHORGrade[RunV.gRacUserControlHorse]>=5){
			if(PubF.Int(PubF.Rnd()*6)==1){
				while(lSelectJockeyID[3]==0 || lSelectJockeyID[3]==lSelectJockeyID[2]){
					lJockeyID = ComHorseF.RandomJockey(1,4,5);
					lSelectJockeyID[3] = lJockeyID[0];
				}
			}else 	while(lSelectJockeyID[3]==0 || lSelectJockeyID[3]==lSelectJockeyID[2]){
				lJockeyID = ComHorseF.RandomJockey(1,3,4);
				lSelectJockeyID[3] = lJockeyID[0];
			}
		}else if(RunV.gRacHORGrade[RunV.gRacUserControlHorse]==4){
			while(lSelectJockeyID[3]==0 || lSelectJockeyID[3]==lSelectJockeyID[2]){
				lJockeyID = ComHorseF.RandomJockey(1,3,4);
				lSelectJockeyID[3] = lJockeyID[0];
			}
		}else {
			while(lSelectJockeyID[3]==0 || lSelectJockeyID[3]==lSelectJockeyID[2]){
				lJockeyID = ComHorseF.RandomJockey(1,3,3);
				lSelectJockeyID[3] = lJockeyID[0];
			}
		}
	}
	
	/// <summary>
	/// Draws the search panel centred in an 860 by 640 design area, with the countdown in whole
	/// seconds (for example, 15400 ms shows 15). One arrow pair shows from 0 ms, two after 200 and
	/// three after 400, wrapping at 800. When gServerSec drops to 0 or below, connection "R12" is
	/// requested once; if it starts at 0, nothing is requested.
	/// </summary>
	public virtual void FindPlayerProcess (){
		GUI.color=Color.white;
		PubF.DrawSimpleTexture(TexRE_tag_search_competitor, (860-TexRE_tag_search_competitor.width)/2, (640-TexRE_tag_search_competitor.height)/2);
		PubF.DrawText(TxtF.TXT_FindPlayer,  273,  269, 316, 72, TxtF.gFont_14_14, Color.yellow, Color.white, 4);				
		if(gServerSec>0) PubF.DrawText(PubF.CStr(PubF.Int(gServerSec/1000)),  409,  328, 42, 56, TxtF.gFont_1_1_2, Color.yellow, Color.white, 4);					
		
		lFindPlayerArrow += RunV.gTimeElapsed;
		if(lFindPlayerArrow>=800) lFindPlayerArrow=0;
		PubF.DrawSimpleTexture(TexRE_tag_transfer_arrow,  336,  345);
		PubF.DrawSimpleTexture(TexRE_tag_transfer_arrow_R,  511,  345);
		if(lFindPlayerArrow>200){
			PubF.DrawSimpleTexture(TexRE_tag_transfer_arrow,  360,  345);
			PubF.DrawSimpleTexture(TexRE_tag_transfer_arrow_R,  487,  345);
		}
		if(lFindPlayerArrow>400){
			PubF.DrawSimpleTexture(TexRE_tag_transfer_arrow,  384,  345);
			PubF.DrawSimpleTexture(TexRE_tag_transfer_arrow_R,  463,  345);
		}
		
		
		GUI.color=PubF.gDefaultColor;
		if(gServerSec>0){
			gServerSec -= RunV.gTimeElapsed;
			if(gServerSec<=0){
				DataProcF.gShowConnectBar = true;
				DataProcF.gConnectBarInterval = 0;
				DataProcF.gConnectType = "R12";
			}
		}
	}
	
	/// <summary>
	/// Classes 6 and 7 start a single-player race and raise gStartRaceCard. Other classes start a
	/// player search with connection "R11" and set gFindPlayer, which OnGUI handles until the
	/// search ends.
	/// </summary>
	public virtual void ReadyRun (){
		if(RunV.gRacClass==6 || RunV.gRacClass==7)//gii goto--gIII play again
		{
			MainF.StartSinglePlayRun ();
			gStartRaceCard=true;
		}else{
			gFindPlayer=true;
			DataProcF.gShowConnectBar = true;
			DataProcF.gConnectBarInterval = 0;
			DataProcF.gConnectType = "R11";
		}
	}

}
