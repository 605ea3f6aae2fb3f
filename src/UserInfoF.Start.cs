/*
 * Declares the shared data and per-instance screen state of a Unity MonoBehaviour partial class,
 * along with its startup path. Static arrays hold ranking, history and record tables that every
 * instance shares. Most of them start empty; the record tables start at fixed sizes of 101 and
 * 2×61. Instance fields hold button Rects, press timers, textures and screen selectors, which
 * Unity serializes and the Inspector may override. When Unity calls Start, it runs Init, which
 * prepares audio, buttons and textures, resets the main screen to 0 and may queue a message box.
 */
using System;
using UnityEngine;

[Serializable]
public partial class UserInfoF : MonoBehaviour
{
	/// <summary>
	/// Starts at 1 rather than 0; being static, whatever value it is later given carries over to
	/// every instance.
	/// </summary>
	public static int gRankingStart = 1;

	/// <summary>
	/// These date strings start empty, so anything that shows them prints nothing until they are
	/// assigned.
	/// </summary>
	public static string gChampStartDate = String.Empty;

	public static string gChampEndDate = String.Empty;

	public static string gCupChampStartDate = String.Empty;

	public static string gCupChampEndDate = String.Empty;

	public static string gHorseChampStartDate = String.Empty;

	public static string gHorseChampEndDate = String.Empty;

	/// <summary>
	/// Every ranking array here starts with length zero. A loop bounded by Length does nothing, but
	/// indexing any element before a longer array is assigned throws IndexOutOfRangeException.
	/// </summary>
	public static long[] gJChampUserID = new long[0];

	public static string[] gJChampRankName = new string[0];

	public static int[] gJChampRankG1 = new int[0];

	public static int[] gJChampRankG2 = new int[0];

	public static int[] gJChampRankG3 = new int[0];

	public static int[] gJChampCoin = new int[0];

	public static long[] gJChampCredits = new long[0];

	public static int[] gJChampNoofHorse = new int[0];

	public static string[] gJChampHorseList = new string[0];

	public static string[] gJChampRefreshTime = new string[0];

	public static long[] gChampUserID = new long[0];

	public static string[] gChampRankName = new string[0];

	public static int[] gChampRankG1 = new int[0];

	public static int[] gChampRankG2 = new int[0];

	public static int[] gChampRankG3 = new int[0];

	public static int[] gChampCoin = new int[0];

	public static long[] gChampCredits = new long[0];

	public static int[] gChampNoofHorse = new int[0];

	public static string[] gChampHorseList = new string[0];

	public static string[] gChampRefreshTime = new string[0];

	/// <summary>
	/// Unlike the gJChamp and gChamp groups, the cup groups carry an extra RankINT array, so code
	/// that treats the groups alike must not assume the same set of columns.
	/// </summary>
	public static long[] gJCupChampUserID = new long[0];

	public static string[] gJCupChampRankName = new string[0];

	public static int[] gJCupChampRankINT = new int[0];

	public static int[] gJCupChampRankG1 = new int[0];

	public static int[] gJCupChampRankG2 = new int[0];

	public static int[] gJCupChampRankG3 = new int[0];

	public static int[] gJCupChampCoin = new int[0];

	public static long[] gJCupChampCredits = new long[0];

	public static int[] gJCupChampNoofHorse = new int[0];

	public static string[] gJCupChampHorseList = new string[0];

	public static string[] gJCupChampRefreshTime = new string[0];

	public static long[] gCupChampUserID = new long[0];

	public static string[] gCupChampRankName = new string[0];

	public static int[] gCupChampRankINT = new int[0];

	public static int[] gCupChampRankG1 = new int[0];

	public static int[] gCupChampRankG2 = new int[0];

	public static int[] gCupChampRankG3 = new int[0];

	public static int[] gCupChampCoin = new int[0];

	public static long[] gCupChampCredits = new long[0];

	public static int[] gCupChampNoofHorse = new int[0];

	public static string[] gCupChampHorseList = new string[0];

	public static string[] gCupChampRefreshTime = new string[0];

	/// <summary>
	/// The history groups keep a date per entry but no per-entry refresh time, unlike the ranking
	/// groups above.
	/// </summary>
	public static string[] gChampHistoryDate = new string[0];

	public static long[] gChampHistoryUserID = new long[0];

	public static string[] gChampHistoryName = new string[0];

	public static int[] gChampHistoryG1 = new int[0];

	public static int[] gChampHistoryG2 = new int[0];

	public static int[] gChampHistoryG3 = new int[0];

	public static int[] gChampHistoryRace = new int[0];

	/// <summary>
	/// One refresh string covers the whole history table. The gJChampHistory group below has no
	/// refresh string of its own.
	/// </summary>
	public static string gChampHistoryRefreshTime = String.Empty;

	public static string[] gJChampHistoryDate = new string[0];

	public static long[] gJChampHistoryUserID = new long[0];

	public static string[] gJChampHistoryName = new string[0];

	public static int[] gJChampHistoryG1 = new int[0];

	public static int[] gJChampHistoryG2 = new int[0];

	public static int[] gJChampHistoryG3 = new int[0];

	public static int[] gJChampHistoryRace = new int[0];

	public static string[] gCupChampHistoryDate = new string[0];

	public static long[] gCupChampHistoryUserID = new long[0];

	public static string[] gCupChampHistoryName = new string[0];

	/// <summary>
	/// Cup history groups add a Total column that the plain champ history groups lack.
	/// </summary>
	public static int[] gCupChampHistoryTotal = new int[0];

	public static int[] gCupChampHistoryINT = new int[0];

	public static int[] gCupChampHistoryG1 = new int[0];

	public static int[] gCupChampHistoryG2 = new int[0];

	public static int[] gCupChampHistoryG3 = new int[0];

	public static string gCupChampHistoryRefreshTime = String.Empty;

	public static string[] gJCupChampHistoryDate = new string[0];

	public static long[] gJCupChampHistoryUserID = new long[0];

	public static string[] gJCupChampHistoryName = new string[0];

	public static int[] gJCupChampHistoryTotal = new int[0];

	public static int[] gJCupChampHistoryINT = new int[0];

	public static int[] gJCupChampHistoryG1 = new int[0];

	public static int[] gJCupChampHistoryG2 = new int[0];

	public static int[] gJCupChampHistoryG3 = new int[0];

	public static long[] gJHorseChampUserID = new long[0];

	public static string[] gJHorseChampUserName = new string[0];

	public static string[] gJHorseChampHorseName = new string[0];

	public static int[] gJHorseChampTotal = new int[0];

	public static int[] gJHorseChampNoofRace = new int[0];

	public static int[] gJHorseChampNoofHorse = new int[0];

	public static string[] gJHorseChampHorseList = new string[0];

	public static string[] gJHorseChampRefreshTime = new string[0];

	public static long[] gHorseChampUserID = new long[0];

	public static string[] gHorseChampUserName = new string[0];

	public static string[] gHorseChampHorseName = new string[0];

	public static int[] gHorseChampTotal = new int[0];

	public static int[] gHorseChampNoofRace = new int[0];

	public static int[] gHorseChampNoofHorse = new int[0];

	public static string[] gHorseChampHorseList = new string[0];

	public static string[] gHorseChampRefreshTime = new string[0];

	/// <summary>
	/// No initializer, so it starts at 0 until assigned.
	/// </summary>
	public static int gHorseChampType;

	public static long[] gJockeyUserID = new long[0];

	public static string[] gJockeyRankName = new string[0];

	/// <summary>
	/// The jockey and trainer tables store their counts as long, where the champ tables use int, so
	/// values moved between them need a cast one way.
	/// </summary>
	public static long[] gJockeyRankINT = new long[0];

	public static long[] gJockeyRankG1 = new long[0];

	public static long[] gJockeyRankG2 = new long[0];

	public static long[] gJockeyRankG3 = new long[0];

	public static long[] gJockeyRankRace = new long[0];

	public static string[] gJockeyRefreshTime = new string[0];

	public static long[] gTrainerUserID = new long[0];

	public static string[] gTrainerRankName = new string[0];

	public static long[] gTrainerRankINT = new long[0];

	public static long[] gTrainerRankG1 = new long[0];

	public static long[] gTrainerRankG2 = new long[0];

	public static long[] gTrainerRankG3 = new long[0];

	public static long[] gTrainerRankRace = new long[0];

	public static string[] gTrainerRefreshTime = new string[0];

	/// <summary>
	/// Unlike the empty ranking arrays, these record arrays are sized to 101 up front, so indices 0
	/// to 100 are valid at once. Numbers start at 0, and strings and textures start null rather
	/// than empty.
	/// </summary>
	public static int[] gFBRecordSortID = new int[101];

	public static long[] gFBRecordUserID = new long[101];

	public static string[] gFBRecordFacebookID = new string[101];

	public static string[] gFBRecordName = new string[101];

	public static Texture[] gFBRecordTex = new Texture[101];

	public static long[] gFBRecordINT = new long[101];

	public static long[] gFBRecordG1 = new long[101];

	public static long[] gFBRecordG2 = new long[101];

	public static long[] gFBRecordG3 = new long[101];

	public static long[] gFBRecordRace = new long[101];

	public static long[] gFBRecordJINT = new long[101];

	public static long[] gFBRecordJG1 = new long[101];

	public static long[] gFBRecordJG2 = new long[101];

	public static long[] gFBRecordJG3 = new long[101];

	public static long[] gFBRecordJRace = new long[101];

	public static long[] gFBRecordChampINT = new long[101];

	public static long[] gFBRecordChampG1 = new long[101];

	public static long[] gFBRecordChampG2 = new long[101];

	public static long[] gFBRecordChampG3 = new long[101];

	public static long[] gFBRecordChampRace = new long[101];

	public static long[] gFBRecordChampJINT = new long[101];

	public static long[] gFBRecordChampJG1 = new long[101];

	public static long[] gFBRecordChampJG2 = new long[101];

	public static long[] gFBRecordChampJG3 = new long[101];

	public static long[] gFBRecordChampJRace = new long[101];

	public static long[] gFBRecordCupChampTotal = new long[101];

	public static long[] gFBRecordCupChampINT = new long[101];

	public static long[] gFBRecordCupChampG1 = new long[101];

	public static long[] gFBRecordCupChampG2 = new long[101];

	public static long[] gFBRecordCupChampG3 = new long[101];

	public static long[] gFBRecordCupChampJTotal = new long[101];

	public static long[] gFBRecordCupChampJINT = new long[101];

	public static long[] gFBRecordCupChampJG1 = new long[101];

	public static long[] gFBRecordCupChampJG2 = new long[101];

	public static long[] gFBRecordCupChampJG3 = new long[101];

	/// <summary>
	/// A single refresh string for the whole record table, starting empty.
	/// </summary>
	public static string gFBRecordRefreshTime = String.Empty;

	/// <summary>
	/// gFBAI and gFBStatus have no initializer and start at 0.
	/// </summary>
	public static int gFBAI;

	public static int gFBStatus;

	/// <summary>
	/// An instance array, unlike the static tables. Each of its 101 slots is null until a request
	/// is stored there, so code reading a slot must allow for null.
	/// </summary>
	public UnityEngine.WWW[] lFBWWW = new UnityEngine.WWW[101];

	public static bool gFBQuitLogout;

	/// <summary>
	/// Declared static despite the l prefix, so its value is shared by all instances.
	/// </summary>
	public static bool lFBGetAllPic;

	/// <summary>
	/// Two flags, matching the first dimension of the cup-win tables below. Each of those tables is
	/// [2,61], so the second index runs 0 to 60.
	/// </summary>
	public static bool[] gFBCupWinDataGet = new bool[2];

	public static long[,] gFBCupWinUserID = new long[2, 61];

	public static string[,] gFBCupWinFBID = new string[2, 61];

	public static int[,] gFBCupWinHORID = new int[2, 61];

	public static int[,] gFBCupWinJockeyID = new int[2, 61];

	public static long[,] gFBCupWinTime = new long[2, 61];

	/// <summary>
	/// Starts empty; a single string, not an array.
	/// </summary>
	public static string gFBIDList = String.Empty;

	/// <summary>
	/// Also static with an l prefix, sized 101 like the record arrays, so an index valid for one is
	/// valid for the other.
	/// </summary>
	public static int[] lFBGetPic = new int[101];

	public static bool gFDListReady;

	/// <summary>
	/// gDeleteRankNo starts at 0, and gInputMemberID starts as an empty string.
	/// </summary>
	public static int gDeleteRankNo;

	public static string gInputMemberID = String.Empty;

	/// <summary>
	/// Set to true by Init only when a registration coin count is positive; Init never sets it back
	/// to false.
	/// </summary>
	public bool lFirstMsg;

	/// <summary>
	/// Starts at 1, not 0; being static, a later change persists across instances.
	/// </summary>
	public static int gFDRecordMode = 1;

	public bool lLogoutFB;

	public bool lShowKeyboard;

	/// <summary>
	/// Null until a keyboard is opened and stored here, so code that reads its text or status must
	/// check for null first.
	/// </summary>
	public TouchScreenKeyboard lKeyboard;

	/// <summary>
	/// Each input string has an Old counterpart starting empty, so the two compare equal until one
	/// is changed.
	/// </summary>
	public string InputUserName = String.Empty;

	public string InputOldUserName = String.Empty;

	public string InputMemberID = String.Empty;

	public string InputOldMemberID = String.Empty;

	public Rect InputMemberArea;

	public bool lInputUserNameProcess;

	public bool lInputMemberIDProcess;

	public bool lButtonUp;

	/// <summary>
	/// lPressPos, isPress and lPressHold are public and serialized, so lPressHold's 500 is only a
	/// default that an Inspector value replaces.
	/// </summary>
	public Vector2 lPressPos;

	public bool isPress;

	public float lPressHold = 500;

	/// <summary>
	/// Each Rect defaults to zero position and size until Init_Button or the Inspector sets it. A
	/// zero-size Rect contains no point, so an unset button can never be hit.
	/// </summary>
	public Rect ButMainBack;

	public Rect ButMainFB;

	public Rect ButMainCupWin;

	public Rect ButMainRefresh;

	public Rect ButMainChangeName;

	public Rect ButMainChampRanking;

	public Rect ButMainCupChamp;

	public Rect ButMainGroupChamp;

	public Rect ButMainHorseChamp;

	public Rect ButMainWorldRanking;

	public Rect ButMainFriendRanking;

	public Rect ButCMBack;

	public Rect ButCMJockey;

	public Rect ButCMAI;

	public Rect ButCMHistory;

	public Rect ButCMRankPrev;

	public Rect ButCMRankNext;

	public Rect ButCMHistoryJockey;

	public Rect ButCMHistoryAI;

	public Rect ButCMHistoryRankPrev;

	public Rect ButCMHistoryRankNext;

	/// <summary>
	/// Eleven Rects, indices 0 to 10; the other per-horse and delete Rect arrays below use the same
	/// size.
	/// </summary>
	public Rect[] ButCMNoofHorse = new Rect[11];

	public Rect ButCCMBack;

	public Rect ButCCMJockey;

	public Rect ButCCMAI;

	public Rect ButCCMHistory;

	public Rect ButCCMRankPrev;

	public Rect ButCCMRankNext;

	public Rect ButCCMHistoryJockey;

	public Rect ButCCMHistoryAI;

	public Rect ButCCMHistoryRankPrev;

	public Rect ButCCMHistoryRankNext;

	public Rect[] ButCCMNoofHorse = new Rect[11];

	public Rect ButCCMTempRecord;

	public Rect ButCCMINT;

	public Rect ButCCMG1;

	public Rect ButCCMG2;

	public Rect ButCCMG3;

	public Rect ButCCMTempJockey;

	public Rect ButCCMTempAI;

	public Rect ButCCMTempRefresh;

	public Rect ButHMBack;

	public Rect ButHMJockey;

	public Rect ButHMAI;

	public Rect ButHMRankPrev;

	public Rect ButHMRankNext;

	public Rect[] ButHMNoofHorse = new Rect[11];

	public Rect ButChampHorseExit;

	public Rect ButCupChampHorseExit;

	public Rect ButWRBack;

	public Rect ButWRJockey;

	public Rect ButWRAI;

	public Rect ButWRRankPrev;

	public Rect ButWRRankNext;

	public Rect ButCWBack;

	public Rect ButCWFB;

	public Rect ButCWChange;

	public Rect ButCWINT;

	public Rect ButCWG1;

	public Rect ButCWG2;

	public Rect ButCWG3;

	public Rect ButCWJockey;

	public Rect ButCWAI;

	public Rect ButFDBack;

	public Rect ButFDTimeRecord;

	public Rect ButFDAdd;

	public Rect ButFDFacebook;

	public Rect ButFDAddClose;

	public Rect ButFDAddConfirm;

	public Rect ButFDRankPrev;

	public Rect ButFDRankNext;

	public Rect ButFDChange;

	public Rect ButFDINT;

	public Rect ButFDG1;

	public Rect ButFDG2;

	public Rect ButFDG3;

	public Rect ButFDTRJockey;

	public Rect ButFDTRAI;

	public Rect[] ButFDDelete = new Rect[11];

	public Rect ButFDAllRanking;

	public Rect ButFDJockey;

	public Rect ButFDAI;

	public Rect ButFDChampJockey;

	public Rect ButFDChampAI;

	public Rect ButFDCupChampJockey;

	public Rect ButFDCupChampAI;

	/// <summary>
	/// These lSHK floats start at 0 and are not static, so each instance keeps its own values.
	/// </summary>
	public float lSHKBack;

	public float lSHKChangeName;

	public float lSHKButton1;

	public float lSHKButton2;

	public float lSHKButton3;

	public float lSHKButton4;

	public float lSHKButton5;

	public float lSHKButton6;

	public float lSHKButton7;

	public float lSHKRankPrev;

	public float lSHKRankNext;

	public float lSHKAddConfirm;

	/// <summary>
	/// Sized 11, the same as the Rect arrays, so each delete and per-horse button has a float at
	/// the same index.
	/// </summary>
	public float[] lSHKFDDelete = new float[11];

	public float[] lSHKChampNoofHorse = new float[11];

	public float[] lSHKCupChampNoofHorse = new float[11];

	public float lSHKFDJockey;

	public float lSHKFDAI;

	public float lSHKFDChampJockey;

	public float lSHKFDChampAI;

	public float lSHKFDCupChampJockey;

	public float lSHKFDCupChampAI;

	/// <summary>
	/// Each Texture is null unless assigned in the Inspector or by LoadPrivateTexture, which Init
	/// calls.
	/// </summary>
	public Texture TexSH_back_button_light;

	public Texture TexUD_bg;

	public Texture TexUD_add_fds_box;

	public Texture TexUD_add_fds_box_OK_light;

	public Texture TexUD_button_name;

	public Texture TexUD_button_name_light;

	public Texture TexUD_button_name_light_frame;

	public Texture TexUD_ranking2_bar;

	public Texture TexUD_ranking2_bg1;

	public Texture TexUD_ranking2_bg2;

	public Texture TexUD_ranking2_bg3;

	public Texture TexUD_ranking2_btn1_dark;

	public Texture TexUD_ranking2_btn2_dark;

	public Texture TexUD_ranking2_btn3_dark;

	public Texture TexUD_ranking2_btn4_dark;

	public Texture TexUD_ranking_bg1;

	public Texture TexUD_ranking_bg2;

	public Texture TexUD_ranking_bg3;

	public Texture TexUD_Friend_bg1;

	public Texture TexUD_Friend_bg2;

	public Texture TexUD_Friend_bg3;

	public Texture TexUD_btn_REFRESH;

	public Texture TexUD_btn_FB;

	public Texture TexUD_btn_FB_logout;

	public Texture TexUD_btn_light_frame;

	public Texture TexUD_btn_Exchange;

	public Texture TexUD_btn_Table;

	public Texture TexUD_btn_Time;

	public Texture TexUD_btn_add_fds;

	public Texture TexUD_btn_add_fds2;

	public Texture TexUD_btn_AI;

	public Texture TexUD_btn_Jockey;

	public Texture TexUD_btn_Delete_Fds;

	public Texture TexUD_btn_Delete_Fds_light;

	public Texture TexUD_btn_HISTORY;

	public Texture TexUD_btn_jockey_AI_CUP;

	public Texture TexUD_btn_jockey_myself_CUP;

	public Texture TexUD_btn_organization;

	public Texture TexUD_btn_jockey_AIxMyself;

	public Texture TexUD_btn_jockey_AIxMyself_box;

	public Texture TexUD_btn_jockey_AI_HORSE;

	public Texture TexUD_btn_jockey_myself_HORSE;

	public Texture TexUD_ranking2_btn;

	public Texture TexUD_ranking2_btn_L_dark;

	public Texture TexUD_ranking2_btn_R_dark;

	public Texture TexUD_ranking_page_L;

	public Texture TexUD_ranking_page_L_light;

	public Texture TexUD_ranking_page_R;

	public Texture TexUD_ranking_page_R_light;

	public Texture TexUD_ranking_palyer_bar;

	public Texture TexUD_season6STAR_bg1;

	public Texture TexUD_season6STAR_bg2;

	public Texture TexUD_season6STAR_bg3;

	public Texture TexUD_season_palyer_bar;

	public Texture TexUD_list_season_box;

	public Texture TexUD_TP_PIC;

	/// <summary>
	/// Five entries, indices 0 to 4.
	/// </summary>
	public Texture[] TexHI_number_tag = new Texture[5];

	public Texture TexUD_history1;

	public Texture TexUD_history2;

	public Texture TexUD_history3;

	public Texture TexUD_season_data_bg_cut1;

	public Texture TexUD_season_data_bg_cut2;

	public Texture TexUD_season_data_bg_cut3;

	public Texture TexUD_season_data_btn_light_frame;

	public Texture TexUD_ranking2_box;

	public Texture TexUD_btn_jockey_AI_TIME;

	public Texture TexUD_btn_jockey_myself_TIME;

	public Texture TexHI_btn_NOTICE_frame_light;

	public Texture TexUD_btn_6star_select_box;

	public Texture TexUD_btn_6star_select;

	public Texture TexUD_btn_6star_select_light;

	public Texture TexUD_btn_6star_select_2;

	public Texture TexUD_btn_6star_select_2_light;

	public Texture TexUD_total_title;

	public Texture TexUD_history_total_cut1;

	public Texture TexUD_history_total_cut2;

	public Texture TexUD_history_total_cut3;

	public Texture TexUD_6STAR_data_bg_cut_1;

	public Texture TexUD_6STAR_data_bg_cut_2;

	public Texture TexUD_6STAR_data_bg_cut_3;

	/// <summary>
	/// lRefreshTime and lTempRefreshTime start at 0.
	/// </summary>
	public float lRefreshTime;

	public float lTempRefreshTime;

	/// <summary>
	/// Init sets this back to 0 each time it runs, whatever the Inspector or an earlier screen left
	/// here.
	/// </summary>
	public int lMainScreen;

	/// <summary>
	/// The screen selectors default to 2 and the history types to 1. Because these fields are
	/// public and serialized, scene values take precedence over these initializers.
	/// </summary>
	public int lChampScreen = 2;

	public int lCupChampScreen = 2;

	public int lHorseChampScreen = 2;

	public int lChampHistory;

	public int lChampHistoryType = 1;

	public int lCupChampHistory;

	public int lCupChampTempRecord;

	public int lCupChampHistoryType = 1;

	public int lHorseChampHistory;

	public int lHorseChampHistoryType = 1;

	public int lWorldScreen = 2;

	/// <summary>
	/// lCupWinClass starts at 8, and lCupWinINT and lCupSelect start at 1.
	/// </summary>
	public int lCupWinClass = 8;

	public int lCupWinINT = 1;

	public int lCupSelect = 1;

	public int lFullWinShow;

	public int lFDScreen;

	public int lFBCupWinShow;

	public int lFDAddFriend;

	public int lCMDisplayNoofHorse;

	/// <summary>
	/// These interval floats start at 0.
	/// </summary>
	public float lgetFBPicInternal;

	public float lgetCupWinPicInternal;

	/// <summary>
	/// These three flags start false, and Init does not touch them.
	/// </summary>
	public bool lSelectDeleteMember;

	public bool lSelectStartCupChamp;

	public bool lSelectFriendRanking;

	/// <summary>
	/// Unity calls Start once, before the first Update while the component is enabled. It holds no
	/// logic of its own, so all setup lives in Init. Start is virtual, so a subclass may replace
	/// it.
	/// </summary>
	public virtual void Start()
	{
		Init();
	}

	/// <summary>
	/// Setup runs in a fixed order: audio, then buttons, then textures, then screen state and the
	/// message. Init only assigns fields, so calling it again repeats the same setup, except that
	/// it never clears lFirstMsg.
	/// </summary>
	public virtual void Init()
	{
		// Passes 1 as the channel argument before anything else runs.
		SoundF.Prepare_AudioChannel(1);
		// Fills the button Rects. Until this runs, those Rects are zero-sized and cannot be hit.
		Init_Button();
		// Runs after Init_Button, and its textures replace the null Texture fields declared above.
		LoadPrivateTexture();
		// Clears the static loading-bar flag. Because it is static, this also affects anything
		// else that reads the flag.
		MsgBoxF.gShowLoadingBar = false;
		lMainScreen = 0;
		// The message is queued if either count is positive. For example, gUserRegInfoCoin 0 and
		// gUserRegFBCoin 5 pass the test. If both counts are 0 or below, nothing here changes, and
		// lFirstMsg keeps its earlier value, which is false by default.
		if (HorseInfoF.gUserRegInfoCoin > 0 || HorseInfoF.gUserRegFBCoin > 0)
		{
			lFirstMsg = true;
			// The mode, people and text fields are all static on MsgBoxF, so this message replaces
			// whatever message was set there before.
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			// Writes index 1, so gMessage must have at least two entries or this line throws.
			MsgBoxF.gMessage[1] = TxtF.MSG_GetFreeDiamonds;
		}
	}
}
