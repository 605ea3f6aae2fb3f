/*
 * Declares the fields of the HorseInfoF component and no methods. They are GUI hit rectangles,
 * float timers per button, textures, 3D object references, animation name tables, and many static
 * values such as coins, credits, user record counts, shirt styles and screen selections. Static
 * members are shared by every HorseInfoF and by any class in the program, and they keep their
 * values when a component is destroyed or a scene changes. Public instance fields belong to one
 * component and can be set from the Unity Inspector.
 */
using System;
using UnityEngine;

[System.Serializable]
public partial class HorseInfoF : MonoBehaviour
{

    /// <summary>
    /// Unity does not serialize static fields, so these references stay null until code assigns
    /// them. They cannot be set in the Inspector.
    /// </summary>
    static public EtceteraAndroid EtceteraAccess;
    static public PreviewLabs.NewPlayerPrefs PPfAccess;
    static public bool gDrawAdv = false;
    /// <summary>
    /// Both name strings start empty rather than null, so string methods and comparisons on them
    /// work before any input arrives.
    /// </summary>
    public string InputHorseName = string.Empty;
    public string InputOldName = string.Empty;
    public bool lShowKeyboard = false;
    public TouchScreenKeyboard lKeyboard;
    public bool lInputHorseNameProcess = false;
    
    /// <summary>
    /// Static ints and bools start at their defaults unless shown otherwise. Because they are
    /// static, an assignment is seen at once by every instance and by other classes.
    /// </summary>
    static public int gPostStatus = 0;
    static public bool gPostFacebook = false;
    
    public bool lButtonUp;
    public Vector2 lPressPos = Vector2.zero;
    public bool isPress = false;
    /// <summary>
    /// Starts at 500, not 0. The field is public and serialized, so a value saved in the scene or
    /// prefab replaces this initializer when the component loads. The same holds for every
    /// initialized public instance field below.
    /// </summary>
    public float lPressHold = 500;
    public bool lFirstLoadingFinish = false;
    static public int gPaidTrainButton = 0;
    
    static public bool gLoginIDError = false;
    static public bool gPWDError = false;
    
    static public int gCurHORNo = 0;
    
    /// <summary>
    /// The screen selectors start at different values. gHorseInfoSubScreen, gHorseDetailChamp and
    /// gPaidTrainScreen start at 0. gHorseListScreen, gHorseTrainScreen and gHorseEquipScreen start
    /// at 1.
    /// </summary>
    static public int gHorseInfoSubScreen = 0;
    static public int gHorseListScreen = 1;
    static public int gHorseDetailChamp = 0;
    /// <summary>
    /// new Vector2(0, 0) equals Vector2.zero. Each screen value and its Vector2 are stored
    /// separately, so changing one does not reset the other.
    /// </summary>
    static public Vector2 gHorseDetailVec = new Vector2(0, 0);
    static public int gHorseTrainScreen = 1;
    static public Vector2 gHorseTrainVec = new Vector2(0, 0);
    static public int gHorseEquipScreen = 1;
    static public Vector2 gHorseEquipVec = new Vector2(0, 0);
    static public int gPaidTrainScreen = 0;
    
    /// <summary>
    /// These start at 120 and 10. They are static and not read-only, so any code can change them at
    /// run time, and the new values apply to every instance.
    /// </summary>
    static public int gHorseListTop = 120;
    static public int gHorseListLeft = 10;

    //Pop Menu Button
    public Rect ButUserRecord;
    public Rect ButShop;
    public Rect ButSetup;
    public Rect ButInfo;
    public Rect ButQuestion;
    public Rect ButRefresh;
    public Rect ButPurchase;
    
    //Horse Info Button
    public Rect ButHorseDetail;
    /// <summary>
    /// Rect is a struct, so each field holds its own x, y, width and height. An unset Rect is all
    /// zeros, which gives a zero-size area.
    /// </summary>
    public Rect ButHorseDetailPage1;
    public Rect ButHorseDetailPage2;
    public Rect ButHorseClassInt;
    public Rect ButHorseClassG1;
    public Rect ButHorseClassG2;
    public Rect ButHorseClassG3;
    public Rect ButHorseCupWinLeft;
    public Rect ButHorseCupWinRight;
    public Rect ButTrain;
    public Rect ButEquip;
    public Rect ButRace;
    public Rect ButRetire;
    public Rect ButHorseList;
    public Rect ButHorsePrev;
    public Rect ButHorseNext;
    public Rect ButHorsePageUp;
    public Rect ButHorsePageDown;
    public Rect ButHorseMoveUp;
    public Rect ButHorseMoveDown;
    public Rect ButPayment;
    /// <summary>
    /// Holds 11 rectangles with valid indexes 0 to 10. Index 11 throws IndexOutOfRangeException. A
    /// serialized array from the scene can replace this length.
    /// </summary>
    public Rect[] ButHorseListNo = new Rect[11];
    public Rect ButChangeHorseName;
    //Train Button
    public Rect ButTrainFood;
    public Rect ButTrainTrain;
    /// <summary>
    /// Seven rectangles, with indexes 0 to 6.
    /// </summary>
    public Rect[] ButTrainItem = new Rect[7];
    //Item Button
    public Rect[] ButEquipItem = new Rect[5];
    //Change Name Button
    public Rect ButChangeName;
    public Rect ButTouchArea;
    public Rect ButTouchRLeg;
    public Rect ButTouchLLeg;
    public Rect ButTouchRBody;
    public Rect ButTouchLBody;
    public Rect ButTouchHead;
    public Rect ButFlagLeft;
    public Rect ButFlagRight;
    public Rect ButFlagConfirm;
    
    public Rect ButInfo3AI;
    public Rect ButInfo3Jockey;
    public Rect ButInfo3toInfo2;
    public Rect ButInfo2toInfo3;
    
    public Rect ButPaidSpec;
    public Rect ButPaidTranYes;
    public Rect ButPaidTranNo;
    public Rect ButPaidExtendYes;
    public Rect ButPaidExtendNo;
    public Rect ButPaidFireYes;
    public Rect ButPaidFireNo;
    
    public Rect ButAdvClose;
    public Rect ButAdvDownload;
    
    //Pop Menu Go to Sound Home and Touch Timer;
    public float lSHKUserRecord = 0;
    /// <summary>
    /// Each float starts at 0 and belongs to one component, so two HorseInfoF instances keep
    /// separate values.
    /// </summary>
    public float lSHKShop = 0;
    public float lSHKSetup = 0;
    public float lSHKInfo = 0;
    public float lSHKButton4 = 0;
    public float lSHKRefresh = 0;
    public float lSHKPurchase = 0;
    //Horse Info Button Go to Sound Home and Touch Timer;
    public float lSHKHorseDetail = 0;
    public float lSHKTrain = 0;
    public float lSHKItem = 0;
    public float lSHKRace = 0;
    public float lSHKRetire = 0;
    public float lSHKHorseList = 0;
    public float lSHKHorsePrev = 0;
    public float lSHKHorseNext = 0;
    public float lSHKHorsePageUp = 0;
    public float lSHKHorsePageDown = 0;
    public float lSHKHorseMoveUp = 0;
    public float lSHKHorseMoveDown = 0;
    //Train Button Go to Sound Home and Touch Timer;
    public float[] lSHKTrainItem = new float[8];
    public float[] lSHKEquipItem = new float[5];
    public float lSHKChangeName = 0;
    public float lSHKFacebook = 0;
    public float lSHKFlagLeft = 0;
    public float lSHKFlagRight = 0;
    public float lSHKFlagConfirm = 0;
    public float lSHKPaidSpec = 0;
    public float lSHKPaidYes = 0;
    public float lSHKPaidNo = 0;
    
    //Atlas
    static public Texture TexPU_list_bar;
    /// <summary>
    /// These static textures are shared across instances and, like the references above, must be
    /// assigned from code.
    /// </summary>
    static public Texture TexPU_list_bar2;
    static public Texture TexPU_logo_bar;
    /// <summary>
    /// Instance texture references start null unless they are assigned in the Inspector or by code.
    /// </summary>
    public Texture TexHI_bg02;
    public Texture TexSI_btn_QUESTION;
    public Texture TexHI_btn_msg;
    public Texture TexHI_bottom_button_light;
    public Texture TexHI_button_light;
    public Texture TexHI_btn_dark01;
    public Texture TexHI_btn_dark02;
    public Texture TexHI_btn_dark03;
    public Texture TexHI_btn_dark04;
    public Texture TexHI_btn_dark05;
    public Texture TexHI_btn_dark06;
    public Texture TexHI_info1_bar1;
    public Texture TexHI_info1_bar2;
    public Texture TexHI_info1_bar3_5;
    public Texture TexHI_info1_bar4;
    public Texture TexHI_info1_bg;
    public Texture TexHI_info1_style_sign;
    public Texture TexHI_info1_style_sign_half;
    public Texture TexHI_info2_bg;
    public Texture TexHI_info2_grass01;
    public Texture TexHI_info2_grass02;
    public Texture TexHI_info2_left_btn;
    public Texture TexHI_info2_NOT_GI;
    public Texture TexHI_info2_NOT_GII;
    public Texture TexHI_info2_NOT_GIII;
    public Texture TexHI_info2_NOT_INT;
    public Texture TexHI_info2_page_icon;
    public Texture TexHI_info2_page_icon_light;
    public Texture TexHI_info2_right_btn;
    public Texture TexHI_info3_bg;
    public Texture TexHI_info3_btn;
    public Texture TexHI_info3_NOT_AI;
    public Texture TexHI_info3_NOT_self;
    public Texture TexHI_page1_btn_light;
    public Texture TexHI_page2_btn_light;
    public Texture TexHI_info_star;
    public Texture TexHI_button_name;
    public Texture TexHI_button_name_light;
    public Texture TexHI_btn_selecting_light;
    public Texture TexHI_tag_arrow;
    public Texture TexHI_tag;
    public Texture TexHI_diamond_refresh_bth;
    public Texture TexHI_diamond_refresh_bth_light;
    public Texture TexHI_diamond_refresh_frame;
    public Texture TexHL_board;
    public Texture TexHL_board_light;
    public Texture TexHL_horse_box;
    public Texture TexHL_horse_box_arrow;
    public Texture TexHL_horse_box_arrow2;
    public Texture TexHL_L_btn;
    public Texture TexHL_L_btn_light;
    public Texture TexHL_left_btn;
    public Texture TexHL_left_btn_light;
    public Texture TexHL_open_board_light;
    public Texture TexHL_page;
    public Texture TexHL_page_light;
    public Texture TexHL_R_btn;
    public Texture TexHL_R_btn_light;
    public Texture TexHL_right_btn;
    public Texture TexHL_right_btn_light;
    public Texture TexHL_select_DOWN_btn;
    public Texture TexHL_select_DOWN_btn_light;
    public Texture TexHL_select_UP_btn;
    public Texture TexHL_select_UP_btn_light;
    public Texture TexTR_train_bg_P1;
    public Texture TexTR_train_bg_P2;
    public Texture TexTR_train_button_light;
    public Texture TexTR_icon_food1;
    public Texture TexTR_icon_food2;
    public Texture TexTR_icon_food3;
    public Texture TexTR_icon_food4;
    public Texture TexTR_icon_food5;
    public Texture TexTR_icon_food6;
    public Texture TexTR_icon_food7;
    public Texture TexTR_icon_food8;
    public Texture TexTR_icon_train1;
    public Texture TexTR_icon_train2;
    public Texture TexTR_icon_train3;
    public Texture TexTR_icon_train4;
    public Texture TexTR_icon_train5;
    public Texture TexTR_icon_train6;
    public Texture TexTR_icon_food1_dark;
    public Texture TexTR_icon_food2_dark;
    public Texture TexTR_icon_food3_dark;
    public Texture TexTR_icon_food4_dark;
    public Texture TexTR_icon_food5_dark;
    public Texture TexTR_icon_food6_dark;
    public Texture TexTR_icon_food7_dark;
    public Texture TexTR_icon_food8_dark;
    public Texture TexTR_icon_train1_dark;
    public Texture TexTR_icon_train2_dark;
    public Texture TexTR_icon_train3_dark;
    public Texture TexTR_icon_train4_dark;
    public Texture TexTR_icon_train5_dark;
    public Texture TexTR_icon_train6_dark;
    public Texture TexTR_arrow_down;
    public Texture TexTR_arrow_up;
    public Texture TexTR_train_bar;
    public Texture TexTR_train_bar2;
    public Texture TexTR_train_bar3;
    public Texture TexTR_train_food3;
    public Texture TexTR_train_food4;
    public Texture TexTR_train_food5;
    public Texture TexTR_train_food6;
    public Texture TexTR_train_food7;
    public Texture TexTR_train_food8;
    public Texture TexTR_eating_bar;
    public Texture TexTR_eating_bar_bg;
    public Texture TexHI_icon_angry;
    public Texture TexHI_icon_hand;
    public Texture TexHI_icon_love;
    public Texture TexHI_icon_scared;
    public Texture TexHI_btn_NOTICE_frame_light;
    public Texture TexEQ_item_bg;
    public Texture TexEQ_train_button_light;
    /// <summary>
    /// An array created with a length starts with that many null slots. Each slot still needs a
    /// texture before it is drawn.
    /// </summary>
    public Texture[] TexHI_number_tag = new Texture[5];
    public Texture TexHorse_Shadow;
    public Texture Textrainer;
    public Texture[] TexIR_HorseHair = new Texture[7];
    public Texture[] TexIR_HPHorseBody = new Texture[13];
    /// <summary>
    /// TexHorse, TexJockey and TexHorseClothNo start as empty arrays, not null. Their Length is 0,
    /// so loops over them do nothing and any index throws until a longer array is assigned.
    /// </summary>
    public Texture2D[] TexHorse = new Texture2D[0];
    public Texture2D[] TexJockey = new Texture2D[0];
    public Texture2D[] TexHorseClothNo = new Texture2D[0];
    /// <summary>
    /// TexHorseBody has 13 slots, the same as TexIR_HPHorseBody. TexHorseHair has 7, the same as
    /// TexIR_HorseHair. So one index can address both arrays in each pair.
    /// </summary>
    public Texture2D[] TexHorseBody = new Texture2D[13];
    public Texture2D TexHorseCloth;
    public Texture2D[] TexHorseObj = new Texture2D[10];
    public Texture2D[] TexHorseHair = new Texture2D[7];

    //Atlas Texture for jockey and Horse
    public Texture2D TexShirtBG;
    public Texture2D TexCap0;
    public Texture2D TexBody0;
    public Texture2D TexSleeve0;
    public Texture2D TexTempCap;
    public Texture2D TexTempBody;
    public Texture2D TexTempSleeve;

    //Atlas Texture for flag
    public Texture[] Texflag = new Texture[25];
    /// <summary>
    /// lFlagName has 25 slots, the same as Texflag, so an index from 0 to 24 can address both. The
    /// strings start null, not empty.
    /// </summary>
    public string[] lFlagName = new string[25];
    public Texture TexLO_flag_arrow_L;
    public Texture TexLO_flag_arrow_L_light;
    public Texture TexLO_flag_arrow_R;
    public Texture TexLO_flag_arrow_R_light;
    public Texture TexLO_flag_box;
    public Texture TexLO_flag_confirm_btn;
    public Texture TexLO_flag_confirm_btn_light;
    public Texture TexLO_flag_frame;
    public Texture TexLO_flag_selected_light;

    // Atlas Texture for PaidPurchase
    public Texture TexHI_info2_btn_info3;
    public Texture TexHI_info3_btn_info2;
    public Texture TexHI_btn_SpecTrain;
    public Texture TexHI_btn_SpecTrain_selecting;
    public Texture TexHI_btn_SpecTrain_shine;
    public Texture TexHI_SpecTrain_table;
    public Texture TexHI_SpecTrain_table_2;
    public Texture TexHI_SpecTrain_table_No_light;
    public Texture TexHI_SpecTrain_table_Yes_light;
    public Texture TexHI_buy_fire_table;
    /// <summary>
    /// Nine slots, with indexes 0 to 8.
    /// </summary>
    public Texture[] TexMM_OnFireC = new Texture[9];


    //Atlast Texture for speed bar shinning
    public Texture TexHI_power_bar_blue_shine;
    public Texture TexHI_power_bar_red_shine;
    /// <summary>
    /// These start at 0 and are kept per component.
    /// </summary>
    public float lBarRatio = 0;
    public float lShrinkInterval = 0;
    public int lShrinkOn = 0;

    //Atlast Texture for minimap horse on-fire notification
    public int lMinimapOnFireNo = 0;
    /// <summary>
    /// This float starts at 0 alongside the int lMinimapOnFireNo.
    /// </summary>
    public float lMinimapOnFireInterval = 0;

    //Ingame AD
    public Texture Texingame_ad;
    public Texture Texingame_ad_eng;

    //Static Number for the info page
    static public long gCoin = 0;
    /// <summary>
    /// Coin and credit values are 64-bit longs, so they can hold values above int.MaxValue
    /// (2,147,483,647) without wrapping.
    /// </summary>
    static public long gCredits = 0;
    static public long gTempCredits = 0;
    
    static public int gRetireHorse = 0;
    
    //UserData
    static public long gUserID;
    /// <summary>
    /// These start at 0 because they have no initializer.
    /// </summary>
    static public int gUserLOCID;
    static public int gUserNoofHorse;
    
    /// <summary>
    /// These record counts are long, while the gUserChamp counts below are int. Assigning a long to
    /// one of those int fields needs an explicit cast, and a value above int.MaxValue would not
    /// fit.
    /// </summary>
    static public long gUserINT;
    static public long gUserG1;
    static public long gUserG2;
    static public long gUserG3;
    static public long gUserFirst;
    static public long gUserSecond;
    static public long gUserThird;
    static public long gUserLost;
    
    static public long gUserJINT;
    static public long gUserJG1;
    static public long gUserJG2;
    static public long gUserJG3;
    static public long gUserJFirst;
    static public long gUserJSecond;
    static public long gUserJThird;
    static public long gUserJLost;
    
    static public long gUserNoofFullWin;
    static public long gUserRank;
    static public long gUserJRank;
    
    /// <summary>
    /// The cap, body and sleeve values are each one style int plus three colour ints. All start at
    /// 0 and are shared statically.
    /// </summary>
    static public int gUserCapStyle;
    static public int gUserCapColour0;
    static public int gUserCapColour1;
    static public int gUserCapColour2;
    static public int gUserBodyStyle;
    static public int gUserBodyColour0;
    static public int gUserBodyColour1;
    static public int gUserBodyColour2;
    static public int gUserSleeveStyle;
    static public int gUserSleeveColour0;
    static public int gUserSleeveColour1;
    static public int gUserSleeveColour2;
    static public bool gUserPrepareShirt;
    
    //First reg
    static public int gUserRegInfoCoin;
    static public int gUserRegFBCoin;
    /// <summary>
    /// Starts at -1 rather than the default 0, so a stored 0 can be told apart from the starting
    /// value.
    /// </summary>
    static public int gUserFirstReg = -1;
    /// <summary>
    /// A double, unlike the integer counters around it, so it can hold fractional amounts.
    /// </summary>
    static public double gUserPayAmount;
    
    static public int gUserChampINT;
    static public int gUserChampG1;
    static public int gUserChampG2;
    static public int gUserChampG3;
    static public int gUserChampFirst;
    static public int gUserChampSecond;
    static public int gUserChampThird;
    static public int gUserChampLost;
    
    static public int gUserChampJINT;
    static public int gUserChampJG1;
    static public int gUserChampJG2;
    static public int gUserChampJG3;
    static public int gUserChampJFirst;
    static public int gUserChampJSecond;
    static public int gUserChampJThird;
    static public int gUserChampJLost;
    
    static public int gUserCupChampINT;
    static public int gUserCupChampG1;
    static public int gUserCupChampG2;
    static public int gUserCupChampG3;
    /// <summary>
    /// The cup totals sit beside the G1 to G3 and INT counters, but each is a separate field.
    /// Updating one does not update a total.
    /// </summary>
    static public int gUserCupChampCurTotal;
    
    static public int gUserCupChampJINT;
    static public int gUserCupChampJG1;
    static public int gUserCupChampJG2;
    static public int gUserCupChampJG3;
    static public int gUserCupChampCurJTotal;

    static public int gBlueFireNoofHorse = 0;
    /// <summary>
    /// A static bool, so a value set here applies to every instance at once.
    /// </summary>
    static public bool gHorseAnimationStop = false;

    static public int gTrainerStatus = 0;
    
    static public int gHorseCupWinCount = 0;

    //FB Post Credits
    static public bool gPostFBGetCredits = false;
    /// <summary>
    /// Starts at 2, while the field after it starts at 0.
    /// </summary>
    static public int gPostFBGetCreditsTime = 2;
    static public int gPostFBGetCreditsTimeBK = 0;
    
    //FB Register Updated
    static public int gHorseGiftNo = 0;
    
    /// <summary>
    /// A per-instance float with no initializer, so it starts at 0.
    /// </summary>
    public float lPopMenuMouseOverInterval;

    //Stable
    public GameObject lStable;
    public GameObject lStableRenderer1;
    public GameObject lStableRenderer2;

    //Run Horse
    public GameObject[] lRunHorse = new GameObject[0];
    /// <summary>
    /// The run-object arrays start empty, like TexHorse. Nothing here ties their lengths together,
    /// so each must be filled to the length that is indexed.
    /// </summary>
    public GameObject[] lRunHorseRenderer = new GameObject[0];
    public GameObject[] lRunJockey = new GameObject[0];
    public GameObject[] lRunJockeyRenderer1 = new GameObject[0];
    public GameObject[] lRunShadow = new GameObject[0];

    /// <summary>
    /// lRunHorseAction has 12 slots and lRunJockeyAction has 18, so only indexes 0 to 11 exist in
    /// both. The strings start null.
    /// </summary>
    public string[] lRunHorseAction = new string[12];
    public string[] lRunJockeyAction = new string[18];

    //CameraPosition
    public Vector3 lRunHorseCamPos;
    public Vector3 lRunHorseCamRot;

    
    /// <summary>
    /// lHorseAnimation has 41 slots (0 to 40) and lHorseAction has 21 (0 to 20). All entries start
    /// null until they are filled.
    /// </summary>
    public string[] lHorseAnimation = new string[41];
    public string[] lHorseAction = new string[21];
    public bool lSelectRetire;
    public bool lConfirmRace;
    public int lLastActionNo;
    public float lIdleInterval;
    public int lLastActionNo2;
    /// <summary>
    /// lTouchInterval starts at 1000, and lTrainMode and lCurCam start at 1. The other ints, floats
    /// and bools here start at their defaults of 0 or false.
    /// </summary>
    public float lTouchInterval = 1000;
    public int lTrainMode = 1;
    public float lTrainMsgInterval;
    public int lCurCam = 1;
    public int lTouchAction;
    public int lTouchHORNo;
    public float lTouchActionInterval;
    
    static public bool gPostFBProcessGet20Credits = false;
    /// <summary>
    /// lPostFBMsg is per instance, while the bool before it is static and shared.
    /// </summary>
    public bool lPostFBMsg = false;

    static public bool gGetVersion = false;
    
    /// <summary>
    /// gSelectFlagNo is static and shared across instances. lStartFlagNo is kept per component, so
    /// the two can differ.
    /// </summary>
    static public int gSelectFlagNo = 0;
    public int lStartFlagNo = 0;
    public bool lSelectConfirmFlag = false;
    public bool lInitFlag = false;
    
    static public int gHorseChamp = 0;
    public bool lHorseChampAI = false;
    
    /// <summary>
    /// Defaults to false because it has no initializer.
    /// </summary>
    public bool lConfirmQuit;
}
