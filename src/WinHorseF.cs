/*
 * Drives a four-page Unity IMGUI screen for a scheduled horse competition. Page 1 lists the
 * schedules, page 2 shows the stages of one chosen schedule, page 3 is a 64-cell group grid and
 * page 4 is an 8-cell group grid, with the current page held in the static gWinHorseScreen.
 * Schedule data lives in parallel static arrays indexed from 1, and getWinHorseStatus turns one
 * schedule's date strings into a stage number from 0 to 5, which both drawing and input use to
 * lock or unlock rows. Each OnGUI pass draws the page and then one overlay chosen by priority, and
 * it runs MouseDown and MouseUp only when no overlay is up and a 500 ms hold-off has run out.
 * Handlers start requests by setting DataProcF.gShowConnectBar with a code in gConnectType, and
 * they change scenes through MsgBoxF.gShowLoadingBar and gLoadingScene; Update accumulates frame
 * time in RunV.gTimeElapsed, which OnGUI spends on timers and then resets.
 */
using UnityEngine;
using System;

[System.Serializable]
public class WinHorseF : MonoBehaviour
{
    /// <summary>
    /// Current page: 1 is the schedule list, 2 the stages of gSelectWinHorse, 3 the first semi grid
    /// and 4 the second semi grid. Being static, it keeps its value when this component is created
    /// again, so Start asks for the schedule list only while it is still 1.
    /// </summary>
    [NonSerialized]
    public static int gWinHorseScreen = 1;
    [NonSerialized]
    public static EtceteraAndroid EtceteraAccess;
    /// <summary>
    /// MouseUp sets this only in a pass where Input.GetMouseButtonUp(0) reports a release, and
    /// every action handler requires it, so buttons act on release and not while held.
    /// </summary>
    public bool lButtonUp = false;
    /// <summary>
    /// Pointer position in GUI coordinates for the current pass; (-100,-100) parks it off screen so
    /// that no hit rectangle can contain it.
    /// </summary>
    public Vector2 lPressPos;
    /// <summary>
    /// Cleared at the start of MouseDown and MouseUp; a handler that fires in MouseUp sets it, and
    /// later handlers guarded by it in the same call are then skipped, so a Back release does not
    /// also reach the page handlers.
    /// </summary>
    public bool isPress = false;
    /// <summary>
    /// Milliseconds during which input is ignored. OnGUI counts it down by RunV.gTimeElapsed, and
    /// most handlers reset it to 500 after they act. Its start value of 500 also ignores input for
    /// the first half second after this component is created.
    /// </summary>
    public float lPressHold = 500;
    [NonSerialized]
    public static bool gWinHorseRun;
    [NonSerialized]
    public static int gSelectWinHorse;
    [NonSerialized]
    public static int gSelectRaceType;
    [NonSerialized]
    public static long gSelectRaceGroup;
    [NonSerialized]
    public static int gSemi1Group;
    [NonSerialized]
    public static int gSemi2Group;
    [NonSerialized]
    public static int[] gWHSNo = new int[]{};
    [NonSerialized]
    public static string[] gWHSDesc = new string[]{};
    [NonSerialized]
    public static int[] gWHSDistance = new int[]{};
    /// <summary>
    /// A value of 1 puts TXT_GLand after the page 1 distance, and any other value puts TXT_DLand
    /// there.
    /// </summary>
    [NonSerialized]
    public static int[] gWHSLand = new int[]{};
    [NonSerialized]
    public static int[] gWHSClass = new int[]{};
    [NonSerialized]
    public static int[] gWHSINT = new int[]{};
    /// <summary>
    /// This and the other stage date strings below are compared as text against PubF.DateToStr(now)
    /// in getWinHorseStatus and shown on page 2 cut by PubF.Left to 16 characters. An empty string
    /// leaves that stage out of the status check.
    /// </summary>
    [NonSerialized]
    public static string[] gWHSRegisterDate = new string[]{};
    [NonSerialized]
    public static string[] gWHSBeginRaceCard = new string[]{};
    [NonSerialized]
    public static string[] gWHSBeginRaceDate = new string[]{};
    [NonSerialized]
    public static string[] gWHSSemiRaceCard1 = new string[]{};
    [NonSerialized]
    public static string[] gWHSSemiRaceDate1 = new string[]{};
    [NonSerialized]
    public static string[] gWHSSemiRaceCard2 = new string[]{};
    [NonSerialized]
    public static string[] gWHSSemiRaceDate2 = new string[]{};
    [NonSerialized]
    public static string[] gWHSFinalRaceCard = new string[]{};
    [NonSerialized]
    public static string[] gWHSFinalDate = new string[]{};
    /// <summary>
    /// Per-schedule registered horse name, where an empty string means none. When it is set, it is
    /// shown after PubF.Right is given one less than its length, and it locks page 2's register
    /// stage.
    /// </summary>
    [NonSerialized]
    public static string[] gWHRegisterName = new string[]{};
    /// <summary>
    /// Credits needed to register, shown in page 2's box. WinHorseRegister refuses when
    /// HorseInfoF.gCredits is below it, so with 200 a balance of 199 fails and a balance of 200
    /// passes.
    /// </summary>
    [NonSerialized]
    public static int gRegisterCredits = 200;
    [NonSerialized]
    public static string[] gWHSPayGiftDate = new string[]{};
    [NonSerialized]
    public static long[] gWHSGiftSemi1CreditsNo1 = new long[]{};
    [NonSerialized]
    public static long[] gWHSGiftSemi2CreditsNo1 = new long[]{};
    [NonSerialized]
    public static long[] gWHSGiftFinalCreditsNo1 = new long[]{};
    [NonSerialized]
    public static long[] gWHSGiftFinalCreditsNo2 = new long[]{};
    [NonSerialized]
    public static long[] gWHSGiftFinalCreditsNo3 = new long[]{};
    [NonSerialized]
    public static long[] gWHSGiftFinalCreditsNo4 = new long[]{};
    [NonSerialized]
    public static long[] gWHSGiftFinalCreditsNo5 = new long[]{};
    [NonSerialized]
    public static long[] gWHSGiftFinalCreditsNo6 = new long[]{};
    [NonSerialized]
    public static long[] gWHSGiftFinalCreditsNo7 = new long[]{};
    [NonSerialized]
    public static long[] gWHSGiftFinalCreditsNo8 = new long[]{};
    [NonSerialized]
    public static int[] gWHSGiftFinalCoinNo1 = new int[]{};
    [NonSerialized]
    public static int[] gWHSGiftFinalCoinNo2 = new int[]{};
    [NonSerialized]
    public static int[] gWHSGiftFinalCoinNo3 = new int[]{};
    [NonSerialized]
    public static int[] gWHSGiftFinalCoinNo4 = new int[]{};
    [NonSerialized]
    public static int[] gWHSGiftFinalCoinNo5 = new int[]{};
    [NonSerialized]
    public static int[] gWHSGiftFinalCoinNo6 = new int[]{};
    [NonSerialized]
    public static int[] gWHSGiftFinalCoinNo7 = new int[]{};
    [NonSerialized]
    public static int[] gWHSGiftFinalCoinNo8 = new int[]{};
    [NonSerialized]
    public static string[] gWHSGiftFinalHorseNo1 = new string[]{};
    [NonSerialized]
    public static string[] gWHSGiftFinalHorseNo2 = new string[]{};
    [NonSerialized]
    public static string[] gWHSGiftFinalHorseNo3 = new string[]{};
    [NonSerialized]
    public static string[] gWHSGiftFinalHorseNo4 = new string[]{};
    [NonSerialized]
    public static string[] gWHSGiftFinalHorseNo5 = new string[]{};
    [NonSerialized]
    public static string[] gWHSGiftFinalHorseNo6 = new string[]{};
    [NonSerialized]
    public static string[] gWHSGiftFinalHorseNo7 = new string[]{};
    [NonSerialized]
    public static string[] gWHSGiftFinalHorseNo8 = new string[]{};
    /// <summary>
    /// One-shot flag read in each OnGUI pass: when it is true it is cleared at once and the
    /// RaceCard scene is started through the loading bar.
    /// </summary>
    [NonSerialized]
    public static bool gWinHorseRaceCard;
    /// <summary>
    /// True while an error box opened by WinHorseRegister is showing. It keeps OnGUI from treating
    /// the close of that box as a registration answer, and it is cleared once MsgBoxF.gMessageMode
    /// returns to 0.
    /// </summary>
    [NonSerialized]
    public static bool gRegisterError;
    /// <summary>
    /// Page 3 cell tapped last, framed with TexWH_page3_btn_frame. A value of 0 draws no frame;
    /// choosing page 2's first semi stage sets it to 0.
    /// </summary>
    [NonSerialized]
    public static int gSemi1LastSelect;
    [NonSerialized]
    public static int gSemi2LastSelect;
    /// <summary>
    /// Screen-scaled hit rectangles built in Init_Button. The arrays are used from index 1, so each
    /// holds one fewer button than its length: 10 list rows, 5 stages, 64 cells and 8 cells.
    /// </summary>
    public Rect ButBack;
    public Rect[] ButWinHorseGo = new Rect[11];
    public Rect[] ButWinHorseStatus = new Rect[6];
    public Rect[] ButWinHorseSemi1 = new Rect[65];
    public Rect[] ButWinHorseSemi2 = new Rect[9];
    public Rect ButQuestion;
    public Rect ButGift;
    /// <summary>
    /// Unscaled design coordinates of the same grid cells, used for drawing. The drawing calls here
    /// take unscaled numbers, for example 735 for the list buttons, while the matching hit
    /// rectangle uses PubF.ALeft(735).
    /// </summary>
    public Rect[] lPosSemi1 = new Rect[65];
    public Rect[] lPosSemi2 = new Rect[9];
    /// <summary>
    /// Highlight timers in milliseconds. MouseDown sets a timer to 100 while its button is held,
    /// and Draw_ButtonShrink draws the light texture and subtracts elapsed time until the timer is
    /// no longer above 0.
    /// </summary>
    public float lSHKBack;
    public float lSHKQuestion;
    public float[] lSHKWinHorseGo = new float[11];
    public float[] lSHKWinHorseStatus = new float[6];
    public float[] lSHKWinHorseSemi1 = new float[65];
    public float[] lSHKWinHorseSemi2 = new float[9];
    /// <summary>
    /// Filled by LoadPrivateTexture from Resources assets with matching names.
    /// </summary>
    public Texture TexHI_bottom_button_light;
    public Texture TexWH_page1_bg_cut_1;
    public Texture TexWH_page1_bg_cut_2;
    public Texture TexWH_page1_bg_cut_3;
    public Texture TexWH_page1_btn;
    public Texture TexWH_page1_btn_light;
    public Texture TexWH_page2_btn_dark;
    public Texture TexWH_page2_btn_light;
    public Texture TexWH_page2_bg_cut_1;
    public Texture TexWH_page2_bg_cut_2;
    public Texture TexWH_page2_bg_cut_3;
    public Texture TexWH_page2_box;
    public Texture TexWH_page3_bg_cut_1;
    public Texture TexWH_page3_bg_cut_2;
    public Texture TexWH_page3_bg_cut_3;
    public Texture TexWH_page3_btn_frame;
    public Texture TexWH_page3_btn_light;
    public Texture TexWH_page4_bg_cut_1;
    public Texture TexWH_page4_bg_cut_2;
    public Texture TexWH_page4_bg_cut_3;
    public Texture TexWH_page4_btn_frame;
    public Texture TexWH_page4_btn_light;
    public Texture TexSI_btn_QUESTION;
    public Texture TexWH_btn_gift;
    /// <summary>
    /// Set when WinHorseRegister opens its mode 2 confirmation box. OnGUI waits for the box to
    /// close, starts request W02 if MsgBoxF.gMessageResult is 1, and then clears this flag.
    /// </summary>
    public bool lConfirmRegister = false;
    /// <summary>
    /// Runs Init first so that the rectangles and textures exist, then getWinHorseSch, which starts
    /// the schedule request only on page 1.
    /// </summary>
    public new virtual void Start()
    {
        Init();
        this.getWinHorseSch();
    }
    /// <summary>
    /// Prepares audio channel 1, builds the hit rectangles and loads the textures. It then clears
    /// MsgBoxF.gShowLoadingBar, so OnGUI starts on its normal drawing and input path and not on the
    /// loading bar branch.
    /// </summary>
    public new virtual void Init()
    {
        SoundF.Prepare_AudioChannel(1);
        this.Init_Button();
        this.LoadPrivateTexture();
        MsgBoxF.gShowLoadingBar = false;
    }
    /// <summary>
    /// Builds every hit rectangle in design coordinates converted by PubF.ALeft, ATop, AWidth and
    /// AHeight. Input axes, multi-touch and PubF's remembered button name and interval are reset
    /// first, so button tracking starts from a clean state on this screen.
    /// </summary>
    public new virtual void Init_Button()
    {
        int i = default(int);
        int k = default(int);
        Input.ResetInputAxes();
        Input.multiTouchEnabled = false;
        PubF.gButLastStr = string.Empty;
        PubF.gButInterval = 0;
        this.ButBack = new Rect(PubF.ALeft(866), PubF.ATop(13), PubF.AWidth(90), PubF.AHeight(54));
        // Slots 1 to 10, each 46 units below the previous one. Row 3, for example, starts at y
        // 95+2*46=187, one unit above the y at which Draw_Main draws its button texture for that
        // row.
        for (i = 1; i < ((Array) this.ButWinHorseGo).Length; i++)
        {
            this.ButWinHorseGo[i] = new Rect(PubF.ALeft(735), PubF.ATop((95 + ((i - 1) * 46))), PubF.AWidth(100), PubF.AHeight(40));
        }
        // Five stage rows 87 units apart starting at y 70; row i is page 2's stage i.
        for (i = 1; i < ((Array) this.ButWinHorseStatus).Length; i++)
        {
            this.ButWinHorseStatus[i] = new Rect(PubF.ALeft(75), PubF.ATop((70 + ((i - 1) * 87))), PubF.AWidth(712), PubF.AHeight(73));
        }
        // k keeps counting across the eight row loops, so row r and column c become cell
        // (r-1)*8+c, with rows 61 units apart. Row 2, column 2, for example, is k 10 at x
        // 22+102=124 and y 126.
        k = 0;
        for (i = 1; i <= 8; i++)
        {
            k++;
            this.ButWinHorseSemi1[k] = new Rect(PubF.ALeft((22 + ((i - 1) * 102))), PubF.ATop(65), PubF.AWidth(100), PubF.AHeight(55));
            this.lPosSemi1[k] = new Rect((22 + ((i - 1) * 102)), 65, 100, 55);
        }
        for (i = 1; i <= 8; i++)
        {
            k++;
            this.ButWinHorseSemi1[k] = new Rect(PubF.ALeft((22 + ((i - 1) * 102))), PubF.ATop(126), PubF.AWidth(100), PubF.AHeight(55));
            this.lPosSemi1[k] = new Rect((22 + ((i - 1) * 102)), 126, 100, 55);
        }
        for (i = 1; i <= 8; i++)
        {
            k++;
            this.ButWinHorseSemi1[k] = new Rect(PubF.ALeft((22 + ((i - 1) * 102))), PubF.ATop(187), PubF.AWidth(100), PubF.AHeight(55));
            this.lPosSemi1[k] = new Rect((22 + ((i - 1) * 102)), 187, 100, 55);
        }
        for (i = 1; i <= 8; i++)
        {
            k++;
            this.ButWinHorseSemi1[k] = new Rect(PubF.ALeft((22 + ((i - 1) * 102))), PubF.ATop(248), PubF.AWidth(100), PubF.AHeight(55));
            this.lPosSemi1[k] = new Rect((22 + ((i - 1) * 102)), 248, 100, 55);
        }
        for (i = 1; i <= 8; i++)
        {
            k++;
            this.ButWinHorseSemi1[k] = new Rect(PubF.ALeft((22 + ((i - 1) * 102))), PubF.ATop(309), PubF.AWidth(100), PubF.AHeight(55));
            this.lPosSemi1[k] = new Rect((22 + ((i - 1) * 102)), 309, 100, 55);
        }
        for (i = 1; i <= 8; i++)
        {
            k++;
            this.ButWinHorseSemi1[k] = new Rect(PubF.ALeft((22 + ((i - 1) * 102))), PubF.ATop(370), PubF.AWidth(100), PubF.AHeight(55));
            this.lPosSemi1[k] = new Rect((22 + ((i - 1) * 102)), 370, 100, 55);
        }
        for (i = 1; i <= 8; i++)
        {
            k++;
            this.ButWinHorseSemi1[k] = new Rect(PubF.ALeft((22 + ((i - 1) * 102))), PubF.ATop(431), PubF.AWidth(100), PubF.AHeight(55));
            this.lPosSemi1[k] = new Rect((22 + ((i - 1) * 102)), 431, 100, 55);
        }
        for (i = 1; i <= 8; i++)
        {
            k++;
            this.ButWinHorseSemi1[k] = new Rect(PubF.ALeft((22 + ((i - 1) * 102))), PubF.ATop(492), PubF.AWidth(100), PubF.AHeight(55));
            this.lPosSemi1[k] = new Rect((22 + ((i - 1) * 102)), 492, 100, 55);
        }
        // k restarts for the second grid: two rows of four cells 203 units apart, so cell 6 is row
        // 2, column 2 at x 225 and y 312.
        k = 0;
        for (i = 1; i <= 4; i++)
        {
            k++;
            this.ButWinHorseSemi2[k] = new Rect(PubF.ALeft((22 + ((i - 1) * 203))), PubF.ATop(228), PubF.AWidth(200), PubF.AHeight(74));
            this.lPosSemi2[k] = new Rect((22 + ((i - 1) * 203)), 228, 200, 74);
        }
        for (i = 1; i <= 4; i++)
        {
            k++;
            this.ButWinHorseSemi2[k] = new Rect(PubF.ALeft((22 + ((i - 1) * 203))), PubF.ATop(312), PubF.AWidth(200), PubF.AHeight(74));
            this.lPosSemi2[k] = new Rect((22 + ((i - 1) * 203)), 312, 200, 74);
        }
        // ButQuestion and ButGift share one rectangle; page 1 tests it as the question button and
        // page 2 tests it as the gift button.
        this.ButQuestion = new Rect(PubF.ALeft(866), PubF.ATop(79), PubF.AWidth(90), PubF.AHeight(54));
        this.ButGift = new Rect(PubF.ALeft(866), PubF.ATop(79), PubF.AWidth(90), PubF.AHeight(54));
    }
    /// <summary>
    /// Loads each texture by name from a Resources folder. Resources.Load returns null for a name
    /// it cannot find, which would leave that field null.
    /// </summary>
    public new virtual void LoadPrivateTexture()
    {
        this.TexHI_bottom_button_light = ((Texture) Resources.Load("HI_bottom_button_light"));
        this.TexWH_page1_bg_cut_1 = ((Texture) Resources.Load("WH_page1_bg_cut_1"));
        this.TexWH_page1_bg_cut_2 = ((Texture) Resources.Load("WH_page1_bg_cut_2"));
        this.TexWH_page1_bg_cut_3 = ((Texture) Resources.Load("WH_page1_bg_cut_3"));
        this.TexWH_page1_btn = ((Texture) Resources.Load("WH_page1_btn"));
        this.TexWH_page1_btn_light = ((Texture) Resources.Load("WH_page1_btn_light"));
        this.TexWH_page2_btn_dark = ((Texture) Resources.Load("WH_page2_btn_dark"));
        this.TexWH_page2_btn_light = ((Texture) Resources.Load("WH_page2_btn_light"));
        this.TexWH_page2_bg_cut_1 = ((Texture) Resources.Load("WH_page2_bg_cut_1"));
        this.TexWH_page2_bg_cut_2 = ((Texture) Resources.Load("WH_page2_bg_cut_2"));
        this.TexWH_page2_bg_cut_3 = ((Texture) Resources.Load("WH_page2_bg_cut_3"));
        this.TexWH_page2_box = ((Texture) Resources.Load("WH_page2_box"));
        this.TexWH_page3_bg_cut_1 = ((Texture) Resources.Load("WH_page3_bg_cut_1"));
        this.TexWH_page3_bg_cut_2 = ((Texture) Resources.Load("WH_page3_bg_cut_2"));
        this.TexWH_page3_bg_cut_3 = ((Texture) Resources.Load("WH_page3_bg_cut_3"));
        this.TexWH_page3_btn_frame = ((Texture) Resources.Load("WH_page3_btn_frame"));
        this.TexWH_page3_btn_light = ((Texture) Resources.Load("WH_page3_btn_light"));
        this.TexWH_page4_bg_cut_1 = ((Texture) Resources.Load("WH_page4_bg_cut_1"));
        this.TexWH_page4_bg_cut_2 = ((Texture) Resources.Load("WH_page4_bg_cut_2"));
        this.TexWH_page4_bg_cut_3 = ((Texture) Resources.Load("WH_page4_bg_cut_3"));
        this.TexWH_page4_btn_frame = ((Texture) Resources.Load("WH_page4_btn_frame"));
        this.TexWH_page4_btn_light = ((Texture) Resources.Load("WH_page4_btn_light"));
        this.TexSI_btn_QUESTION = ((Texture) Resources.Load("SI_btn_QUESTION"));
        this.TexWH_btn_gift = ((Texture) Resources.Load("WH_btn_gift"));
    }
    /// <summary>
    /// Adds this frame's time in milliseconds, for example about 16.7 at 60 fps. OnGUI spends the
    /// total and resets it, so the value covers the time since the last OnGUI pass that reset it.
    /// </summary>
    public new virtual void Update()
    {
        RunV.gTimeElapsed += (Time.deltaTime * 1000);
    }
    /// <summary>
    /// Draws the page, credits and button highlights; then draws one overlay; then handles the
    /// results of a closed box and the race card flag; and last runs input when nothing covers the
    /// page. The order matters because the box handling reads MsgBoxF state right after Draw_MsgBox
    /// may have changed it.
    /// </summary>
    public new virtual void OnGUI()
    {
        bool isTrue = true;
        // While either bar is shown, the page is drawn in 0.3 grey. PubF.gDefaultColor is also
        // passed to every DrawText call, so the text dims along with the textures.
        if (DataProcF.gShowConnectBar == isTrue || MsgBoxF.gShowLoadingBar == isTrue)
        {
            PubF.gDefaultColor = new Color((float) 0.3f, (float) 0.3f, (float) 0.3f, (float) 1);
        }
        else
        {
            PubF.gDefaultColor = Color.white;
        }
        GUI.color = PubF.gDefaultColor;
        this.Draw_Main();
        HorseInfoF.Draw_Credits();
        this.Draw_ButtonShrink();
        // Only one overlay is drawn in a pass, in this priority: connect bar, then loading bar,
        // then message box.
        if (DataProcF.gShowConnectBar == isTrue)
        {
            DataProcF.Draw_ConnectBar();
        }
        else
        {
            if (MsgBoxF.gShowLoadingBar == isTrue)
            {
                MsgBoxF.Draw_LoadingBar();
            }
            else
            {
                if (MsgBoxF.gMessageMode > 0)
                {
                    MsgBoxF.Draw_MsgBox();
                    // An error box only clears gRegisterError when it closes, so closing it never
                    // reaches the confirmation branch below.
                    if (gRegisterError == isTrue)
                    {
                        if (MsgBoxF.gMessageMode == 0)
                        {
                            gRegisterError = false;
                        }
                    }
                    else
                    {
                        if (lConfirmRegister == isTrue)
                        {
                            if (MsgBoxF.gMessageMode == 0)
                            {
                                // A result of 1 from the confirmation box starts request W02. Any
                                // other result just drops the pending confirmation.
                                if (MsgBoxF.gMessageResult == 1)
                                {
                                    DataProcF.gShowConnectBar = true;
                                    DataProcF.gConnectBarInterval = 0;
                                    DataProcF.gConnectType = "W02";
                                }
                                lConfirmRegister = false;
                            }
                        }
                    }
                }
            }
        }
        // Consumed in the pass that sees it: the flag is cleared before the RaceCard scene is
        // requested, so the scene change is asked for only once.
        if (gWinHorseRaceCard == isTrue)
        {
            gWinHorseRaceCard = false;
            MsgBoxF.gShowLoadingBar = true;
            MsgBoxF.gLoadingScene = "RaceCard";
        }
        GUI.color = PubF.gDefaultColor;
        HorseInfoF.DisplaySystemInfo();
        // Input runs only with no bar and no message box. After a press, the hold-off absorbs
        // elapsed time first: starting from 500 ms with passes of 16.7 ms, input resumes after
        // about 30 passes.
        if (!DataProcF.gShowConnectBar && !MsgBoxF.gShowLoadingBar && MsgBoxF.gMessageMode == 0)
        {
            if (lPressHold > 0)
            {
                lPressHold -= RunV.gTimeElapsed;
            }
            else
            {
                GUI.color = Color.white;
                // MouseDown clears isPress and does not set it again, so it returns false, and
                // MouseUp runs in every pass that reaches this point.
                if (!MouseDown())
                {
                    MouseUp();
                }
                GUI.color = PubF.gDefaultColor;
            }
        }
        // Reset after use, so any further OnGUI pass in the same frame subtracts nothing more.
        // Unity calls OnGUI more than once per frame, for layout and for repaint events.
        if (RunV.gTimeElapsed > 0)
        {
            RunV.gTimeElapsed = 0;
        }
    }
    /// <summary>
    /// Draws whichever page gWinHorseScreen selects, using the static schedule arrays and
    /// getWinHorseStatus to decide which rows are shown as active. Any value outside 1 to 4 draws
    /// nothing.
    /// </summary>
    public new virtual void Draw_Main()
    {
        int i = default(int);
        string landText = null;
        int k = default(int);
        string registerName = null;
        if (gWinHorseScreen == 1)
        {
            PubF.DrawSimpleTexture(this.TexWH_page1_bg_cut_1, 0, 0);
            // Twelve background strips 46 units apart from y 92 fill the area between the top
            // piece at 0 and the bottom piece at 558.
            for (i = 1; i <= 12; i++)
            {
                PubF.DrawSimpleTexture(this.TexWH_page1_bg_cut_2, 0, (92 + ((i - 1) * 46)));
            }
            PubF.DrawSimpleTexture(this.TexWH_page1_bg_cut_3, 0, 558);
            HorseInfoF.DrawLogoBar();
            HorseInfoF.DrawButtonBar();
            // A PubF.gStopIOSBabi value of 0 shows the question button; Draw_ButtonShrink and
            // MouseUp test the same flag, so a hidden button neither lights up nor responds.
            if (PubF.gStopIOSBabi == 0)
            {
                PubF.DrawSimpleTexture(this.TexSI_btn_QUESTION, 860, 75);
            }
            PubF.DrawText(TxtF.BTN_UserGroupChamp, 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
            PubF.DrawText(TxtF.TXT_WinHorseName, 74, 53, 312, 36, TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(TxtF.TXT_WinHorseDistance, 394, 53, 177, 36, TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(TxtF.TXT_WinHorseStatus, 579, 53, 149, 36, TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
            // One row for each schedule slot from 1. Text rows start at y 99 and are 46 apart,
            // matching the ButWinHorseGo rows.
            for (i = 1; i < ((Array) gWHSNo).Length; i++)
            {
                PubF.DrawText(PubF.CStr(gWHSNo[i]), 19, (99 + ((i - 1) * 46)), 50, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                PubF.DrawText(gWHSDesc[i], 74, (99 + ((i - 1) * 46)), 312, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                if (gWHSLand[i] == 1)
                {
                    landText = "(" + TxtF.TXT_GLand + ")";
                }
                else
                {
                    landText = "(" + TxtF.TXT_DLand + ")";
                }
                PubF.DrawText(PubF.CStr(gWHSDistance[i]) + TxtF.TXT_Meter + " " + landText, 394, (99 + ((i - 1) * 46)), 177, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                // Status label: 1 is register, 2 begin, 3 and 4 the two semi stages, 5 final, and
                // 0 the ready text.
                k = this.getWinHorseStatus(i);
                if (k == 1)
                {
                    PubF.DrawText(TxtF.TXT_WinHorseRegister, 579, (99 + ((i - 1) * 46)), 149, 37, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
                }
                else
                {
                    if (k == 2)
                    {
                        PubF.DrawText(TxtF.TXT_WinHorseBegin, 579, (99 + ((i - 1) * 46)), 149, 37, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
                    }
                    else
                    {
                        if (k == 3)
                        {
                            PubF.DrawText(TxtF.TXT_WinHorseSemi1, 579, (99 + ((i - 1) * 46)), 149, 37, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
                        }
                        else
                        {
                            if (k == 4)
                            {
                                PubF.DrawText(TxtF.TXT_WinHorseSemi2, 579, (99 + ((i - 1) * 46)), 149, 37, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
                            }
                            else
                            {
                                if (k == 5)
                                {
                                    PubF.DrawText(TxtF.TXT_WinHorseFinal, 579, (99 + ((i - 1) * 46)), 149, 37, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
                                }
                                else
                                {
                                    PubF.DrawText(TxtF.TXT_WinHorseReady, 579, (99 + ((i - 1) * 46)), 149, 37, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
                                }
                            }
                        }
                    }
                }
                PubF.DrawSimpleTexture(this.TexWH_page1_btn, 735, (96 + ((i - 1) * 46)));
            }
        }
        else
        {
            if (gWinHorseScreen == 2)
            {
                PubF.DrawSimpleTexture(this.TexWH_page2_bg_cut_1, 0, 0);
                for (i = 1; i <= 5; i++)
                {
                    PubF.DrawSimpleTexture(this.TexWH_page2_bg_cut_2, 0, (89 + ((i - 1) * 87)));
                }
                PubF.DrawSimpleTexture(this.TexWH_page2_bg_cut_3, 0, 524);
                HorseInfoF.DrawLogoBar();
                HorseInfoF.DrawButtonBar();
                PubF.DrawSimpleTexture(this.TexWH_btn_gift, 860, 75);
                // Every page 2 array is read at gSelectWinHorse, which MouseUp sets on page 1
                // before switching to this page.
                registerName = gWHRegisterName[gSelectWinHorse];
                if (registerName != string.Empty)
                {
                    PubF.DrawText(TxtF.TXT_WinHorseRegHorse + "  (" + PubF.Right(registerName, PubF.Len(registerName) - 1) + ")", 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
                }
                k = this.getWinHorseStatus(gSelectWinHorse);
                // Dark overlays cover stages not yet reached. With status 3, rows 4 and 5 at y 359
                // and 446 are dark, rows 2 and 3 stay lit, and row 1 is dark because the status is
                // not 1.
                if (k <= 4)
                {
                    PubF.DrawSimpleTexture(this.TexWH_page2_btn_dark, 74, 446);
                }
                if (k <= 3)
                {
                    PubF.DrawSimpleTexture(this.TexWH_page2_btn_dark, 74, 359);
                }
                if (k <= 2)
                {
                    PubF.DrawSimpleTexture(this.TexWH_page2_btn_dark, 74, 272);
                }
                if (k <= 1)
                {
                    PubF.DrawSimpleTexture(this.TexWH_page2_btn_dark, 74, 185);
                }
                // Row 1 is lit only while the status is 1 and no horse is registered to this
                // schedule. MouseUp and MouseDown apply the same rule before acting on or
                // highlighting that row.
                if (k != 1 || registerName != string.Empty)
                {
                    PubF.DrawSimpleTexture(this.TexWH_page2_btn_dark, 74, 98);
                }
                // Only an open register stage shows the credit box with gRegisterCredits in yellow
                // and white text; otherwise the same texts are drawn grey.
                if (k == 1 && registerName == string.Empty)
                {
                    PubF.DrawSimpleTexture(this.TexWH_page2_box, 674, 108);
                    PubF.DrawText(PubF.CStr(gRegisterCredits), 711, 110, 52, 43, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
                    PubF.DrawText(TxtF.TXT_WinHorseRegister, 81, 102, 230, 54, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
                    PubF.DrawText(TxtF.TXT_WinHorseRegisterCut + ":" + PubF.Left(gWHSRegisterDate[gSelectWinHorse], 16), 327, 104, 455, 54, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 3);
                }
                else
                {
                    PubF.DrawText(TxtF.TXT_WinHorseRegister, 81, 102, 230, 54, TxtF.gFont_14_14, Color.gray, PubF.gDefaultColor, 4);
                    PubF.DrawText(TxtF.TXT_WinHorseRegisterCut + ":" + PubF.Left(gWHSRegisterDate[gSelectWinHorse], 16), 327, 104, 455, 54, TxtF.gFont_1_1, Color.gray, PubF.gDefaultColor, 3);
                }
                // Each later stage's label and date turn white once the status reaches that
                // stage's number, and they stay grey before then.
                if (k >= 2)
                {
                    PubF.DrawText(TxtF.TXT_WinHorseBegin, 81, 189, 230, 54, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
                    PubF.DrawText(TxtF.TXT_WinHorseStart + ":" + PubF.Left(gWHSBeginRaceDate[gSelectWinHorse], 16), 327, 191, 455, 54, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 3);
                }
                else
                {
                    PubF.DrawText(TxtF.TXT_WinHorseBegin, 81, 189, 230, 54, TxtF.gFont_14_14, Color.gray, PubF.gDefaultColor, 4);
                    PubF.DrawText(TxtF.TXT_WinHorseStart + ":" + PubF.Left(gWHSBeginRaceDate[gSelectWinHorse], 16), 327, 191, 455, 54, TxtF.gFont_1_1, Color.gray, PubF.gDefaultColor, 3);
                }
                if (k >= 3)
                {
                    PubF.DrawText(TxtF.TXT_WinHorseSemi1, 81, 276, 230, 54, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
                    PubF.DrawText(TxtF.TXT_WinHorseStart + ":" + PubF.Left(gWHSSemiRaceDate1[gSelectWinHorse], 16), 327, 278, 455, 54, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 3);
                }
                else
                {
                    PubF.DrawText(TxtF.TXT_WinHorseSemi1, 81, 276, 230, 54, TxtF.gFont_14_14, Color.gray, PubF.gDefaultColor, 4);
                    PubF.DrawText(TxtF.TXT_WinHorseStart + ":" + PubF.Left(gWHSSemiRaceDate1[gSelectWinHorse], 16), 327, 278, 455, 54, TxtF.gFont_1_1, Color.gray, PubF.gDefaultColor, 3);
                }
                if (k >= 4)
                {
                    PubF.DrawText(TxtF.TXT_WinHorseSemi2, 81, 363, 230, 54, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
                    PubF.DrawText(TxtF.TXT_WinHorseStart + ":" + PubF.Left(gWHSSemiRaceDate2[gSelectWinHorse], 16), 327, 365, 455, 54, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 3);
                }
                else
                {
                    PubF.DrawText(TxtF.TXT_WinHorseSemi2, 81, 363, 230, 54, TxtF.gFont_14_14, Color.gray, PubF.gDefaultColor, 4);
                    PubF.DrawText(TxtF.TXT_WinHorseStart + ":" + PubF.Left(gWHSSemiRaceDate2[gSelectWinHorse], 16), 327, 365, 455, 54, TxtF.gFont_1_1, Color.gray, PubF.gDefaultColor, 3);
                }
                if (k >= 5)
                {
                    PubF.DrawText(TxtF.TXT_WinHorseFinal, 81, 450, 230, 54, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
                    PubF.DrawText(TxtF.TXT_WinHorseStart + ":" + PubF.Left(gWHSFinalDate[gSelectWinHorse], 16), 327, 452, 455, 54, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 3);
                }
                else
                {
                    PubF.DrawText(TxtF.TXT_WinHorseFinal, 81, 450, 230, 54, TxtF.gFont_14_14, Color.gray, PubF.gDefaultColor, 4);
                    PubF.DrawText(TxtF.TXT_WinHorseStart + ":" + PubF.Left(gWHSFinalDate[gSelectWinHorse], 16), 327, 452, 455, 54, TxtF.gFont_1_1, Color.gray, PubF.gDefaultColor, 3);
                }
            }
            else
            {
                if (gWinHorseScreen == 3)
                {
                    PubF.DrawSimpleTexture(this.TexWH_page3_bg_cut_1, 0, 0);
                    for (i = 1; i <= 8; i++)
                    {
                        PubF.DrawSimpleTexture(this.TexWH_page3_bg_cut_2, 0, (63 + ((i - 1) * 61)));
                    }
                    PubF.DrawSimpleTexture(this.TexWH_page3_bg_cut_3, 0, 551);
                    HorseInfoF.DrawLogoBar();
                    HorseInfoF.DrawButtonBar();
                    registerName = gWHRegisterName[gSelectWinHorse];
                    if (registerName != string.Empty)
                    {
                        PubF.DrawText(TxtF.TXT_WinHorseRegHorse + "  (" + PubF.Right(registerName, PubF.Len(registerName) - 1) + ")", 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
                    }
                    // Numbers cells 1 to 64 at their design positions. The gSemi1Group cell gets
                    // yellow text and the light texture, drawn 2 units left and 4 units up from
                    // the cell.
                    for (i = 1; i < ((Array) this.ButWinHorseSemi1).Length; i++)
                    {
                        if (i == gSemi1Group)
                        {
                            PubF.DrawText(PubF.CStr(i), ((int) (this.lPosSemi1[i].xMin - 1)), ((int) this.lPosSemi1[i].yMin), ((int) this.lPosSemi1[i].width), ((int) this.lPosSemi1[i].height), TxtF.gFont_15_15_2, Color.yellow, PubF.gDefaultColor, 4);
                        }
                        else
                        {
                            PubF.DrawText(PubF.CStr(i), ((int) (this.lPosSemi1[i].xMin - 1)), ((int) this.lPosSemi1[i].yMin), ((int) this.lPosSemi1[i].width), ((int) this.lPosSemi1[i].height), TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, 4);
                        }
                        if (i == gSemi1Group)
                        {
                            PubF.DrawSimpleTexture(this.TexWH_page3_btn_light, ((int) (this.lPosSemi1[i].xMin - 2)), ((int) (this.lPosSemi1[i].yMin - 4)));
                        }
                    }
                    // The frame is drawn after the loop, so it lies over the last tapped cell's
                    // number.
                    if (gSemi1LastSelect > 0)
                    {
                        PubF.DrawSimpleTexture(this.TexWH_page3_btn_frame, ((int) (this.lPosSemi1[gSemi1LastSelect].xMin - 2)), ((int) (this.lPosSemi1[gSemi1LastSelect].yMin - 4)));
                    }
                }
                else
                {
                    if (gWinHorseScreen == 4)
                    {
                        PubF.DrawSimpleTexture(this.TexWH_page4_bg_cut_1, 0, 0);
                        for (i = 1; i <= 2; i++)
                        {
                            PubF.DrawSimpleTexture(this.TexWH_page4_bg_cut_2, 0, (226 + ((i - 1) * 84)));
                        }
                        PubF.DrawSimpleTexture(this.TexWH_page4_bg_cut_3, 0, 393);
                        HorseInfoF.DrawLogoBar();
                        HorseInfoF.DrawButtonBar();
                        registerName = gWHRegisterName[gSelectWinHorse];
                        if (registerName != string.Empty)
                        {
                            PubF.DrawText(TxtF.TXT_WinHorseRegHorse + "  (" + PubF.Right(registerName, PubF.Len(registerName) - 1) + ")", 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
                        }
                        // Same drawing as page 3 for cells 1 to 8, with gSemi2Group and
                        // gSemi2LastSelect.
                        for (i = 1; i < ((Array) this.ButWinHorseSemi2).Length; i++)
                        {
                            if (i == gSemi2Group)
                            {
                                PubF.DrawText(PubF.CStr(i), ((int) (this.lPosSemi2[i].xMin - 1)), ((int) this.lPosSemi2[i].yMin), ((int) this.lPosSemi2[i].width), ((int) this.lPosSemi2[i].height), TxtF.gFont_15_15_2, Color.yellow, PubF.gDefaultColor, 4);
                            }
                            else
                            {
                                PubF.DrawText(PubF.CStr(i), ((int) (this.lPosSemi2[i].xMin - 1)), ((int) this.lPosSemi2[i].yMin), ((int) this.lPosSemi2[i].width), ((int) this.lPosSemi2[i].height), TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, 4);
                            }
                            if (i == gSemi2Group)
                            {
                                PubF.DrawSimpleTexture(this.TexWH_page4_btn_light, ((int) (this.lPosSemi2[i].xMin - 2)), ((int) (this.lPosSemi2[i].yMin - 4)));
                            }
                        }
                        if (gSemi2LastSelect > 0)
                        {
                            PubF.DrawSimpleTexture(this.TexWH_page4_btn_frame, ((int) (this.lPosSemi2[gSemi2LastSelect].xMin - 2)), ((int) (this.lPosSemi2[gSemi2LastSelect].yMin - 4)));
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Draws the pressed-state light for buttons whose timers are still above 0 and counts each
    /// timer down by RunV.gTimeElapsed. A timer set to 100 therefore shows its light for about 100
    /// ms of passes.
    /// </summary>
    public new virtual void Draw_ButtonShrink()
    {
        int i = default(int);
        if (this.lSHKBack > 0)
        {
            PubF.DrawSimpleTexture(this.TexHI_bottom_button_light, 863, 14);
            this.lSHKBack -= RunV.gTimeElapsed;
        }
        if (gWinHorseScreen == 1)
        {
            // Lights each list button still held in its timer, at the same position Draw_Main uses
            // for that row's button texture.
            for (i = 1; i < ((Array) WinHorseF.gWHSNo).Length; i++)
            {
                if (this.lSHKWinHorseGo[i] > 0)
                {
                    PubF.DrawSimpleTexture(this.TexWH_page1_btn_light, 735, (96 + ((i - 1) * 46)));
                    this.lSHKWinHorseGo[i] = this.lSHKWinHorseGo[i] - RunV.gTimeElapsed;
                }
            }
            // On page 1, the question highlight is drawn only while the question button itself is
            // shown.
            if (PubF.gStopIOSBabi == 0 && this.lSHKQuestion > 0)
            {
                PubF.DrawSimpleTexture(this.TexHI_bottom_button_light, 863, 80);
                this.lSHKQuestion -= RunV.gTimeElapsed;
            }
        }
        else
        {
            if (gWinHorseScreen == 2)
            {
                // On page 2, lSHKQuestion is set by the gift button, so the same light at 863,80
                // marks the gift press.
                if (this.lSHKQuestion > 0)
                {
                    PubF.DrawSimpleTexture(this.TexHI_bottom_button_light, 863, 80);
                    this.lSHKQuestion -= RunV.gTimeElapsed;
                }
                // Stage highlights use y 98+(i-1)*87, the same positions as the dark overlays in
                // Draw_Main.
                for (i = 1; i < ((Array) this.ButWinHorseStatus).Length; i++)
                {
                    if (this.lSHKWinHorseStatus[i] > 0)
                    {
                        PubF.DrawSimpleTexture(this.TexWH_page2_btn_light, 74, (98 + ((i - 1) * 87)));
                        this.lSHKWinHorseStatus[i] = this.lSHKWinHorseStatus[i] - RunV.gTimeElapsed;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Acts on a button release in this pass: the Back button first, then the buttons of the
    /// current page. Each action plays the select sound and sets isPress. Most actions also restart
    /// the 500 ms hold-off; the question button does not.
    /// </summary>
    public new virtual void MouseUp()
    {
        bool isTrue = true;
        int i = default(int);
        Event currentEvent = Event.current;
        this.lPressPos.x = currentEvent.mousePosition.x;
        this.lPressPos.y = currentEvent.mousePosition.y;
        this.lButtonUp = false;
        // A release in this pass arms the handlers. Without a release, on device types 1 to 4 a
        // finger that is not down parks the position off screen. PubF.gButUpLastStr is cleared in
        // every pass without a release.
        if (Input.GetMouseButtonUp(0))
        {
            this.lButtonUp = true;
        }
        else
        {
            if (PubF.gDeviceType >= 1 && PubF.gDeviceType <= 4)
            {
                if (!Input.GetMouseButton(0))
                {
                    this.lPressPos.x = -100;
                    this.lPressPos.y = -100;
                }
            }
            PubF.gButUpLastStr = string.Empty;
        }
        this.isPress = false;
        // Back steps out one level: pages 3 and 4 return to page 2, page 2 returns to page 1, and
        // page 1 leaves for the UserInfo scene through the loading bar.
        if (!this.isPress && this.lButtonUp == isTrue && PubF.isButtonUp(this.ButBack, this.lPressPos.x, this.lPressPos.y, "ButBack", RunV.gTimeElapsed))
        {
            if (gWinHorseScreen == 3 || gWinHorseScreen == 4)
            {
                gWinHorseScreen = 2;
            }
            else
            {
                if (gWinHorseScreen == 2)
                {
                    gWinHorseScreen = 1;
                }
                else
                {
                    MsgBoxF.gShowLoadingBar = true;
                    MsgBoxF.gLoadingScene = "UserInfo";
                }
            }
            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
            this.lPressHold = 500;
            this.isPress = true;
        }
        int status = default(int);
        int selected = default(int);
        if (gWinHorseScreen == 1)
        {
            if (!this.isPress)
            {
                // A released list button opens page 2 for that slot.
                for (i = 1; i < ((Array) WinHorseF.gWHSNo).Length; i++)
                {
                    if (this.lButtonUp == isTrue && PubF.isButtonUp(this.ButWinHorseGo[i], this.lPressPos.x, this.lPressPos.y, "ButWinHorseGo" + PubF.CStr(i), RunV.gTimeElapsed))
                    {
                        gWinHorseScreen = 2;
                        gSelectWinHorse = i;
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        this.lPressHold = 500;
                        this.isPress = true;
                    }
                }
            }
            if (!this.isPress)
            {
                if (PubF.gStopIOSBabi == 0)
                {
                    if (this.lButtonUp == isTrue && PubF.isButtonUp(this.ButQuestion, this.lPressPos.x, this.lPressPos.y, "ButQuestion", RunV.gTimeElapsed))
                    {
                        // Opens PubF.gInfoLink with the rule query in a web view. Unlike the other
                        // handlers, it leaves lPressHold unchanged.
                        EtceteraAndroid.showWebView(PubF.gInfoLink + "?mod=rule&rule=1");
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        this.isPress = true;
                    }
                }
            }
        }
        else
        {
            if (gWinHorseScreen == 2)
            {
                if (!this.isPress)
                {
                    // The gift button plays the select sound and starts the hold-off, and it
                    // starts nothing else.
                    if (this.lButtonUp == isTrue && PubF.isButtonUp(this.ButGift, this.lPressPos.x, this.lPressPos.y, "ButGift", RunV.gTimeElapsed))
                    {
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        this.lPressHold = 500;
                        this.isPress = true;
                    }
                }
                if (!this.isPress)
                {
                    // The status is read once before the loop. The continue checks skip locked
                    // stages, so a release on a locked stage gives no sound, no hold-off and no
                    // request.
                    status = this.getWinHorseStatus(WinHorseF.gSelectWinHorse);
                    for (i = 1; i < ((Array) this.ButWinHorseStatus).Length; i++)
                    {
                        if (this.lButtonUp == isTrue && PubF.isButtonUp(this.ButWinHorseStatus[i], this.lPressPos.x, this.lPressPos.y, "ButWinHorseStatus" + PubF.CStr(i), RunV.gTimeElapsed))
                        {
                            if (i == 1 && (status != 1 || gWHRegisterName[gSelectWinHorse] != string.Empty))
                            {
                                continue;
                            }
                            if (i == 2 && status < 2)
                            {
                                continue;
                            }
                            if (i == 3 && status < 3)
                            {
                                continue;
                            }
                            if (i == 4 && status < 4)
                            {
                                continue;
                            }
                            if (i == 5 && status < 5)
                            {
                                continue;
                            }
                            selected = i;
                            // Stage 1 goes through WinHorseRegister's checks. Stages 2 and 5 ask
                            // for a race directly. Stages 3 and 4 clear their grid's last
                            // selection and request that grid's group data; they do not change
                            // gWinHorseScreen.
                            if (selected == 1)
                            {
                                this.WinHorseRegister();
                            }
                            else
                            {
                                if (selected == 2)
                                {
                                    WinHorseF.gSelectRaceType = 1;
                                    WinHorseF.gSelectRaceGroup = 0;
                                    this.WinHorseRace();
                                }
                                else
                                {
                                    if (selected == 3)
                                    {
                                        WinHorseF.gSelectRaceType = 2;
                                        WinHorseF.gSelectRaceGroup = 0;
                                        WinHorseF.gSemi1LastSelect = 0;
                                        this.WinHorseSemi1Group();
                                    }
                                    else
                                    {
                                        if (selected == 4)
                                        {
                                            WinHorseF.gSelectRaceType = 2;
                                            WinHorseF.gSelectRaceGroup = 0;
                                            WinHorseF.gSemi2LastSelect = 0;
                                            this.WinHorseSemi2Group();
                                        }
                                        else
                                        {
                                            if (selected == 5)
                                            {
                                                WinHorseF.gSelectRaceType = 4;
                                                WinHorseF.gSelectRaceGroup = 1;
                                                this.WinHorseRace();
                                            }
                                        }
                                    }
                                }
                            }
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            this.lPressHold = 500;
                            this.isPress = true;
                        }
                    }
                }
            }
            else
            {
                if (gWinHorseScreen == 3)
                {
                    if (!this.isPress)
                    {
                        // A released page 3 cell starts a race request with type 2 and group i,
                        // and it remembers i so that Draw_Main frames that cell.
                        for (i = 1; i < ((Array) this.ButWinHorseSemi1).Length; i++)
                        {
                            if (this.lButtonUp == isTrue && PubF.isButtonUp(this.ButWinHorseSemi1[i], this.lPressPos.x, this.lPressPos.y, "ButWinHorseSemi1" + PubF.CStr(i), RunV.gTimeElapsed))
                            {
                                WinHorseF.gSelectRaceType = 2;
                                WinHorseF.gSelectRaceGroup = i;
                                WinHorseF.gSemi1LastSelect = i;
                                this.WinHorseRace();
                                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                                this.lPressHold = 500;
                                this.isPress = true;
                            }
                        }
                    }
                }
                else
                {
                    if (gWinHorseScreen == 4)
                    {
                        if (!this.isPress)
                        {
                            // Page 4 works like page 3 but sends type 3 and keeps the selection in
                            // gSemi2LastSelect.
                            for (i = 1; i < ((Array) this.ButWinHorseSemi2).Length; i++)
                            {
                                if (this.lButtonUp == isTrue && PubF.isButtonUp(this.ButWinHorseSemi2[i], this.lPressPos.x, this.lPressPos.y, "ButWinHorseSemi2" + PubF.CStr(i), RunV.gTimeElapsed))
                                {
                                    WinHorseF.gSelectRaceType = 3;
                                    WinHorseF.gSelectRaceGroup = i;
                                    WinHorseF.gSemi2LastSelect = i;
                                    this.WinHorseRace();
                                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                                    this.lPressHold = 500;
                                    this.isPress = true;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tracks buttons held down in this pass only to start their 100 ms highlight timers; it
    /// performs no action. It returns isPress, which it clears and does not set.
    /// </summary>
    public new virtual bool MouseDown()
    {
        int i = default(int);
        Event currentEvent = Event.current;
        this.lPressPos.x = -100;
        this.lPressPos.y = -100;
        // The position counts only while mouse button 0 is held. Otherwise it stays parked at
        // (-100,-100), and PubF's last-button name and interval are cleared.
        if (Input.GetMouseButton(0))
        {
            this.lPressPos.x = currentEvent.mousePosition.x;
            this.lPressPos.y = currentEvent.mousePosition.y;
        }
        else
        {
            PubF.gButLastStr = string.Empty;
            PubF.gButInterval = 0;
        }
        this.isPress = false;
        if (PubF.isButtonDown(this.ButBack, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKBack = 100;
        }
        int status = default(int);
        if (gWinHorseScreen == 1)
        {
            // The break stops at the first held list row, so at most one row lights up.
            for (i = 1; i < ((Array) WinHorseF.gWHSNo).Length; i++)
            {
                if (PubF.isButtonDown(this.ButWinHorseGo[i], this.lPressPos.x, this.lPressPos.y))
                {
                    this.lSHKWinHorseGo[i] = 100;
                    break;
                }
            }
            if (PubF.isButtonDown(this.ButQuestion, this.lPressPos.x, this.lPressPos.y))
            {
                this.lSHKQuestion = 100;
            }
        }
        else
        {
            if (gWinHorseScreen == 2)
            {
                if (PubF.isButtonDown(this.ButGift, this.lPressPos.x, this.lPressPos.y))
                {
                    this.lSHKQuestion = 100;
                }
                // The same locking rule as MouseUp means locked stages do not light up; the break
                // stops after the first unlocked match.
                status = this.getWinHorseStatus(WinHorseF.gSelectWinHorse);
                for (i = 1; i < ((Array) this.ButWinHorseStatus).Length; i++)
                {
                    if (PubF.isButtonDown(this.ButWinHorseStatus[i], this.lPressPos.x, this.lPressPos.y))
                    {
                        if (i == 1 && (status != 1 || gWHRegisterName[gSelectWinHorse] != string.Empty))
                        {
                            continue;
                        }
                        if (i == 2 && status < 2)
                        {
                            continue;
                        }
                        if (i == 3 && status < 3)
                        {
                            continue;
                        }
                        if (i == 4 && status < 4)
                        {
                            continue;
                        }
                        if (i == 5 && status < 5)
                        {
                            continue;
                        }
                        this.lSHKWinHorseStatus[i] = 100;
                        break;
                    }
                }
            }
            else
            {
                if (gWinHorseScreen == 3)
                {
                    for (i = 1; i < ((Array) this.ButWinHorseSemi1).Length; i++)
                    {
                        if (PubF.isButtonDown(this.ButWinHorseSemi1[i], this.lPressPos.x, this.lPressPos.y))
                        {
                            this.lSHKWinHorseSemi1[i] = 100;
                        }
                    }
                }
                else
                {
                    if (gWinHorseScreen == 4)
                    {
                        for (i = 1; i < ((Array) this.ButWinHorseSemi2).Length; i++)
                        {
                            if (PubF.isButtonDown(this.ButWinHorseSemi2[i], this.lPressPos.x, this.lPressPos.y))
                            {
                                this.lSHKWinHorseSemi2[i] = 100;
                            }
                        }
                    }
                }
            }
        }
        return this.isPress;
    }
    /// <summary>
    /// Starts request W01 through the connect bar, but only on page 1. On any other page nothing is
    /// requested, and the static arrays are drawn as they are.
    /// </summary>
    public new virtual void getWinHorseSch()
    {
        if (gWinHorseScreen == 1)
        {
            DataProcF.gShowConnectBar = true;
            DataProcF.gConnectBarInterval = 0;
            DataProcF.gConnectType = "W01";
        }
    }
    /// <summary>
    /// Checks in order whether the player can register the current horse for the selected schedule:
    /// enough credits, no horse already registered to it, the horse not already tied to a schedule,
    /// and a matching distance. The first failing check opens a mode 1 error box and sets
    /// gRegisterError; passing them all opens a mode 2 confirmation box instead.
    /// </summary>
    public new virtual void WinHorseRegister()
    {
        string registerName = string.Empty;
        registerName = gWHRegisterName[gSelectWinHorse];
        HorseInfoF.getUserCredits();
        if (HorseInfoF.gCredits < gRegisterCredits)
        {
            gRegisterError = true;
            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = TxtF.MSG_NoCredit;
        }
        else
        {
            if (registerName != string.Empty)
            {
                gRegisterError = true;
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_Registered + PubF.Right(registerName, PubF.Len(registerName) - 1);
            }
            else
            {
                // A nonzero HorseInfoF.gHORWHSNo for the current horse gives the one-time
                // registration message.
                if (HorseInfoF.gHORWHSNo[HorseInfoF.gCurHORNo] != 0)
                {
                    gRegisterError = true;
                    MsgBoxF.gMessageMode = 1;
                    MsgBoxF.gMessagePeople = 1;
                    MsgBoxF.gMessage[1] = TxtF.MSG_HorseRegisterOneTime;
                }
                else
                {
                    // Distances must match exactly, except that a 1650 schedule accepts horses
                    // from 1600 to 1800. A 1700 or 1800 horse passes for 1650 and a 1900 horse
                    // fails, while a 1600 schedule rejects a 1650 horse.
                    if (HorseInfoF.gHORDistance[HorseInfoF.gCurHORNo] != gWHSDistance[gSelectWinHorse] && !(gWHSDistance[gSelectWinHorse] == 1650 && HorseInfoF.gHORDistance[HorseInfoF.gCurHORNo] >= 1600 && HorseInfoF.gHORDistance[HorseInfoF.gCurHORNo] <= 1800))
                    {
                        gRegisterError = true;
                        MsgBoxF.gMessageMode = 1;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_HorseDistanceError;
                    }
                    else
                    {
                        // The W02 request is not sent here. OnGUI sends it after this box closes,
                        // and only when MsgBoxF.gMessageResult is 1.
                        this.lConfirmRegister = true;
                        MsgBoxF.gMessageMode = 2;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_RegisterWinHorse + PubF.Right(HorseInfoF.gHORName[HorseInfoF.gCurHORNo], PubF.Len(HorseInfoF.gHORName[HorseInfoF.gCurHORNo]) - 1);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Starts request W03 through the connect bar. Each caller here sets gSelectRaceType and
    /// gSelectRaceGroup just before calling it.
    /// </summary>
    public new virtual void WinHorseRace()
    {
        DataProcF.gShowConnectBar = true;
        DataProcF.gConnectBarInterval = 0;
        DataProcF.gConnectType = "W03";
    }
    /// <summary>
    /// Starts request W05 through the connect bar; gWinHorseScreen is left unchanged.
    /// </summary>
    public new virtual void WinHorseSemi1Group()
    {
        DataProcF.gShowConnectBar = true;
        DataProcF.gConnectBarInterval = 0;
        DataProcF.gConnectType = "W05";
    }
    /// <summary>
    /// Starts request W06 through the connect bar; gWinHorseScreen is left unchanged.
    /// </summary>
    public new virtual void WinHorseSemi2Group()
    {
        DataProcF.gShowConnectBar = true;
        DataProcF.gConnectBarInterval = 0;
        DataProcF.gConnectType = "W06";
    }
    /// <summary>
    /// Checks stages from last to first, so the latest stage whose date string sorts before
    /// PubF.DateToStr(now) wins. Status 1 instead needs the register date still ahead, and 0 covers
    /// every other case, such as a register date already past with the begin date still ahead. If
    /// the semi1 date is past but the semi2 and final dates are ahead, the result is 3. CompareTo
    /// compares text, so the order follows time only when the stored dates use DateToStr's layout.
    /// </summary>
    public new virtual int getWinHorseStatus(int x)
    {
        DateTime now = DateTime.Now;
        int status = 0;
        if (gWHSFinalDate[x] != string.Empty && gWHSFinalDate[x].CompareTo(PubF.DateToStr(now)) < 0)
        {
            status = 5;
        }
        else
        {
            if (gWHSSemiRaceDate2[x] != string.Empty && gWHSSemiRaceDate2[x].CompareTo(PubF.DateToStr(now)) < 0)
            {
                status = 4;
            }
            else
            {
                if (gWHSSemiRaceDate1[x] != string.Empty && gWHSSemiRaceDate1[x].CompareTo(PubF.DateToStr(now)) < 0)
                {
                    status = 3;
                }
                else
                {
                    if (gWHSBeginRaceDate[x] != string.Empty && gWHSBeginRaceDate[x].CompareTo(PubF.DateToStr(now)) < 0)
                    {
                        status = 2;
                    }
                    else
                    {
                        if (gWHSRegisterDate[x] != string.Empty && gWHSRegisterDate[x].CompareTo(PubF.DateToStr(now)) > 0)
                        {
                            status = 1;
                        }
                    }
                }
            }
        }
        return status;
    }
    /// <summary>
    /// Searches the player's horses from index 1 for the first one whose gHORWHSNo equals schedule
    /// x's number, and returns that horse's name, or an empty string when none matches. With
    /// gWHSNo[2] equal to 7 and gHORWHSNo[3] equal to 7, for example, it returns gHORName[3].
    /// </summary>
    public static string getRegisterHorseName(int x)
    {
        int i = default(int);
        string horseName = null;
        horseName = string.Empty;
        for (i = 1; i < ((Array) HorseInfoF.gHORWHSNo).Length; i++)
        {
            if (gWHSNo[x] == HorseInfoF.gHORWHSNo[i])
            {
                horseName = HorseInfoF.gHORName[i];
                break;
            }
        }
        return horseName;
    }
    public new void Main()
    {
    }
}
