/*
 * Sets up and drives a horse-race scene. The constructor sizes per-horse arrays, and Start runs
 * the one-time setup in a fixed order. Start holds RunV.gRacStatus at 0, which keeps Update from
 * calling ShatinScr_RenderAll, and sets it to 6 only once setup is finished. Update converts each
 * frame's time to milliseconds in RunV.gTimeElapsed. OnGUI draws either the race HUD or the result
 * screen, queues the result upload through the DataProcF flags and allows up to five tries. OnGUI
 * also spends RunV.gTimeElapsed on the touch hold-off and then clears it, which ties its timing to
 * Update.
 */
using UnityEngine;

[System.Serializable]
public partial class MainF : MonoBehaviour {
	
	/// <summary>
	/// Static, so every MainF instance shares these values. gSendTry5Time counts result-upload
	/// attempts: OnGUI raises it on each send, and Init_Variable resets it to 0.
	/// </summary>
	[System.NonSerialized]
	static public int gHaveCreditsX2;
	[System.NonSerialized]
	static public int gSendTry5Time;
	[System.NonSerialized]
	static public int gWinActualCredits;
	[System.NonSerialized]
	static public string gWinHorseResultList = string.Empty;
	[System.NonSerialized]
	static public string gWinHorseResultTime = string.Empty;

	/// <summary>
	/// Fields that start with l are scene state reset or driven by the Init_ methods and the
	/// per-frame code. Fields that start with Tex, Aud and Obj hold assets.
	/// </summary>
	public Vector3 lGatePos;
	public bool lGateHide;
	/// <summary>
	/// Per-horse arrays are sized gNoofRacingHorse + 1 and indexed from 1 to gNoofRacingHorse, so
	/// slot 0 is never filled by the setup loops.
	/// </summary>
	public Vector3[] lHorsePos;
	public Vector3[] lHorseRot;
	public Vector3[] lHorseCamRot;
	public float[] lHorseLRRotY;
	public float[] lHorseLRRotZ;
	public float[] lHorseLRBoomMoveZ;
	public float[] lHorseLRBoomZ;
	public int lScreenUpDownMove;
	public float lScreenUpDown;
	public int lRunViewerFocusHorse;
	public int lRunCountDownFlag;
	public float lRunInterval;
	public float lRunReplyInterval;
	public float lGateDelateCount;
	public bool lGateDelateOK;
	public bool lGateOpen;
	public float lGateMovePosX;
	public float lGateHitPosX;
	public float lGateMoveInterval;
	public float lGateResultInterval;
	public float lGateStartLeftLight;
	public float lGateResultPer;
	public int lGateControlLeft;
	public int lGateControlTop;
	public int lGatePerfectMoveUpDown;
	public float lGatePerfectMoveTop;
	public float lRunCurCamMove;
	public float lRunCamMove;
	public float lRunCamRotY;
	public float lRunCamPosX;
	public bool lGetOnlineValue;
	public int[] lMinimapOnFireNo;
	public float[] lMinimapOnFireInterval;
	public Vector3 lOrigin1;
	public Vector3 lOrigin2;
	public Vector3 lOrigin3;
	public Vector3 lOrigin4;
	public int lLastPeopleSoundHorNo;
	public float lLastPeopleSoundVolume;
	public float lLastPeopleSoundVolume2;
	public float lLastPeopleSoundUpDown;
	public int lRunningSoundUpDown;
	public float lRunningSoundVolume;
	public float lRunningHorseRunUpDown;
	public float lRunningHorseRunVolume;
	public int lLastPeopleRandomSound;
	public float lLastPeopleRandomInterval;
	public float lCCTempHor;
	public float lCCTempVer;
	public bool lCCCamStop;
	public bool lCCSpecialCam;
	public int lCCHorSortNo;
	public Vector3 lCCCamPosVector;
	public Vector3 lCCOldPos;
	public Vector3 lCCOldLookAt;
	public Vector3 lCCNewPos;
	public Vector3 lCCNewLookAt;
	public float lCCHorVer;
	public int lCCOldStatus;
	public int lCCStatus;
	public float lCCSecond;
	public float lCCDistance;
	public float lCCCurDistance;
	public float lCCFlagDistance;
	public Vector3 lCCAdj;
	public Vector3 lCCCurAdj;
	public Vector3 lCCFlagAdj;
	public Vector3 lCCLookAtAdj;
	public Vector3 lCCLookAtCurAdj;
	public Vector3 lCCLookAtFlagAdj;
	public float lCCViewFrustum;
	public float lCCCurViewFrustum;
	public float lCCFlagViewFrustum;
	public float lLast400CamMove;
	public int lControlHorseCamNo;
	public string lTempAction;
	public float lSpAddSpeed;
	public bool lisRound;
	public bool lWinAction;
	public bool lResultScreen;
	public float liphone_iconAngle;
	public int liphone_iconLR;
	public float lPowerLevel;
	public float lAPLevel;
	public float lAPCurLevel;
	public float lSPLevel;
	public float lSPCurLevel;
	public Rect ButUp;
	public Rect ButDown;
	public Rect ButLeft;
	public Rect ButRight;
	public Rect ButGateControl;
	public Rect ButLast400;
	public Rect ButCloseResult;
	public Rect ButChange;
	public float lSHKLast400;
	public float lSHKCloseResult;
	public float lSHKChange;
	public Rect lButtonUpRect;
	public Rect lButtonDownRect;
	public Rect lButtonLeftRect;
	public Rect lButtonRightRect;
	public float lButtonUpInterval;
	public float lButtonDownInterval;
	public float lButtonLeftInterval;
	public float lButtonRightInterval;
	public float lHitTragetInterval;
	public float lLeftRightButtonShowInterval;
	public int lLeftRightButtonShow;
	public float lLRClickButtonChangeInterval;
	public int lLRClickButtonChange;
	/// <summary>
	/// Milliseconds left before touch input is read again. OnGUI lowers it by RunV.gTimeElapsed and
	/// skips MouseDown, MouseUp and DeviceGryo while it is above 0.
	/// </summary>
	public float lPressHold;
	public bool lButtonUp;
	public Vector2 lPressPos;
	public bool isPress;
	public float lPlayWhipInterval;
	public GameObject[] ObjHorseShadow;
	public Texture2D[] TexHorse;
	public Texture2D[] TexHorseHair;
	public Texture2D[] TexJockey;
	public Texture2D lTexShirtBG;
	public Texture2D lTexCap0;
	public Texture2D lTexBody0;
	public Texture2D lTexSleeve0;
	public Texture2D lTexTempCap;
	public Texture2D lTexTempBody;
	public Texture2D lTexTempSleeve;
	public Texture2D TexHorse_Shadow;
	public Texture2D lHorseBody;
	public Texture2D lHorseCloth;
	public Texture2D lHorseClothNo;
	public Texture2D lHorseObj;
	public Texture2D lHorseHair;
	public GameObject ObjLugger_W_Race1000;
	public GameObject ObjLugger_W_Race1800;
	public Texture TexRA_btn_fast;
	public Texture TexRA_btn_slow;
	public Texture TexRA_btn_left;
	public Texture TexRA_btn_right;
	public Texture TexRA_touch_ripple01_s;
	public Texture TexRA_touch_ripple02;
	public Texture TexRA_btn_whip_L;
	public Texture TexRA_btn_whip_R;
	public Texture TexRA_iphone_icon;
	public Texture TexRD_icon;
	public Texture TexMM_BG;
	public Texture TexMM_CPU;
	public Texture[] TexMM_Distance;
	public Texture TexMM_Line;
	public Texture TexMM_Mine;
	public Texture[] TexMM_No;
	public Texture[] TexMM_OnFireA;
	public Texture[] TexMM_OnFireB;
	public Texture[] TexMM_OnFireC;
	public Texture TexMM_OtherP;
	public Texture TexSP_good;
	public Texture TexSP_good_light;
	public Texture TexSP_MAX;
	public Texture TexSP_SP_bar;
	public Texture TexSP_SP_bg;
	public Texture TexSP_ST_bar;
	public Texture TexSP_ST_bg;
	public Texture[] TexSP_TooFast_Animat;
	public Texture[] TexSP_TooSlow_Animat;
	public Texture TexGO_ReadyStartBG;
	public Texture TexGO_ReadyStartBG2;
	public Texture TexGO_LogoBar_Light;
	public Texture TexGO_TragetHit_Bad;
	public Texture TexGO_TragetHit_Good;
	public Texture TexGO_TragetHit_Great;
	public Texture TexGO_TragetHit_Perfect;
	public Texture[] TexGO_TragetLine_Light;
	public Texture TexGO_btn_stop;
	public Texture TexGO_btn_Stopword;
	public Texture TexGO_last_m_box;
	public Texture TexGO_last_m_box_light;
	public Texture TexGO_Perfect;
	public Texture TexGO_ReadyStart_up;
	public Texture TexGO_ReadyStart_down;
	public Texture TexCD_2;
	public Texture TexCD_3;
	public Texture TexCD_4;
	public Texture TexCD_5;
	public Texture TexCD_go;
	public Texture TexRB_CPU;
	public Texture TexRB_Me;
	public Texture TexRB_Other;
	public Texture[] TexRB_no;
	public Texture TexRS_back_light;
	public Texture TexRS_bar1;
	public Texture TexRS_photo_cover;
	public Texture TexRS_result_bg1;
	public Texture TexRS_result_bg2;
	public Texture TexRS_result_bg3;
	public Texture TexRS_result_bar;
	public Texture TexRS_result_bar_red;
	public Texture TexRS_WIN_sign;
	public Texture TexRS_new_record;
	public Texture TexRS_new_record_light;
	public Texture TexTR_arrow_down;
	public Texture TexTR_arrow_up;
	public Texture TexSH_x2;
	public Texture TexRD_change_btn;
	public Texture TexRD_change_btn_light;
	public GameObject[] gRunHorse;
	public GameObject[] gRunJockey;
	public GameObject[] gRunHorseRenderer;
	public GameObject[] gRunJockeyRenderer;
	public GameObject gGateObject;
	public bool lLast400;
	public float lGryoCenter;
	public float lSpeedShrink;
	public bool lTakePhoto;
	public RenderTexture TexPhoto;
	public AudioClip AudHorseRun;
	public AudioClip AudRacingStart;
	public AudioClip AudStandOpen;
	public AudioClip AudRunningBG;
	public AudioClip AudPeopleBG;
	public AudioClip AudDing;
	public AudioClip Audwhip1;
	public string lHorseChange;
	public int lOldHORPoint;
	public int lWinCredits;
	public int lSaveRecordTime;
	public bool lSendResultToServer;
	public bool lDisplayJockey;
	public string lTotalTimeStr;

	/// <summary>
	/// Only allocates arrays and sets a few defaults. Nothing here touches the scene; that is left
	/// to Start. Because the per-horse sizes are read from RunV.gNoofRacingHorse at construction
	/// time, that value must already be final when the component is created.
	/// </summary>
	public MainF () {
		lHorsePos = new Vector3[RunV.gNoofRacingHorse + 1];
		lHorseRot = new Vector3[RunV.gNoofRacingHorse + 1];
		lHorseCamRot = new Vector3[RunV.gNoofRacingHorse + 1];
		lHorseLRRotY = new float[RunV.gNoofRacingHorse + 1];
		lHorseLRRotZ = new float[RunV.gNoofRacingHorse + 1];
		lHorseLRBoomMoveZ = new float[RunV.gNoofRacingHorse + 1];
		lHorseLRBoomZ = new float[RunV.gNoofRacingHorse + 1];
		lGateMovePosX = 312;
		lGateMoveInterval = 0.3f;
		// lGateControlTop is given 100 here, but Init_Variable later sets it to 200, so during a
		// race the 100 is never seen.
		lGateControlLeft = 264;
		lGateControlTop = 100;
		// The minimap and result-number arrays have a fixed 9 entries (indices 0 to 8),
		// independent of gNoofRacingHorse.
		lMinimapOnFireNo = new int[9];
		lMinimapOnFireInterval = new float[9];
		lTempAction = string.Empty;
		ObjHorseShadow = new GameObject[RunV.gNoofRacingHorse + 1];

		TexHorse = new Texture2D[RunV.gNoofRacingHorse + 1];
		TexHorseHair = new Texture2D[RunV.gNoofRacingHorse + 1];
		TexJockey = new Texture2D[RunV.gNoofRacingHorse + 1];

		// Fourteen distance textures for the minimap, indexed 0 to 13.
		TexMM_Distance = new Texture[14];
		TexMM_No = new Texture[9];
		TexMM_OnFireA = new Texture[9];
		TexMM_OnFireB = new Texture[9];
		TexMM_OnFireC = new Texture[9];
		TexSP_TooFast_Animat = new Texture[5];
		TexSP_TooSlow_Animat = new Texture[5];
		TexGO_TragetLine_Light = new Texture[5];
		TexRB_no = new Texture[9];
		gRunHorse =new GameObject[RunV.gNoofRacingHorse + 1];
		gRunJockey =new GameObject[RunV.gNoofRacingHorse + 1];
		gRunHorseRenderer =new GameObject[RunV.gNoofRacingHorse + 1];
		gRunJockeyRenderer =new GameObject[RunV.gNoofRacingHorse + 1];
		lHorseChange = string.Empty;
		lTotalTimeStr = string.Empty;
	}

	/// <summary>
	/// At display level 0, removes a few scene objects and switches listed materials to Unlit
	/// shaders. GameObject.Find returns null for a missing path, so a renamed object makes the
	/// following .renderer access throw. The win-post objects are always switched to
	/// Unlit/Transparent, whatever the display level.
	/// </summary>
	public virtual void SetDisplayLevel () {
		if (PubF.gDisplayLevel == 0) {
			Destroy (GameObject.Find("FootHole"));
			Destroy (GameObject.Find("PlayGround_HK_SaiTin_Building/Box3583"));
			Destroy (GameObject.Find("PlayGround_HK_SaiTin_Building/WindowsHouse01"));
			Destroy (GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBdg_whiteplant1"));
			Destroy (GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBdg_whiteplant2"));
			// Materials are addressed by slot, so each listed object must have at least as many
			// materials as the highest index used (five on BleachersStartPoint01).
			GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").renderer.materials[0].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").renderer.materials[1].shader=Shader.Find("Unlit/Transparent");
			GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").renderer.materials[2].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").renderer.materials[3].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").renderer.materials[4].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box09").renderer.material.shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box10").renderer.materials[0].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box10").renderer.materials[1].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box13").renderer.materials[0].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box13").renderer.materials[1].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box3583").renderer.materials[0].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box3583").renderer.materials[1].shader=Shader.Find("Unlit/Transparent");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box3585").renderer.materials[0].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box3585").renderer.materials[1].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Object05").renderer.materials[0].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Object05").renderer.materials[1].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Object06").renderer.material.shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/TV07").renderer.material.shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/WindowsHouse01").renderer.material.shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_OutsideGround/OutSideGround02").renderer.materials[0].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_OutsideGround/OutSideGround02").renderer.materials[1].shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_Race1000").renderer.material.shader=Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_Race1800").renderer.material.shader=Shader.Find("Unlit/Texture");
		}
		// A gRacLand of 1 uses the win-post objects under the track hierarchy. Any other value
		// uses the separate WinPointOBJ_share_Dirt root.
		if (RunV.gRacLand == 1) {
			GameObject.Find("PlayGround_HK_SaiTin_Track/WinPointOBJ_share/WinPointObj_A").renderer.materials[0].shader=Shader.Find("Unlit/Transparent");
			GameObject.Find("PlayGround_HK_SaiTin_Track/WinPointOBJ_share/WinPointOBJ_BFlower").renderer.material.shader=Shader.Find("Unlit/Transparent");
		}else{
			GameObject.Find("WinPointOBJ_share_Dirt/WinPointObj_A").renderer.materials[0].shader=Shader.Find("Unlit/Transparent");
			GameObject.Find("WinPointOBJ_share_Dirt/WinPointOBJ_BFlower").renderer.material.shader=Shader.Find("Unlit/Transparent");
		}
	}

	/// <summary>
	/// The order matters. The horses must be loaded and their running values computed before the
	/// scene and horse/jockey preparation, and gRacStatus moves from 0 to 6 only at the end.
	/// </summary>
	public virtual void Start () {
		bool b = true;

		ShatinScr_Start();
		// While gRacStatus is 0, Update skips ShatinScr_RenderAll, so no frame is rendered from
		// half-built state.
		RunV.gRacStatus = 0;
		AdmobF.Admob_destroyBanner();
		// The gyroscope is enabled only on devices that report one. DeviceGryo in OnGUI reads it
		// later.
		if (SystemInfo.supportsGyroscope == b) Input.gyro.enabled = b;
		getRacingHorseFromCheckStr();
		// Horse numbers run from 1 to gNoofRacingHorse, which matches the +1-sized arrays.
		for(int i=1;i<=RunV.gNoofRacingHorse;i++)
			RunF.CalHorseRunningValue(i);
		SetDisplayLevel ();
		LoadPrivateTexture();
		Init_Variable();
		Init_Sound();
		Init_Button();
		Prepare_HorseJockey();
		// Display level 0 prepares 2 audio channels; every other level prepares 4.
		if (PubF.gDisplayLevel == 0)
			SoundF.Prepare_AudioChannel(2);
		else
			SoundF.Prepare_AudioChannel(4);
		Prepare_BlackBoard();
		Prepare_Tree();
		Prepare_Building();
		Prepare_OutsideGround();
		Prepare_Lugger();
		// Setup is done: the loading bar is hidden, which also stops OnGUI from dimming the GUI
		// and blocking touch. The race then enters mode 1 and status 6.
		MsgBoxF.gShowLoadingBar = false;
		RunV.gRacMode = 1;
		RunV.gRacStatus = 6;
	} // Start

	/// <summary>
	/// Puts the race state back to its starting values. Start calls it after the textures are
	/// loaded and before the sound and buttons are set up.
	/// </summary>
	public virtual void Init_Variable () {
		lOrigin1 = new Vector3(17381.2f, 32, 55000);
		lOrigin2 = new Vector3(17381.2f, 32, 105000);
		lOrigin3 = new Vector3(17381.2f, 32, 55500);
		lOrigin4 = new Vector3(17381.2f, 32, 104500);
		RunV.gFirstLoad = true;
		RunV.gTimeElapsed = 0;
		RunV.gRacStartTime = string.Empty;
		RunV.gRacCountDown = 0;
		lGateControlTop = 200;
		for (int a = 1; a <= RunV.gNoofRacingHorse; a++) {
			// The horses line up along x, 150 units apart, starting at 350. For example, horse 1
			// is at x 350 and horse 3 at x 200 + 3 * 150 = 650. All sit at y 32 and face 180
			// degrees around y.
			lHorsePos[a] = new Vector3((200 + a * 150), 32, 0);
			lHorseRot[a] = new Vector3(0, 180, 0);
			lHorseCamRot[a] = new Vector3(0, 180, 0);
			lHorseLRRotY[a] = 0;
			lHorseLRRotZ[a] = 0;
			lHorseLRBoomMoveZ[a] = 0;
			lHorseLRBoomZ[a] = 0;
			RunV.gRacRunSortHor[a] = 0;
			RunV.gRacRunSortVer[a] = 0;
		}

		lGateDelateOK = false;
		RunV.gGateOpen = false;
		lGateDelateCount = 0;
		lGateHide = false;
		lResultScreen = false;
		SoundF.gGateOpenSound = false;
		lRunCountDownFlag = 0;
		lRunCurCamMove = 0;
		lRunCamMove = 0;
		lRunCamRotY = 0;
		lScreenUpDownMove = 1;
		lScreenUpDown = 0;
		lLast400CamMove = 0;
		lCCOldStatus = 0;
		lCCStatus = 0;
		lRunViewerFocusHorse = 0;
		lControlHorseCamNo = 1;
		lTempAction = string.Empty;
		RunV.gRunTempInterval = 45;
		lRunningHorseRunVolume = 0.2f;
		lRunningHorseRunUpDown = 1;
		lLastPeopleSoundVolume = 0;
		lLastPeopleSoundVolume2 = 0;
		lLastPeopleSoundUpDown = 0;
		lLastPeopleRandomSound = 0;
		lLastPeopleRandomInterval = 0;
		// Clearing both the send flag and the attempt counter lets the result screen upload once
		// more, with the full five tries.
		lSendResultToServer = false;
		gSendTry5Time = 0;
	} // Init_Variable

	/// <summary>
	/// Loads the sound clips by name from Resources. Resources.Load returns null for a name it
	/// cannot find, and the cast keeps that null.
	/// </summary>
	public virtual void Init_Sound () {
		AudHorseRun = (AudioClip)Resources.Load("Horse1", typeof(AudioClip));
		AudRacingStart = (AudioClip)Resources.Load("RacingStart", typeof(AudioClip));
		AudStandOpen = (AudioClip)Resources.Load("StandOpen", typeof(AudioClip));
		// The crowd clip is loaded only at display level 1. At any other level this method leaves
		// AudPeopleBG unassigned.
		if (PubF.gDisplayLevel == 1)
			AudPeopleBG = (AudioClip)Resources.Load("PeopleBG", typeof(AudioClip));
		AudDing = (AudioClip)Resources.Load("Ding", typeof(AudioClip));
		Audwhip1 = (AudioClip)Resources.Load("whip1", typeof(AudioClip));
		PrepareReplayMusic();
	} // Init_Sound

	/// <summary>
	/// Sets the screen rectangles for the gate, last-400, close-result and change buttons.
	/// ButChange is built from the separate PubF.ALeft, ATop, AWidth and AHeight calls instead of
	/// PubF.ARect.
	/// </summary>
	public virtual void Init_Button () {
		Init_ControlButton();
		ButGateControl = PubF.ARect(705, 357, 188, 188);
		ButLast400 = PubF.ARect(800, 15, 150, 53);
		ButCloseResult = PubF.ARect(823, 6, 128, 90);
		ButChange = new Rect(PubF.ALeft(421), PubF.ATop(103), PubF.AWidth(40), PubF.AHeight(42));
	} // Init_Button

	/// <summary>
	/// The up and down buttons depend on PubF.gControlMode. Mode 0 places up on the right and down
	/// on the left, with wide hit areas. Mode 1 stacks both in the right column, with down 202
	/// units below up. Any other mode leaves ButUp, ButDown and their rects unchanged. The left and
	/// right buttons are set the same way in every mode.
	/// </summary>
	public virtual void Init_ControlButton () {
		if (PubF.gControlMode == 0) {
			// ButUp and ButDown are the drawn buttons, while lButtonUpRect and lButtonDownRect are
			// a second, slightly shifted set of rectangles kept beside them.
			ButUp = PubF.ARect(695, 300, 265, 300);
			ButDown = PubF.ARect(0, 300, 265, 300);
			lButtonUpRect = PubF.ARect(700, 350, 195, 195);
			lButtonDownRect = PubF.ARect(70, 350, 195, 195);
		}else if (PubF.gControlMode == 1) {
			ButUp = PubF.ARect(705, 205, 188, 188);
			ButDown = PubF.ARect(705, 407, 188, 188);
			lButtonUpRect = PubF.ARect(700, 200, 195, 195);
			lButtonDownRect = PubF.ARect(700, 400, 195, 195);
		}
		ButLeft = PubF.ARect(291, 323, 105, 105);
		ButRight = PubF.ARect(569, 323, 105, 105);
		lButtonLeftRect = PubF.ARect(290, 320, 105, 105);
		lButtonRightRect = PubF.ARect(568, 320, 105, 105);
	} // Init_ControlButton

	/// <summary>
	/// Stores the frame time in milliseconds; for example, a 0.02 s frame gives 20. Rendering waits
	/// until Start has set a nonzero race status.
	/// </summary>
	public virtual void Update () {
		RunV.gTimeElapsed = Time.deltaTime * 1000;
		if (RunV.gRacStatus != 0) ShatinScr_RenderAll();
	} // Update

	/// <summary>
	/// Runs once for each GUI event, so it can run several times a frame. That is why the frame
	/// time is spent once and then zeroed at the end.
	/// </summary>
	public virtual void OnGUI () {
		bool b = true;
		// The GUI is drawn darker (0.3 grey) while a connect bar or loading bar is up, and white
		// otherwise.
		if (DataProcF.gShowConnectBar == b || MsgBoxF.gShowLoadingBar == b) PubF.gDefaultColor = new Color (0.3f, 0.3f, 0.3f, 1);
		else PubF.gDefaultColor = Color.white;
		GUI.color = PubF.gDefaultColor;

		// The result screen replaces the race HUD. On the first GUI pass after it opens, one
		// upload is queued: W04 when WinHorseF.gWinHorseRun is set, D02 otherwise. The
		// lSendResultToServer flag stops the upload from being queued again on later passes.
		if (lResultScreen == b) {
			Draw_RacingResult ();

			if (WinHorseF.gWinHorseRun == b) {
				if (lSendResultToServer == false) {
					gSendTry5Time++;
					lSendResultToServer = b;
					DataProcF.gShowConnectBar = b;
					DataProcF.gConnectBarInterval = 0;
					DataProcF.gConnectType = "W04";
				}
			}else {
				if (lSendResultToServer == false) {
					gSendTry5Time++;
					lSendResultToServer = b;
					DataProcF.gShowConnectBar = b;
					DataProcF.gConnectBarInterval = 0;
					DataProcF.gConnectType = "D02";
				}
			}
		}else {
			Draw_GateControl ();
			Draw_MiniMap ();
			Draw_BottomNo ();
			Draw_SpeedPowerBar (RunV.gRacUserControlHorse);
			Draw_Button ();
			Display_RacTime ();
		}

		// Drawn on both the race HUD and the result screen. Then at most one overlay is shown, in
		// priority order: the connect bar, then the loading bar, then a message box.
		Draw_ButtonShrink ();
		if (DataProcF.gShowConnectBar == b) DataProcF.Draw_ConnectBar();
		else if (MsgBoxF.gShowLoadingBar == b) MsgBoxF.Draw_LoadingBar();
		else if (MsgBoxF.gMessageMode > 0) {
			MsgBoxF.Draw_MsgBox (new Vector2(0, 460));
			// Draw_MsgBox must have closed the box (mode back to 0) with result 1 during this same
			// call. If fewer than 5 attempts have been made, clearing the send flag lets the
			// result-screen branch queue the upload again on the next pass. After the fifth
			// attempt it stays set.
			if (MsgBoxF.gMessageMode == 0 && MsgBoxF.gMessageResult == 1) {
				if (gSendTry5Time < 5) {
					lSendResultToServer = false;
				}
			}
		}
		GUI.color = PubF.gDefaultColor;
		HorseInfoF.DisplaySystemInfo ();

		// if no message box and connect bar, allow touch
		if (DataProcF.gShowConnectBar == false && MsgBoxF.gShowLoadingBar == false && MsgBoxF.gMessageMode == 0) {
			// Touch stays locked until the hold-off runs out. For example, a 300 ms hold at 20 ms
			// frames takes 15 frames to reach 0 or below.
			if (lPressHold > 0) lPressHold = lPressHold - RunV.gTimeElapsed;
			else {
				GUI.color = Color.white;
				// MouseUp is called only when MouseDown reports no press in this pass.
				if (MouseDown() == false) MouseUp();
				DeviceGryo ();
				GUI.color = Color.white;
			}

			// Zeroing the frame time after it has been used once stops the other GUI passes in the
			// same frame from taking the time off lPressHold again. It is cleared only when no
			// overlay is up.
			if (RunV.gTimeElapsed > 0) RunV.gTimeElapsed = 0;
		}
	} // OnGUI
} // MainF
