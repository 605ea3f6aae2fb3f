/*
 * Holds the game's interface text and a set of text-scale vectors as static fields, and fills them
 * in for one language at a time. Init_Text reads the language number from PubF.gLang and first
 * calls Init_Font to set the scale vectors. It then calls the one per-language method that
 * overwrites the string fields with that language's wording. All state is static, so every caller
 * sees the same values, and they stay in force until the next Init_Text call replaces them; a
 * language method overwrites only the fields it assigns, so anything it skips keeps its earlier
 * value. Init_NameFont stands apart from this shared state: it returns a scale vector chosen from
 * a size code and a language number, and stores nothing.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

/// <summary>
/// Unity serializes only instance fields, so neither this attribute nor the MonoBehaviour base puts
/// any of the static values below into scenes, prefabs or the Inspector. They exist only in memory
/// and start from their initializers on each launch, until Init_Text fills them.
/// </summary>
[Serializable]
public class TxtF : MonoBehaviour
{
    /// <summary>
    /// Tab captions. Like most string fields here, this one starts as String.Empty, so code that
    /// reads it before any language is loaded gets an empty caption rather than null. Every
    /// language method shown assigns all six Tag_ fields.
    /// </summary>
    public static string Tag_Purchase = String.Empty;

    public static string Tag_HorseDetail = String.Empty;

    public static string Tag_Train = String.Empty;

    public static string Tag_Item = String.Empty;

    public static string Tag_Race = String.Empty;

    public static string Tag_Retire = String.Empty;

    /// <summary>
    /// Labels for horse attributes, race tables, rankings and record screens. Each one is
    /// String.Empty until a language method assigns it, and it is overwritten again on every later
    /// Init_Text call for a language that sets it.
    /// </summary>
    public static string TXT_Speed = String.Empty;

    public static string TXT_Stamina = String.Empty;

    public static string TXT_Start = String.Empty;

    public static string TXT_Turn = String.Empty;

    public static string TXT_Temper = String.Empty;

    public static string TXT_OptimalDistance = String.Empty;

    public static string TXT_Distance = String.Empty;

    public static string TXT_Sex = String.Empty;

    public static string TXT_SexM = String.Empty;

    public static string TXT_SexF = String.Empty;

    public static string TXT_Weight = String.Empty;

    public static string TXT_AllowTrain = String.Empty;

    public static string TXT_Age = String.Empty;

    public static string TXT_Rating = String.Empty;

    public static string TXT_Style = String.Empty;

    public static string TXT_Father = String.Empty;

    public static string TXT_Mother = String.Empty;

    /// <summary>
    /// Unit suffix for distances. The language methods give it "M", "米" or "m", so it is a short
    /// token, not a word.
    /// </summary>
    public static string TXT_Meter = String.Empty;

    public static string TXT_GLand = String.Empty;

    public static string TXT_DLand = String.Empty;

    /// <summary>
    /// Despite the name, the text assigned to this field reports that a horse does not meet a
    /// race's entry conditions ("Unqualified" in the English method). Go by the assigned text when
    /// choosing where to show it.
    /// </summary>
    public static string TXT_Valid_Race = String.Empty;

    public static string TXT_Rating100 = String.Empty;

    public static string TXT_Rating130 = String.Empty;

    public static string TXT_Race16 = String.Empty;

    public static string TXT_Race22 = String.Empty;

    public static string TXT_Race25 = String.Empty;

    public static string TXT_Race30 = String.Empty;

    public static string TXT_Win3 = String.Empty;

    public static string TXT_A4 = String.Empty;

    public static string TXT_HorseName = String.Empty;

    public static string TXT_JockeyName = String.Empty;

    public static string TXT_Draw = String.Empty;

    public static string TXT_RunningStyle = String.Empty;

    public static string TXT_Ability = String.Empty;

    /// <summary>
    /// The English method assigns "Strength" here, while the Chinese and Japanese methods assign
    /// words for popularity, so the wording differs in meaning from one language to another.
    /// </summary>
    public static string TXT_Chance = String.Empty;

    public static string TXT_OverWeight = String.Empty;

    public static string TXT_LessWeight = String.Empty;

    public static string TXT_GatePerform = String.Empty;

    public static string TXT_SpeedUp = String.Empty;

    public static string TXT_SlowDown = String.Empty;

    public static string TXT_Whip = String.Empty;

    /// <summary>
    /// Assigned twice inside each language method, in the race-display block and again in the
    /// sectional-time block. The later assignment is the value left in the field, so a wording
    /// change has to be made at the later line, or at both.
    /// </summary>
    public static string TXT_Last400 = String.Empty;

    public static string TXT_Rank = String.Empty;

    public static string TXT_No = String.Empty;

    public static string TXT_WinDistance = String.Empty;

    public static string TXT_FinishTime = String.Empty;

    public static string TXT_SectionalTime = String.Empty;

    public static string TXT_WT = String.Empty;

    public static string TXT_JockeyPrize = String.Empty;

    public static string TXT_Prize = String.Empty;

    public static string TXT_RecordTime = String.Empty;

    public static string TXT_RecordTimeMe = String.Empty;

    public static string TXT_RecordTimeAI = String.Empty;

    public static string TXT_UserName = String.Empty;

    public static string TXT_NoofHorse = String.Empty;

    public static string TXT_TopJockey = String.Empty;

    public static string TXT_TopAI = String.Empty;

    public static string TXT_JockeyRecord = String.Empty;

    public static string TXT_TrainerRecord = String.Empty;

    public static string TXT_Jockey = String.Empty;

    public static string TXT_Trainer = String.Empty;

    public static string TXT_HorseRecord = String.Empty;

    public static string TXT_FacebookFriend = String.Empty;

    public static string TXT_LoginID = String.Empty;

    public static string TXT_AddFriend = String.Empty;

    public static string TXT_FriendLoginID = String.Empty;

    public static string TXT_ChampTitle = String.Empty;

    public static string TXT_JChampTitle = String.Empty;

    public static string TXT_ChampHistoryTitle = String.Empty;

    public static string TXT_JChampHistoryTitle = String.Empty;

    public static string TXT_ChampPeriod = String.Empty;

    public static string TXT_SysInfo = String.Empty;

    public static string TXT_Events = String.Empty;

    public static string TXT_HorseGlass = String.Empty;

    public static string TXT_CupChampTitle = String.Empty;

    public static string TXT_JCupChampTitle = String.Empty;

    public static string TXT_CupChampBestRecord = String.Empty;

    public static string TXT_StartCupChamp = String.Empty;

    public static string TXT_CupChampTempRecord = String.Empty;

    public static string TXT_CupChampStop = String.Empty;

    public static string TXT_CupChampTotalAI = String.Empty;

    public static string TXT_CupChampTotalJockey = String.Empty;

    public static string TXT_CupChampHistoryTitle = String.Empty;

    public static string TXT_JCupChampHistoryTitle = String.Empty;

    public static string TXT_FindPlayer = String.Empty;

    public static string TXT_SelectRegion = String.Empty;

    /// <summary>
    /// Five slots, of which only 1 to 4 are ever assigned, so slot 0 stays null. Each assigned
    /// string begins with its own index digit as literal text. The four text methods assign the
    /// same four strings, so this array does not change when the language changes.
    /// </summary>
    public static string[] TXT_DisplayLangOnly = new string[5];

    /// <summary>
    /// Trainer-side championship titles. The array has seven slots, and the language methods assign
    /// only 1 to 6, so index 0 stays null and callers must index from 1.
    /// </summary>
    public static string[] TXT_HorseChampTitle = new string[7];

    /// <summary>
    /// Jockey-side counterpart of TXT_HorseChampTitle, paired by index. For example, in English
    /// slot 3 holds "Sprint Championships - Jockey" where the trainer array holds "Sprint
    /// Championships - Trainer". It has the same seven slots, with slot 0 left null.
    /// </summary>
    public static string[] TXT_JHorseChampTitle = new string[7];

    public static string TXT_KeyCode = String.Empty;

    public static string TXT_WinHorseName = String.Empty;

    public static string TXT_WinHorseDistance = String.Empty;

    public static string TXT_WinHorseStatus = String.Empty;

    public static string TXT_WinHorseRegister = String.Empty;

    public static string TXT_WinHorseBegin = String.Empty;

    public static string TXT_WinHorseSemi1 = String.Empty;

    public static string TXT_WinHorseSemi2 = String.Empty;

    public static string TXT_WinHorseFinal = String.Empty;

    public static string TXT_WinHorseReady = String.Empty;

    public static string TXT_WinHorseRegisterCut = String.Empty;

    public static string TXT_WinHorseStart = String.Empty;

    public static string TXT_WinHorseRegHorse = String.Empty;

    public static string TXT_RunAI = String.Empty;

    public static string TXT_First400 = String.Empty;

    public static string TXT_Last800 = String.Empty;

    public static string TXT_TRPos = String.Empty;

    public static string TXT_ClickSpeed = String.Empty;

    public static string TXT_Last300 = String.Empty;

    public static string TXT_Last200 = String.Empty;

    public static string TXT_Last100 = String.Empty;

    public static string TXT_RunAIInside = String.Empty;

    public static string TXT_RunAIMiddle = String.Empty;

    public static string TXT_RunAIOutSide = String.Empty;

    public static string TXT_RunAIHitFast = String.Empty;

    public static string TXT_RunAIHitMedium = String.Empty;

    public static string TXT_RunAIHitSlow = String.Empty;

    public static string TXT_FastTrain = String.Empty;

    public static string TXT_ExtendLife = String.Empty;

    public static string TXT_BlueFire = String.Empty;

    public static string TXT_FastTrainDetail = String.Empty;

    public static string TXT_ExtendLifeDetail = String.Empty;

    public static string TXT_BlueFireDetail = String.Empty;

    /// <summary>
    /// Message texts. Names ending in 1 and 2 form pairs: a language that splits the message puts
    /// one half in each field, and a language that fits it in one string puts it all in the first
    /// field and sets the second to String.Empty. Code that shows such a message therefore has to
    /// allow for an empty second part.
    /// </summary>
    public static string MSG_NewUser1 = String.Empty;

    public static string MSG_NewUser2 = String.Empty;

    public static string MSG_ConfirmGiveup1 = String.Empty;

    public static string MSG_NoCoin1 = String.Empty;

    public static string MSG_NoSpace = String.Empty;

    public static string MSG_Disconnect = String.Empty;

    public static string MSG_DataError = String.Empty;

    public static string MSG_LoginFault1 = String.Empty;

    public static string MSG_LoginFault2 = String.Empty;

    public static string MSG_NoCredit = String.Empty;

    public static string MSG_ConfirmRegister = String.Empty;

    public static string MSG_HorseNotFull = String.Empty;

    public static string MSG_SelectJockey = String.Empty;

    public static string MSG_HorseTooBad = String.Empty;

    public static string MSG_Carrot = String.Empty;

    public static string MSG_EatGrass1 = String.Empty;

    public static string MSG_EatGrass2 = String.Empty;

    public static string MSG_BigCarrot = String.Empty;

    public static string MSG_VTM = String.Empty;

    public static string MSG_Wheat = String.Empty;

    public static string MSG_Beer = String.Empty;

    public static string MSG_Mints = String.Empty;

    public static string MSG_Ginseng = String.Empty;

    public static string MSG_TrainRun1 = String.Empty;

    public static string MSG_TrainRun2 = String.Empty;

    public static string MSG_TrainRun3 = String.Empty;

    public static string MSG_FrontRun1 = String.Empty;

    public static string MSG_FrontRun2 = String.Empty;

    public static string MSG_BackRun1 = String.Empty;

    public static string MSG_BackRun2 = String.Empty;

    public static string MSG_GateRun1 = String.Empty;

    public static string MSG_GateRun2 = String.Empty;

    public static string MSG_NotUpgradeItem = String.Empty;

    public static string MSG_ItemIsTop = String.Empty;

    public static string MSG_Age10Retire = String.Empty;

    public static string MSG_SystemError = String.Empty;

    public static string MSG_AccountBlock = String.Empty;

    public static string MSG_NameLength = String.Empty;

    public static string MSG_UserNameLength = String.Empty;

    public static string MSG_StopShop = String.Empty;

    public static string MSG_BuySuccess = String.Empty;

    public static string MSG_BuyError = String.Empty;

    public static string MSG_BuyWait = String.Empty;

    public static string MSG_PostFacebook = String.Empty;

    public static string MSG_PostUserFacebook = String.Empty;

    public static string MSG_PostCupWinFacebook = String.Empty;

    public static string MSG_RacingFirstTime1 = String.Empty;

    public static string MSG_RacingFirstTime2 = String.Empty;

    public static string MSG_PostFacebookError = String.Empty;

    public static string MSG_ConnectFacebookError = String.Empty;

    public static string MSG_FirstRegDoubleItem = String.Empty;

    public static string MSG_GetFreeDiamonds = String.Empty;

    public static string MSG_PostFBGetCredits = String.Empty;

    public static string MSG_PaymentRetry = String.Empty;

    public static string MSG_ResultErrorRetry = String.Empty;

    public static string MSG_ResultError = String.Empty;

    public static string MSG_ResultConnectErrorRetry = String.Empty;

    public static string MSG_ResultConnectError = String.Empty;

    public static string MSG_InputMemberID = String.Empty;

    public static string MSG_MemberIDNotFound = String.Empty;

    public static string MSG_MemberIDExist = String.Empty;

    public static string MSG_MemberIDOK = String.Empty;

    public static string MSG_DeleteMember = String.Empty;

    public static string MSG_FacebookLogout = String.Empty;

    public static string MSG_BuyItemX3 = String.Empty;

    public static string MSG_BuyOver100_1 = String.Empty;

    public static string MSG_BuyOver100_2 = String.Empty;

    public static string MSG_BuyHorseFromGift = String.Empty;

    public static string MSG_TransferHorse = String.Empty;

    public static string MSG_BuyHorseFromGiftError = String.Empty;

    public static string MSG_TransferHorseSuccess = String.Empty;

    public static string MSG_CupChampNotStart = String.Empty;

    public static string MSG_CupChampFinish = String.Empty;

    public static string MSG_ConfirmStartCupChamp = String.Empty;

    public static string MSG_CupChampPeriod = String.Empty;

    public static string MSG_PleaseLoginFirst = String.Empty;

    public static string MSG_ConfirmSelectFlag = String.Empty;

    public static string MSG_KeyCodeNotFound = String.Empty;

    public static string MSG_KeyCodeUsed = String.Empty;

    public static string MSG_Registered = String.Empty;

    public static string MSG_HorseRegisterOneTime = String.Empty;

    public static string MSG_HorseDistanceError = String.Empty;

    public static string MSG_HorseWinG1 = String.Empty;

    public static string MSG_RegisterWinHorse = String.Empty;

    public static string MSG_RegisterTimeup = String.Empty;

    public static string MSG_RaceNotStart = String.Empty;

    public static string MSG_NoHorseRegister = String.Empty;

    public static string MSG_ConfirmQuit = String.Empty;

    public static string MSG_SchText = String.Empty;

    /// <summary>
    /// Button captions. They begin as String.Empty and are replaced by each language method shown.
    /// </summary>
    public static string BTN_BuyHorse = String.Empty;

    public static string BTN_BuyHorseConfirm = String.Empty;

    public static string BTN_BuyHorseGiveup = String.Empty;

    public static string BTN_Carrot = String.Empty;

    public static string BTN_EatGrass = String.Empty;

    public static string BTN_BigCarrot = String.Empty;

    public static string BTN_VTM = String.Empty;

    public static string BTN_Wheat = String.Empty;

    public static string BTN_Beer = String.Empty;

    public static string BTN_Mints = String.Empty;

    public static string BTN_Ginseng = String.Empty;

    public static string BTN_TrainRun1 = String.Empty;

    public static string BTN_TrainRun2 = String.Empty;

    public static string BTN_TrainRun3 = String.Empty;

    public static string BTN_FrontRun = String.Empty;

    public static string BTN_BackRun = String.Empty;

    public static string BTN_GateRun = String.Empty;

    public static string BTN_RegisterRace = String.Empty;

    public static string BTN_ChangeJockey = String.Empty;

    public static string BTN_MeJockey = String.Empty;

    public static string BTN_Run = String.Empty;

    public static string BTN_NormalTrain = String.Empty;

    public static string BTN_SpecialTrain = String.Empty;

    public static string BTN_SD = String.Empty;

    public static string BTN_HD = String.Empty;

    public static string BTN_Register = String.Empty;

    public static string BTN_Confirm = String.Empty;

    public static string BTN_JockeyRank = String.Empty;

    public static string BTN_TrainerRank = String.Empty;

    public static string BTN_FullCupWin = String.Empty;

    public static string BTN_FacebookRecord = String.Empty;

    public static string BTN_CupWinMe = String.Empty;

    public static string BTN_CupWinAI = String.Empty;

    public static string BTN_Championship = String.Empty;

    public static string BTN_WorldRanking = String.Empty;

    public static string BTN_TransferHorse = String.Empty;

    public static string BTN_HorseChamp = String.Empty;

    public static string BTN_CupWinChamp = String.Empty;

    public static string BTN_UserGroupChamp = String.Empty;

    public static string BTN_RLSelectJockey = String.Empty;

    public static string BTN_RLSelectAI = String.Empty;

    /// <summary>
    /// Unlike the fields above, the TRM_ and WIN_ fields have no initializer, so they are null, not
    /// empty, until Init_EnglishText, Init_ChineseText, Init_JapaneseText or Init_SimpChineseText
    /// assigns them. A read before Init_Text has run with one of those languages yields null.
    /// </summary>
    public static string TRM_Msg1;

    public static string TRM_Msg2;

    public static string TRM_Msg3;

    public static string TRM_Msg4;

    public static string TRM_Msg5;

    public static string TRM_Msg6;

    public static string TRM_Msg7;

    public static string TRM_Msg8;

    public static string TRM_Msg9;

    public static string TRM_Msg10;

    /// <summary>
    /// Labels for finishing margins, from a dead heat up through fractions of a length, plus the
    /// texts for no record and a large gap. Like the TRM_ fields, they are null until a language
    /// method sets them.
    /// </summary>
    public static string WIN_Level;

    public static string WIN_Nose;

    public static string WIN_ShortHead;

    public static string WIN_Head;

    public static string WIN_Neck;

    public static string WIN_1Over4;

    public static string WIN_1Over2;

    public static string WIN_3Over4;

    public static string WIN_1Body;

    /// <summary>
    /// WIN_Body differs from the other WIN_ labels. The English and Japanese methods set it to
    /// String.Empty, while both Chinese methods set it to a unit word with a leading space, so its
    /// content varies by language.
    /// </summary>
    public static string WIN_Body;

    public static string WIN_Nil;

    public static string WIN_Lost;

    /// <summary>
    /// Starts as String.Empty. Each language method replaces it with text telling the player that
    /// saved data is unusable.
    /// </summary>
    public static string MSG_DataSaveError = String.Empty;

    /// <summary>
    /// Two-line entry-condition captions: slot 0 holds the first line and slot 1 the second. Each
    /// array in this group has exactly two slots.
    /// </summary>
    public static string[] IRE_NoValidDistance = new string[2];

    public static string[] IRE_RunDerby = new string[2];

    /// <summary>
    /// Each of the four text methods assigns only slot 0 of this array, so slot 1 stays null in
    /// every language, unlike the other IRE_ arrays.
    /// </summary>
    public static string[] IRE_Age4 = new string[2];

    public static string[] IRE_Point100 = new string[2];

    public static string[] IRE_Point130 = new string[2];

    public static string[] IRE_Win1G3 = new string[2];

    public static string[] IRE_Win3W = new string[2];

    public static string[] IRE_Win1G1 = new string[2];

    public static string[] IRE_Win3G1 = new string[2];

    public static string[] IRE_WinRace16 = new string[2];

    public static string[] IRE_WinRace22 = new string[2];

    public static string[] IRE_WinRace25 = new string[2];

    public static string[] IRE_WinRace30 = new string[2];

    /// <summary>
    /// Event names. The array has eighteen slots and the language methods fill only 1 to 17, so
    /// slot 0 stays null. Slots 9 to 14 carry the same championship names as TXT_HorseChampTitle
    /// slots 1 to 6, offset by 8; for example, English slot 10 is "Mares' Championships", matching
    /// title slot 2.
    /// </summary>
    public static string[] EVE_Event = new string[18];

    /// <summary>
    /// Text scale vectors set by Init_Font. The digits in each name do not reliably give the stored
    /// numbers; for language 1, gFont_08_08 holds (0.83, 0.85, 0). Six of these are fixed with a
    /// nonzero z, and the other eleven depend on the language and always get z = 0.
    /// </summary>
    public static Vector3 gFont_1_1_2;

    public static Vector3 gFont_08_08;

    /// <summary>
    /// Fields with the _J suffix match their plain counterparts in the branches for languages 1, 2
    /// and 4. They differ only in the branch shared by languages 3 and 5; for example,
    /// gFont_08_08_J is (0.9, 0.92, 0) there while gFont_08_08 is (1.15, 1.1, 0).
    /// </summary>
    public static Vector3 gFont_08_08_J;

    public static Vector3 gFont_11_12;

    public static Vector3 gFont_11_11;

    public static Vector3 gFont_14_14;

    public static Vector3 gFont_15_15;

    public static Vector3 gFont_18_18;

    public static Vector3 gFont_08_1_2;

    public static Vector3 gFont_09_1_2;

    public static Vector3 gFont_12_12_2;

    public static Vector3 gFont_1_1;

    public static Vector3 gFont_18_18_1;

    public static Vector3 gFont_15_15_2;

    public static Vector3 gFont_09_09;

    public static Vector3 gFont_11_11_J;

    public static Vector3 gFont_1_1_J;

    /// <summary>
    /// Entry point for loading a language. It sets the scale vectors, then fills the strings for
    /// PubF.gLang. Because the language methods overwrite the shared static fields, a language
    /// switch only needs another call to this method after PubF.gLang changes.
    /// </summary>
    public static void Init_Text()
    {
        // Runs before the language test, so the scale vectors are set even when gLang matches no
        // branch below. In that case, for example with gLang = 0, no text method runs and every
        // string keeps its previous value: String.Empty or null at startup, or the text of an
        // earlier call.
        Init_Font(PubF.gLang);
        // Each branch calls exactly one text method and returns, so only one language's
        // assignments run per call. The tests use the same numbers as Init_Font: 1 English, 2
        // traditional Chinese, 3 Japanese, 4 simplified Chinese and 5 the Korea method.
        if (PubF.gLang == 1)
        {
            Init_EnglishText();
            return;
        }
        if (PubF.gLang == 2)
        {
            Init_ChineseText();
            return;
        }
        if (PubF.gLang == 3)
        {
            Init_JapaneseText();
            return;
        }
        if (PubF.gLang == 4)
        {
            Init_SimpChineseText();
            return;
        }
        // Init_Font puts language 5 in the same scale branch as language 3, so both get the same
        // vectors even though they have separate text methods.
        if (PubF.gLang == 5)
        {
            Init_KoreaText();
            return;
        }
    }

    /// <summary>
    /// Sets every gFont_ vector for language lLang. The six fixed vectors are written first,
    /// whatever the language; then one branch writes the eleven language-dependent vectors. An
    /// lLang outside 1 to 5 leaves those eleven unchanged, which means zero vectors (0, 0, 0) if no
    /// earlier call set them.
    /// </summary>
    public static void Init_Font(int lLang)
    {
        // These six fixed vectors are the only ones with a nonzero z: five get z = 2 and
        // gFont_18_18_1 gets z = 1. None of the language branches below touches them.
        gFont_1_1_2 = new Vector3(1f, 1f, 2f);
        gFont_08_1_2 = new Vector3(0.9f, 1f, 2f);
        gFont_09_1_2 = new Vector3(0.9f, 1f, 2f);
        gFont_12_12_2 = new Vector3(1.2f, 1.2f, 2f);
        gFont_15_15_2 = new Vector3(1.5f, 1.5f, 2f);
        // Its x and y match the 1.8 that gFont_18_18 gets for languages 2 to 5, but its z is 1 and
        // it never changes with the language.
        gFont_18_18_1 = new Vector3(1.8f, 1.8f, 1f);
        // Language 1 gets the smallest scales. For example, gFont_18_18 is 1.6 here against 1.8 in
        // every other branch, and gFont_15_15 is 1.3 against 1.5.
        if (lLang == 1)
        {
            // The plain and _J versions get equal values in this branch, so for English the _J
            // fields are interchangeable with their plain counterparts.
            gFont_08_08 = new Vector3(0.83f, 0.85f, 0f);
            gFont_08_08_J = new Vector3(0.83f, 0.85f, 0f);
            gFont_09_09 = new Vector3(0.9f, 0.9f, 0f);
            gFont_11_12 = new Vector3(1f, 1.1f, 0f);
            gFont_11_11 = new Vector3(1f, 1f, 0f);
            gFont_11_11_J = new Vector3(1f, 1f, 0f);
            gFont_1_1_J = new Vector3(1f, 1f, 0f);
            gFont_14_14 = new Vector3(1.15f, 1.15f, 0f);
            gFont_15_15 = new Vector3(1.3f, 1.3f, 0f);
            gFont_18_18 = new Vector3(1.6f, 1.6f, 0f);
            gFont_1_1 = new Vector3(0.8f, 1f, 0f);
            return;
        }
        // Traditional Chinese uses scales of about 1.1 to 1.8. Every value in this branch equals
        // the value in the language 4 branch, so a change meant for both Chinese scripts must be
        // made in both places.
        if (lLang == 2)
        {
            gFont_08_08 = new Vector3(1.15f, 1.1f, 0f);
            gFont_08_08_J = new Vector3(1.15f, 1.1f, 0f);
            gFont_09_09 = new Vector3(1.15f, 1.1f, 0f);
            gFont_11_12 = new Vector3(1.4f, 1.4f, 0f);
            gFont_11_11 = new Vector3(1.15f, 1.1f, 0f);
            gFont_11_11_J = new Vector3(1.15f, 1.1f, 0f);
            gFont_1_1_J = new Vector3(1.15f, 1.1f, 0f);
            gFont_14_14 = new Vector3(1.4f, 1.4f, 0f);
            gFont_15_15 = new Vector3(1.5f, 1.5f, 0f);
            gFont_18_18 = new Vector3(1.8f, 1.8f, 0f);
            gFont_1_1 = new Vector3(1f, 1f, 0f);
            return;
        }
        // Japanese and the Korea setting share this branch. It is the only one where the _J fields
        // differ from their plain counterparts, and each _J value is narrower in x: for example,
        // gFont_1_1_J is (0.8, 1.1, 0) while gFont_1_1 is (0.75, 1, 0) and gFont_11_11_J is (0.85,
        // 1.1, 0).
        if (lLang == 3 || lLang == 5)
        {
            gFont_08_08 = new Vector3(1.15f, 1.1f, 0f);
            gFont_08_08_J = new Vector3(0.9f, 0.92f, 0f);
            gFont_09_09 = new Vector3(1f, 1f, 0f);
            gFont_11_12 = new Vector3(0.98f, 1.1f, 0f);
            gFont_11_11 = new Vector3(1.1f, 1.1f, 0f);
            gFont_11_11_J = new Vector3(0.85f, 1.1f, 0f);
            gFont_1_1_J = new Vector3(0.8f, 1.1f, 0f);
            gFont_14_14 = new Vector3(1.15f, 1.15f, 0f);
            gFont_15_15 = new Vector3(1.5f, 1.5f, 0f);
            gFont_18_18 = new Vector3(1.8f, 1.8f, 0f);
            gFont_1_1 = new Vector3(0.75f, 1f, 0f);
            return;
        }
        // Same numbers as the language 2 branch. Each branch returns after its last assignment, so
        // at most one branch runs per call.
        if (lLang == 4)
        {
            gFont_08_08 = new Vector3(1.15f, 1.1f, 0f);
            gFont_08_08_J = new Vector3(1.15f, 1.1f, 0f);
            gFont_09_09 = new Vector3(1.15f, 1.1f, 0f);
            gFont_11_12 = new Vector3(1.4f, 1.4f, 0f);
            gFont_11_11 = new Vector3(1.15f, 1.1f, 0f);
            gFont_11_11_J = new Vector3(1.15f, 1.1f, 0f);
            gFont_1_1_J = new Vector3(1.15f, 1.1f, 0f);
            gFont_14_14 = new Vector3(1.4f, 1.4f, 0f);
            gFont_15_15 = new Vector3(1.5f, 1.5f, 0f);
            gFont_18_18 = new Vector3(1.8f, 1.8f, 0f);
            gFont_1_1 = new Vector3(1f, 1f, 0f);
            return;
        }
    }

    /// <summary>
    /// Returns a name-text scale for size code lSize (1 to 6) and language lLang, without touching
    /// any field. Languages 1, 2 and 3 each have their own table, 4 and 5 share one, and any other
    /// combination gives the zero vector.
    /// </summary>
    public static Vector3 Init_NameFont(int lSize, int lLang)
    {
        // Default result. It is returned unchanged for an unknown language or for a size code
        // outside 1 to 6, so callers receive (0, 0, 0) rather than an error.
        Vector3 vector = default(Vector3);
        // Each case returns at once. A size code that matches no case falls out of the switch with
        // vector still zero, then reaches the check for languages 4 and 5 further down.
        if (lLang == 1)
        {
            switch (lSize)
            {
                case 1:
                    // Worked lookup: Init_NameFont(1, 1) takes this case and returns (0.85, 1, 0).
                    // In this table sizes 3 and 4 give the same result, (1.15, 1.15, 0).
                    vector = new Vector3(0.85f, 1f, 0f);
                    return vector;
                case 2:
                    vector = new Vector3(1f, 1f, 0f);
                    return vector;
                case 3:
                    vector = new Vector3(1.15f, 1.15f, 0f);
                    return vector;
                case 4:
                    vector = new Vector3(1.15f, 1.15f, 0f);
                    return vector;
                case 5:
                    vector = new Vector3(1.1f, 1.1f, 0f);
                    return vector;
                case 6:
                    // Size 6 is the narrowest entry in the English table, with x = 0.75 and y = 1.
                    // This matches gFont_1_1 in Init_Font's language 1 branch only by value, since
                    // this method never reads the fields.
                    vector = new Vector3(0.75f, 1f, 0f);
                    return vector;
            }

        }
        else if (lLang == 2)
        {
            // Traditional Chinese table. Its six entries equal those of the shared table for
            // languages 4 and 5 below, so Init_NameFont(3, 2) and Init_NameFont(3, 4) both give
            // (1.4, 1.4, 0).
            switch (lSize)
            {
                case 1:
                    vector = new Vector3(1f, 1f, 0f);
                    return vector;
                case 2:
                    vector = new Vector3(1.15f, 1.1f, 0f);
                    return vector;
                case 3:
                    vector = new Vector3(1.4f, 1.4f, 0f);
                    return vector;
                case 4:
                    vector = new Vector3(1.4f, 1.4f, 0f);
                    return vector;
                case 5:
                    vector = new Vector3(1.1f, 1.1f, 0f);
                    return vector;
                case 6:
                    vector = new Vector3(1f, 1f, 0f);
                    return vector;
            }

        }
        else if (lLang == 3)
        {
            // Japanese table. It is the only one where sizes 3 and 4 differ: Init_NameFont(2, 3)
            // returns (0.68, 0.95, 0) and Init_NameFont(4, 3) returns (0.8, 1.1, 0).
            switch (lSize)
            {
                case 1:
                    vector = new Vector3(1f, 1f, 0f);
                    return vector;
                case 2:
                    vector = new Vector3(0.68f, 0.95f, 0f);
                    return vector;
                case 3:
                    vector = new Vector3(1.1f, 1.2f, 0f);
                    return vector;
                case 4:
                    vector = new Vector3(0.8f, 1.1f, 0f);
                    return vector;
                case 5:
                    vector = new Vector3(1.1f, 1.1f, 0f);
                    return vector;
                case 6:
                    vector = new Vector3(0.7f, 1f, 0f);
                    return vector;
            }

        }
        // Reached by languages 1 to 3 only when the size code matched no case, and by every other
        // language. It returns the zero vector for any language except 4 and 5; for example,
        // Init_NameFont(7, 1) ends here with (0, 0, 0).
        if (lLang != 4 && lLang != 5)
        {
            return vector;
        }
        // Table shared by languages 4 and 5. Unlike Init_Font, which groups language 5 with
        // Japanese, this method gives language 5 the simplified Chinese values.
        switch (lSize)
        {
            case 1:
                vector = new Vector3(1f, 1f, 0f);
                return vector;
            case 2:
                vector = new Vector3(1.15f, 1.1f, 0f);
                return vector;
            case 3:
                vector = new Vector3(1.4f, 1.4f, 0f);
                return vector;
            case 4:
                vector = new Vector3(1.4f, 1.4f, 0f);
                return vector;
            case 5:
                vector = new Vector3(1.1f, 1.1f, 0f);
                return vector;
            case 6:
                vector = new Vector3(1f, 1f, 0f);
                return vector;
        }

        // Reached only by languages 4 or 5 with a size code outside 1 to 6, so the result is the
        // zero vector.
        return vector;
    }

    /// <summary>
    /// Assigns the English wording to the string fields and array slots. It is called from
    /// Init_Text when PubF.gLang is 1, after Init_Font. The assignments are independent of one
    /// another, so their order matters only where the same field is assigned twice.
    /// </summary>
    public static void Init_EnglishText()
    {
        Tag_Purchase = "Purchase";
        Tag_HorseDetail = "Details";
        Tag_Train = "Feed/Training";
        Tag_Item = "Gear";
        Tag_Race = "Racing";
        Tag_Retire = "Retire";
        TXT_Speed = "Speed";
        TXT_Stamina = "Stamina";
        TXT_Start = "Start";
        TXT_Turn = "Cornering";
        TXT_Temper = "Temper";
        TXT_OptimalDistance = "Distance";
        TXT_Distance = "Range";
        TXT_Sex = "Sex";
        TXT_SexM = "Horse";
        TXT_SexF = "Mare";
        TXT_Weight = "Weight";
        TXT_AllowTrain = "Energy";
        TXT_Age = "Age";
        TXT_Rating = "Rating";
        TXT_Style = "Style";
        TXT_Father = "Sire";
        TXT_Mother = "Dam";
        TXT_Meter = "M";
        TXT_GLand = "Turf";
        TXT_DLand = "Dirt";
        TXT_Rating100 = "Rating 100";
        TXT_Rating130 = "Rating 130";
        TXT_Race16 = "Win R16";
        TXT_Race22 = "Win R22";
        TXT_Race25 = "Win R25";
        TXT_Race30 = "Win R30";
        // Short labels for race entry conditions. The numbered ones repeat the race numbers that
        // the IRE_WinRace arrays spell out on two lines.
        TXT_Win3 = "Win(3)";
        TXT_A4 = "Age 4";
        TXT_Valid_Race = "Unqualified";
        TXT_HorseName = "Horse";
        TXT_JockeyName = "Jockey";
        TXT_Draw = "Draw";
        TXT_RunningStyle = "Run. Style";
        TXT_Ability = "Ability";
        TXT_Chance = "Strength";
        TXT_OverWeight = "Overweight";
        TXT_LessWeight = "Too light";
        TXT_GatePerform = "Start running speed";
        TXT_SpeedUp = "Speed Up";
        TXT_SlowDown = "Slow Down";
        TXT_Whip = "Whip";
        TXT_Last400 = "Last 400M";
        TXT_Rank = "Rank";
        TXT_No = "No.";
        TXT_WinDistance = "LBW";
        TXT_FinishTime = "Finish Time";
        TXT_SectionalTime = "Sectional Time";
        TXT_WT = "Wt.";
        TXT_JockeyPrize = "Jockey Fee";
        TXT_Prize = "Prize";
        TXT_RecordTime = "Record Time";
        TXT_RecordTimeMe = "Jockey";
        TXT_RecordTimeAI = "Trainer";
        TXT_UserName = "Owner";
        TXT_NoofHorse = "No. of Horse";
        TXT_TopJockey = "Jockey Ranking";
        TXT_TopAI = "Trainer Ranking";
        TXT_JockeyRecord = "Jockey Record";
        TXT_TrainerRecord = "Trainer Record";
        TXT_Jockey = "Jockey";
        TXT_Trainer = "Trainer";
        TXT_HorseRecord = "Record";
        TXT_FacebookFriend = "Friends";
        TXT_LoginID = "Member ID";
        TXT_AddFriend = "Add Friend";
        TXT_FriendLoginID = "Friends' Member ID";
        // English splits each condition into two short caption lines, so a sentence may break in
        // the middle, as in "Distance" then "not match". The array slots must be edited as a pair.
        IRE_NoValidDistance[0] = "Distance";
        IRE_NoValidDistance[1] = "not match";
        IRE_RunDerby[0] = "Life only";
        IRE_RunDerby[1] = "run Derby once";
        IRE_Age4[0] = "Age 4";
        IRE_Point100[0] = "Rating";
        IRE_Point100[1] = "up to 100";
        IRE_Point130[0] = "Rating";
        IRE_Point130[1] = "up to 130";
        IRE_Win1G3[0] = "At least win";
        IRE_Win1G3[1] = "1 GIII";
        IRE_Win3W[0] = "At least Win";
        IRE_Win3W[1] = "3 Races";
        IRE_Win1G1[0] = "At least Win";
        IRE_Win1G1[1] = "1 GI";
        IRE_Win3G1[0] = "At least Win";
        IRE_Win3G1[1] = "3 GI";
        IRE_WinRace16[0] = "Condition";
        IRE_WinRace16[1] = "Win race 16";
        IRE_WinRace22[0] = "Condition";
        IRE_WinRace22[1] = "Win race 22";
        IRE_WinRace25[0] = "Condition";
        IRE_WinRace25[1] = "Win race 25";
        IRE_WinRace30[0] = "Condition";
        IRE_WinRace30[1] = "Win race 30";
        // English fits the welcome into one string and sets the second half to String.Empty below;
        // the Chinese methods split the same message across both fields.
        MSG_NewUser1 = "Hello my boss, my name’s Baby, your secretary. Let me show you the way to our stable.";
        MSG_NewUser2 = String.Empty;
        MSG_ConfirmGiveup1 = "Confirm to retire horse?";
        MSG_NoCoin1 = "You need Diamond to buy horse, please purchase at shop.";
        MSG_NoCredit = "Not enough Credits, please purchase at shop.";
        // The number in this message is literal text, repeated in each language's copy, so a
        // change to it has to be made in every language method.
        MSG_NoSpace = "Max 50 horses allowed.";
        MSG_Disconnect = "Connection failed, please check network status.";
        MSG_DataError = "Data transmission failed, please try again.";
        MSG_LoginFault1 = "Connection failed, cannot retrieve Diamond data. Please check network status.";
        MSG_LoginFault2 = String.Empty;
        MSG_ConfirmRegister = "You cannot retire after enrolling, proceed?";
        MSG_HorseNotFull = "Horse is not well-prepared yet, proceed?";
        MSG_SelectJockey = "Please choose Ride or Hire";
        MSG_HorseTooBad = "Horse is in poor condition and not suitable to race, please train more. ";
        MSG_Carrot = "Carrot can recover some Energy and increase Weight";
        MSG_EatGrass1 = "Grazing can fully recover Energy. significantly increase Weight, but reduce Speed and Stamina.";
        MSG_EatGrass2 = String.Empty;
        MSG_BigCarrot = "Big Carrot can recover Energy fast and increase Weight";
        MSG_VTM = "Vitamin can improve multiple attributes significantly";
        MSG_Wheat = "Wheat can recover Energy and increase Speed";
        MSG_Beer = "Beer can increase running Speed";
        MSG_Mints = "Mints can increase Stamina";
        MSG_Ginseng = "Ginseng can revitalize your horse and it will completely reborn in the race";
        MSG_TrainRun1 = "Gallop in pairs can increase Speed and Stamina";
        MSG_TrainRun2 = "Gallop 400M can shorten the Ideal Distance";
        MSG_TrainRun3 = "Gallop 1200M can lengthen the Ideal Distance ";
        MSG_FrontRun1 = "Lead Training can change horse running style. Horse will prefer to take a leading position.";
        MSG_FrontRun2 = String.Empty;
        MSG_BackRun1 = "Stay Back Training can change horse running style. Horse will prefer to stay at rear position.";
        MSG_BackRun2 = String.Empty;
        MSG_GateRun1 = "Barrier Trial can improve multiple attributes. Start,Cornering and Temper.";
        MSG_GateRun2 = String.Empty;
        MSG_NotUpgradeItem = "Unable to upgrade this gear at this moment";
        MSG_ItemIsTop = "Already equipping max. level gear";
        MSG_Age10Retire = "Cannot race after Age 10, please Retire";
        MSG_SystemError = "System data error, please quit game and restart.";
        MSG_AccountBlock = "Your account is banned, please contact us";
        // The English and Japanese texts give a limit of 20 characters, while the Chinese texts
        // give 4 Chinese characters. These are message strings only; no length check happens in
        // this class.
        MSG_NameLength = "Horse name cannot exceed 20 characters.";
        MSG_UserNameLength = "Owner name cannot exceed 20 characters.";
        MSG_StopShop = "Shop unavailable";
        MSG_BuySuccess = "Buy item successful. thank you very much";
        MSG_BuyError = "System Busy. please try again";
        MSG_BuyWait = "Buy incomplete. Press Refresh";
        MSG_PostFacebook = "Horse Photo Share to Facebook?";
        MSG_PostUserFacebook = "User Record Share to Facebook?";
        MSG_PostCupWinFacebook = "Cups' Win Record Share to Facebook?";
        MSG_RacingFirstTime1 = "You need to be skillful in order to play Jockey (Ride Mode). It is suggested to try (Hiring Mode) at the first time.";
        MSG_RacingFirstTime2 = String.Empty;
        MSG_PostFacebookError = "Sharing failed, please try again";
        MSG_ConnectFacebookError = "Fail to connect Facebook, please try again";
        MSG_FirstRegDoubleItem = "Special offers for the first time, all items X 2";
        // The 4 diamonds here and the 20 credits in MSG_PostFBGetCredits are literal text,
        // repeated in each language method.
        MSG_GetFreeDiamonds = "Input owner name and register Facebook, Get 4 pcs diamonds";
        MSG_PostFBGetCredits = "Horse Photo Share to Facebook? (Get 20 Credits)";
        MSG_PaymentRetry = "Transaction not completed, please check network status.";
        BTN_BuyHorse = "Buy Horse";
        BTN_BuyHorseConfirm = "Stable";
        BTN_BuyHorseGiveup = "Retire";
        BTN_Carrot = "Carrot";
        BTN_EatGrass = "Grazing";
        BTN_BigCarrot = "Big Carrot";
        BTN_VTM = "Vitamin";
        BTN_Wheat = "Wheat";
        BTN_Beer = "Beer";
        BTN_Mints = "Mints";
        BTN_Ginseng = "Ginseng";
        BTN_TrainRun1 = "Gallop in pairs";
        BTN_TrainRun2 = "Gallop 400M";
        BTN_TrainRun3 = "Gallop 1200M";
        BTN_FrontRun = "Lead Training";
        BTN_BackRun = "Back Training";
        BTN_GateRun = "Barrier Trial";
        BTN_RegisterRace = "Register";
        BTN_ChangeJockey = "Jockey Selection";
        BTN_MeJockey = "Player";
        BTN_Run = "Run";
        BTN_NormalTrain = "Normal";
        BTN_SpecialTrain = "Special";
        BTN_SD = "Standard Density";
        BTN_HD = "High Density";
        BTN_Register = "Register";
        BTN_Confirm = "Confirm";
        BTN_JockeyRank = "Jockeys\' Record";
        BTN_TrainerRank = "Trainers\' Record";
        BTN_FullCupWin = "Cup Win";
        BTN_FacebookRecord = "Friends\' Record";
        BTN_CupWinMe = "Player";
        BTN_CupWinAI = "Jockey";
        BTN_RLSelectJockey = "Ride";
        BTN_RLSelectAI = "Hire";
        // The first two texts end with a colon and a space, and the same holds in the other
        // languages, so they read as prefixes with a suggestion after them.
        TRM_Msg1 = "Suggest to feed : ";
        TRM_Msg2 = "Suggest to train : ";
        TRM_Msg3 = "Horse is 10yo, please retire";
        TRM_Msg4 = "Horse already past its peak, suggest to retire";
        TRM_Msg5 = "Your horse is exhausted.";
        TRM_Msg6 = "Your horse is lack of energy.";
        TRM_Msg7 = "Your horse is underweight";
        TRM_Msg8 = "Your horse is overweight";
        TRM_Msg9 = "Your horse is very fit";
        TRM_Msg10 = "You can enroll to race";
        // English margin labels. WIN_1Over4 to WIN_1Body are bare numbers here, while the Chinese
        // methods add a length unit to each.
        WIN_Level = "Level";
        WIN_Nose = "Nose";
        WIN_ShortHead = "Short Head";
        WIN_Head = "Head";
        WIN_Neck = "Neck";
        WIN_1Over4 = "1/4";
        WIN_1Over2 = "1/2";
        WIN_3Over4 = "3/4";
        WIN_1Body = "1";
        // Empty in English; both Chinese methods set a unit word with a leading space instead.
        WIN_Body = String.Empty;
        WIN_Nil = "Nil";
        // English uses the same text for both WIN_Nil and WIN_Lost; the Chinese and Japanese
        // methods give them different texts.
        WIN_Lost = "Nil";
        TXT_ChampTitle = "GI Championships - Trainer";
        TXT_JChampTitle = "GI Championships - Jockey";
        TXT_ChampHistoryTitle = "GI Championships Record - Trainer";
        TXT_JChampHistoryTitle = "GI Championships Record - Jockey";
        // Index 0 of both title arrays is left unassigned. The titles run from slot 1, with the
        // trainer and jockey versions of each championship set side by side at the same index.
        TXT_HorseChampTitle[1] = "5 Stars' Championships - Trainer";
        TXT_JHorseChampTitle[1] = "5 Stars' Championships - Jockey";
        TXT_HorseChampTitle[2] = "Mares' Championships - Trainer";
        TXT_JHorseChampTitle[2] = "Mares' Championships - Jockey";
        TXT_HorseChampTitle[3] = "Sprint Championships - Trainer";
        TXT_JHorseChampTitle[3] = "Sprint Championships - Jockey";
        TXT_HorseChampTitle[4] = "Mile Championships - Trainer";
        TXT_JHorseChampTitle[4] = "Mile Championships - Jockey";
        TXT_HorseChampTitle[5] = "Stamina Championships - Trainer";
        TXT_JHorseChampTitle[5] = "Stamina Championships - Jockey";
        TXT_HorseChampTitle[6] = "4 Stars' Championships - Trainer";
        TXT_JHorseChampTitle[6] = "4 Stars' Championships - Jockey";
        TXT_ChampPeriod = "Period";
        TXT_SysInfo = "Notice";
        TXT_Events = "Events";
        TXT_HorseGlass = "Ranch";
        TXT_CupChampTitle = "Cup Win Championships - Trainer";
        TXT_JCupChampTitle = "Cup Win Championships - Jockey";
        TXT_CupChampBestRecord = "Player Record";
        TXT_StartCupChamp = "Start championship";
        TXT_CupChampTempRecord = "Temp score";
        TXT_CupChampStop = "End of championship";
        TXT_CupChampTotalAI = "Total Score (Trainer)";
        TXT_CupChampTotalJockey = "Total Score (Jockey)";
        TXT_CupChampHistoryTitle = "Cup Win Championships Record - Trainer";
        TXT_JCupChampHistoryTitle = "Cup Win Championships Record - Jockey";
        TXT_FindPlayer = "Search competitor...";
        TXT_SelectRegion = "Region Selection";
        // These four strings are identical in all four text methods, so each keeps one fixed
        // wording whatever language is loaded.
        TXT_DisplayLangOnly[1] = "1Display english language only";
        TXT_DisplayLangOnly[2] = "2地區只提供〔\uF87f繁體中文〕\uF87f顯示";
        TXT_DisplayLangOnly[3] = "3日本語表示";
        TXT_DisplayLangOnly[4] = "4地区只提供〔简体中文〕\uF87f显示";
        TXT_KeyCode = "Horse Card No.";
        TXT_WinHorseName = "Race";
        TXT_WinHorseDistance = "Distance";
        TXT_WinHorseStatus = "Status";
        TXT_WinHorseRegister = "Registration";
        TXT_WinHorseBegin = "Preliminary";
        TXT_WinHorseSemi1 = "Rematch";
        TXT_WinHorseSemi2 = "Semifinals";
        TXT_WinHorseFinal = "Final";
        TXT_WinHorseReady = "Ready";
        TXT_WinHorseRegisterCut = "Cut-off Time";
        TXT_WinHorseStart = "Start";
        TXT_WinHorseRegHorse = "Register Horse";
        TXT_RunAI = "Trainer Instruction";
        TXT_First400 = "First 400M";
        TXT_Last800 = "Last 800M";
        TXT_TRPos = "Straight";
        TXT_ClickSpeed = "Whip Speed";
        // Second assignment to TXT_Last400 in this method, with the same text as the first. This
        // is the value the field keeps when the method returns.
        TXT_Last400 = "Last 400M";
        TXT_Last300 = "Last 300M";
        TXT_Last200 = "Last 200M";
        TXT_Last100 = "Last 100M";
        TXT_RunAIInside = "Inside";
        TXT_RunAIMiddle = "Middle";
        TXT_RunAIOutSide = "Outside";
        TXT_RunAIHitFast = "Fast";
        TXT_RunAIHitMedium = "Medium";
        TXT_RunAIHitSlow = "Slow";
        TXT_FastTrain = "Fast Training";
        TXT_ExtendLife = "Extend 10 Races";
        TXT_BlueFire = "Blue Fire";
        TXT_FastTrainDetail = "Fast Training";
        TXT_ExtendLifeDetail = "Extend 10 races";
        TXT_BlueFireDetail = "Last 400M appear Blue Fire";
        BTN_Championship = "GI Championships";
        BTN_WorldRanking = "World Ranking";
        BTN_TransferHorse = "Transfer to friend";
        BTN_HorseChamp = "Horse Championships";
        BTN_CupWinChamp = "Cup Win Championships";
        BTN_UserGroupChamp = "Horse International Races";
        MSG_DataSaveError = "System data error, delete and reinstall game or contact us";
        MSG_ResultErrorRetry = "System data error, update result again?";
        MSG_ResultError = "System data error, result cannot update";
        MSG_ResultConnectErrorRetry = "Connection failed, result cannot update. Please check network status. Retry?";
        MSG_ResultConnectError = "Connection failed, result cannot update.";
        MSG_InputMemberID = "Input friends\' member ID";
        MSG_MemberIDNotFound = "Friends\' member ID not found";
        MSG_MemberIDExist = "Friend already exist";
        MSG_MemberIDOK = "Add friend sucessful";
        MSG_DeleteMember = "Delete friend ?";
        MSG_FacebookLogout = "Facebook Logout ?";
        // Ends with "Time Before:", and the same holds in the other languages, so the text expects
        // something displayed after it.
        MSG_BuyItemX3 = "All items X 3 - Time Before:";
        // Two-part message: part 1 and part 2 split the sentence in a different place in each
        // language. In traditional Chinese, for example, the amount is in part 1 and part 2 holds
        // only the time prefix.
        MSG_BuyOver100_1 = "FREE GET 6 Star Horse ";
        MSG_BuyOver100_2 = ", Buy items amount up to $15.99 - Time Before:";
        // This message and MSG_TransferHorse start with a space in English and Japanese but not in
        // the Chinese versions, so spacing before them differs by language.
        MSG_BuyHorseFromGift = " move to stable, are you sure?";
        MSG_TransferHorse = " transfer to friend, are you sure?";
        MSG_BuyHorseFromGiftError = "System data error, please press refresh";
        MSG_TransferHorseSuccess = "Transfer to friend sucessful";
        MSG_CupChampNotStart = "Cup Win Championships starting soon";
        MSG_CupChampFinish = "Cup Win Championships finished";
        MSG_ConfirmStartCupChamp = "Confirm start Cup Win Championships?";
        MSG_CupChampPeriod = "Start Cup Win Championships, period: ";
        MSG_PleaseLoginFirst = "Please login first.";
        MSG_ConfirmSelectFlag = "Region unable to change, Confirm Save ?";
        MSG_KeyCodeNotFound = "Horse card no. not found";
        MSG_KeyCodeUsed = "Horse card no. have been used";
        MSG_Registered = "Horse have registered, Horse:";
        MSG_HorseRegisterOneTime = "Horse have registered Horse International Races";
        MSG_HorseDistanceError = "Horse\'s distance not match";
        MSG_HorseWinG1 = "Horse at least win GI";
        MSG_RegisterWinHorse = "Confirm register ?  Horse:";
        MSG_RegisterTimeup = "Registration is now closed";
        MSG_RaceNotStart = "Race does not start";
        MSG_NoHorseRegister = "You have not registered";
        MSG_ConfirmQuit = "Confirm Quit?";
        MSG_SchText = "It\'s the time to feed your horses, hurry up";
        // Event names for slots 1 to 17. Slot 0 is not assigned here or in any other language
        // method.
        EVE_Event[1] = "GI Championships";
        EVE_Event[2] = "Prize money X 2";
        EVE_Event[3] = "Buy 5-6 star horse chance up to 30%";
        EVE_Event[4] = "Speed Series";
        EVE_Event[5] = "Triple Crown";
        EVE_Event[6] = "World Speed Series";
        EVE_Event[7] = "World Series";
        EVE_Event[8] = "Cup Win Championships";
        EVE_Event[9] = "5 Stars\' Championships";
        EVE_Event[10] = "Mares\' Championships";
        EVE_Event[11] = "Sprint Championships";
        EVE_Event[12] = "Mile Championships";
        EVE_Event[13] = "Stamina Championships";
        EVE_Event[14] = "4 Stars\' Championships";
        EVE_Event[15] = "Group\' Championships";
        EVE_Event[16] = "Sha Tin Season Opening Special Promotion";
        EVE_Event[17] = "Horse International Races";
    }

    /// <summary>
    /// Assigns the traditional Chinese wording. It is called from Init_Text when PubF.gLang is 2,
    /// and it assigns the same set of fields and array slots as the English method, with different
    /// text.
    /// </summary>
    public static void Init_ChineseText()
    {
        Tag_Purchase = "購入馬匹";
        Tag_HorseDetail = "馬匹報告";
        Tag_Train = "飼養/操練";
        Tag_Item = "馬匹配備";
        Tag_Race = "報名出賽";
        Tag_Retire = "馬匹退役";
        // The attribute labels here use traditional characters. Init_SimpChineseText assigns the
        // simplified forms to the same fields, and a field keeps whichever language was loaded
        // last.
        TXT_Speed = "速度";
        TXT_Stamina = "力量";
        TXT_Start = "出閘";
        TXT_Turn = "轉彎";
        TXT_Temper = "脾氣";
        TXT_OptimalDistance = "最佳路程";
        TXT_Distance = "合適路程";
        TXT_Sex = "性別";
        TXT_SexM = "雄";
        TXT_SexF = "雌";
        TXT_Weight = "體重";
        TXT_AllowTrain = "體力";
        TXT_Age = "年齡";
        TXT_Rating = "評分";
        TXT_Style = "跑法";
        TXT_Father = "父系";
        TXT_Mother = "母系";
        TXT_Meter = "米";
        TXT_GLand = "草地";
        TXT_DLand = "泥地";
        TXT_Rating100 = "評分100";
        TXT_Rating130 = "評分130";
        TXT_Race16 = "勝出預賽16";
        TXT_Race22 = "勝出預賽22";
        TXT_Race25 = "勝出預賽25";
        TXT_Race30 = "勝出預賽30";
        TXT_Win3 = "勝出三場";
        TXT_A4 = "只限四歲";
        TXT_Valid_Race = "條件不符";
        TXT_HorseName = "馬匹";
        TXT_JockeyName = "騎師";
        TXT_Draw = "檔位";
        TXT_RunningStyle = "跑法";
        TXT_Ability = "能力";
        TXT_Chance = "人氣";
        TXT_OverWeight = "體重(過重)";
        TXT_LessWeight = "體重(過輕)";
        TXT_GatePerform = "出閘速度";
        TXT_SpeedUp = "加速";
        TXT_SlowDown = "減速";
        TXT_Whip = "鞭策";
        TXT_Last400 = "最後400米";
        TXT_Rank = "名次";
        TXT_No = "馬號";
        TXT_WinDistance = "頭馬距離";
        TXT_FinishTime = "完成時間";
        TXT_SectionalTime = "分段時間";
        TXT_WT = "負磅";
        TXT_JockeyPrize = "策騎費";
        TXT_Prize = "獎金";
        TXT_RecordTime = "紀錄時間";
        TXT_RecordTimeMe = "自行策騎";
        TXT_RecordTimeAI = "聘請騎師";
        TXT_UserName = "馬主名稱";
        TXT_NoofHorse = "飼養馬匹";
        TXT_TopJockey = "世界騎師排名";
        TXT_TopAI = "世界練馬師排名";
        TXT_JockeyRecord = "自行策騎紀錄";
        TXT_TrainerRecord = "聘請騎師紀錄";
        TXT_Jockey = "騎師";
        TXT_Trainer = "練馬師";
        TXT_HorseRecord = "賽績";
        TXT_FacebookFriend = "朋友";
        TXT_LoginID = "會員編號";
        TXT_AddFriend = "加入朋友";
        TXT_FriendLoginID = "朋友會員編號";
        // The traditional Chinese condition fits on the first line, so the second slot is set to
        // String.Empty, not left null.
        IRE_NoValidDistance[0] = "路程不合";
        IRE_NoValidDistance[1] = String.Empty;
        IRE_RunDerby[0] = "打比大賽";
        IRE_RunDerby[1] = "一生只跑一次";
        IRE_Age4[0] = "只限四歲馬";
        IRE_Point100[0] = "評分限制";
        IRE_Point100[1] = "100分或以上";
        IRE_Point130[0] = "評分限制";
        IRE_Point130[1] = "130分或以上";
        IRE_Win1G3[0] = "最少勝出";
        IRE_Win1G3[1] = "一場GIII";
        IRE_Win3W[0] = "最少勝出";
        IRE_Win3W[1] = "三場賽事";
        IRE_Win1G1[0] = "最少勝出";
        IRE_Win1G1[1] = "一場GI";
        IRE_Win3G1[0] = "最少勝出";
        IRE_Win3G1[1] = "三場GI";
        IRE_WinRace16[0] = "先勝出預賽";
        IRE_WinRace16[1] = "賽事編號16";
        IRE_WinRace22[0] = "先勝出預賽";
        IRE_WinRace22[1] = "賽事編號22";
        IRE_WinRace25[0] = "先勝出預賽";
        IRE_WinRace25[1] = "賽事編號25";
        IRE_WinRace30[0] = "先勝出預賽";
        IRE_WinRace30[1] = "賽事編號30";
        // Unlike English, this language splits the welcome across both fields. The same split is
        // used for MSG_EatGrass, MSG_FrontRun, MSG_BackRun, MSG_GateRun, MSG_LoginFault and
        // MSG_RacingFirstTime.
        MSG_NewUser1 = "您好，我是您的秘書";
        MSG_NewUser2 = "職責是處理馬房內的事務";
        MSG_ConfirmGiveup1 = "是否將馬匹退役？";
        MSG_NoCoin1 = "購入馬匹須要鑽石，請到商店購買";
        MSG_NoCredit = "Credits 不足夠，請到商店購買";
        MSG_NoSpace = "最多只可飼養 50 匹馬";
        MSG_Disconnect = "連線失敗，請檢查網絡";
        MSG_DataError = "資料傳送失敗，請再嘗試";
        MSG_LoginFault1 = "連線失敗，不能提取鑽石";
        MSG_LoginFault2 = "請檢查網絡";
        MSG_ConfirmRegister = "報名出賽後不能退出，是否報名？";
        MSG_HorseNotFull = "馬匹狀態未足，確定報名出賽？";
        MSG_SelectJockey = "請先選擇自騎或聘請騎師";
        MSG_HorseTooBad = "馬匹狀態回落，不適合出賽，勤加操練";
        MSG_Carrot = "紅蘿蔔可補充體力及增加體重";
        MSG_EatGrass1 = "放草可完全回復體力";
        MSG_EatGrass2 = "大幅增加體重，但會降低速度及力量";
        MSG_BigCarrot = "特大蘿蔔可快速增強體力及增加體重";
        MSG_VTM = "維他命可大幅增強馬匹多項性能";
        MSG_Wheat = "小麥可增強體力及速度";
        MSG_Beer = "啤酒可加強比賽中速度";
        MSG_Mints = "薄荷糖可加強比賽中力量";
        MSG_Ginseng = "人參可使馬匹在比賽中脫胎換骨";
        MSG_TrainRun1 = "拍跳可增強速度及力量";
        MSG_TrainRun2 = "快跳一段可縮短馬匹最佳路程";
        MSG_TrainRun3 = "快跳三段可增長馬匹最佳路程";
        MSG_FrontRun1 = "前領特訓可改變馬匹跑法";
        MSG_FrontRun2 = "在比賽上留守較前位置";
        MSG_BackRun1 = "留後特訓可改變馬匹跑法";
        MSG_BackRun2 = "在比賽上留守較後位置";
        MSG_GateRun1 = "試閘可增強馬匹多項性能，";
        MSG_GateRun2 = "出閘、轉彎及脾氣";
        MSG_NotUpgradeItem = "暫時未能升級這種裝備";
        MSG_ItemIsTop = "馬匹已經使用最高級裝備";
        MSG_Age10Retire = "馬匹十歲不可出賽，必須退役";
        MSG_SystemError = "系統內資料出現問題，請關掉遊戲重開";
        MSG_AccountBlock = "戶口已被封鎖，請聯絡本公司";
        // Gives the name limit in Chinese characters, where English gives a number of characters.
        // The limit appears only in this text.
        MSG_NameLength = "馬匹名稱最長4個中文字";
        MSG_UserNameLength = "馬主名稱最長4個中文字";
        MSG_StopShop = "商店暫停服務，快將開放";
        MSG_BuySuccess = "交易成功，多謝惠顧";
        MSG_BuyError = "系統繁忙中，請再嘗試";
        MSG_BuyWait = "交易仍未完成，請到馬主資料內按更新";
        MSG_PostFacebook = "馬匹近況及紀錄分享到 Facebook？";
        MSG_PostUserFacebook = "馬主紀錄分享到 Facebook？";
        MSG_PostCupWinFacebook = "一統全勝紀錄分享到 Facebook？";
        MSG_RacingFirstTime1 = "自行策騎須要有一定騎術";
        MSG_RacingFirstTime2 = "首次出賽建議騁請騎師策騎";
        MSG_PostFacebookError = "分享失敗，請再嘗試";
        MSG_ConnectFacebookError = "Facebook 連線失敗，請再嘗試";
        MSG_FirstRegDoubleItem = "首次購買優惠，所有項目 X 2";
        MSG_GetFreeDiamonds = "輸入馬主名稱及登記 Facebook，送 4 粒鑽石";
        MSG_PostFBGetCredits = "馬匹近況及紀錄分享到 Facebook？ (送 20 Credits) ";
        MSG_PaymentRetry = "交易未完成，連線失敗，請檢查網絡連線";
        BTN_BuyHorse = "購入馬匹";
        BTN_BuyHorseConfirm = "運住馬房";
        BTN_BuyHorseGiveup = "退役";
        BTN_Carrot = "紅蘿蔔";
        BTN_EatGrass = "放草";
        BTN_BigCarrot = "特大蘿蔔";
        BTN_VTM = "維他命";
        BTN_Wheat = "小麥";
        BTN_Beer = "啤酒";
        BTN_Mints = "薄荷糖";
        BTN_Ginseng = "人參";
        BTN_TrainRun1 = "拍跳";
        BTN_TrainRun2 = "快跳一段";
        BTN_TrainRun3 = "快跳三段";
        BTN_FrontRun = "前領特訓";
        BTN_BackRun = "留後特訓";
        BTN_GateRun = "試閘";
        BTN_RegisterRace = "報名";
        BTN_ChangeJockey = "自騎或聘請騎師";
        BTN_MeJockey = "自行策騎";
        BTN_Run = "開跑";
        BTN_NormalTrain = "日常項目";
        BTN_SpecialTrain = "特殊項目";
        BTN_SD = "標準畫質";
        BTN_HD = "高清畫質";
        BTN_Register = "登記";
        BTN_Confirm = "確定";
        BTN_JockeyRank = "世界騎師榜";
        BTN_TrainerRank = "世界練馬師榜";
        BTN_FullCupWin = "一統全勝";
        BTN_FacebookRecord = "朋友排名榜";
        BTN_CupWinMe = "自行策騎";
        BTN_CupWinAI = "聘請騎師";
        BTN_RLSelectJockey = "自行策騎";
        BTN_RLSelectAI = "聘請騎師";
        TRM_Msg1 = "建議進食：";
        TRM_Msg2 = "建議操練：";
        TRM_Msg3 = "馬匹己十歲，必須退役";
        TRM_Msg4 = "馬匹己老退，建議退役";
        TRM_Msg5 = "馬匹十分疲倦";
        TRM_Msg6 = "馬匹體力不足";
        TRM_Msg7 = "馬匹體重過輕";
        TRM_Msg8 = "馬匹超重";
        TRM_Msg9 = "馬匹狀態十足";
        TRM_Msg10 = "可以報名出賽";
        WIN_Level = "平頭";
        WIN_Nose = "鼻";
        WIN_ShortHead = "短頭";
        WIN_Head = "頭位";
        WIN_Neck = "頸位";
        WIN_1Over4 = "1/4 馬位";
        WIN_1Over2 = "1/2 馬位";
        WIN_3Over4 = "3/4 馬位";
        WIN_1Body = "1 馬位";
        // Holds a unit word with a leading space, unlike the empty English value, so any text
        // built around it gets the unit only in the Chinese languages.
        WIN_Body = " 馬位";
        WIN_Nil = "無紀錄";
        WIN_Lost = "多位";
        TXT_ChampTitle = "GI 大獎賽 - 練馬師";
        TXT_JChampTitle = "GI 大獎賽 - 騎師";
        TXT_ChampHistoryTitle = "歷屆 GI 大獎賽 - 練馬師";
        TXT_JChampHistoryTitle = "歷屆 GI 大獎賽 - 騎師";
        // Title slots 1 to 6 follow the same championship order as in English.
        TXT_HorseChampTitle[1] = "五星皇者大賽 - 練馬師";
        TXT_JHorseChampTitle[1] = "五星皇者大賽 - 騎師";
        TXT_HorseChampTitle[2] = "世界馬后大賽 - 練馬師";
        TXT_JHorseChampTitle[2] = "世界馬后大賽 - 騎師";
        TXT_HorseChampTitle[3] = "最佳短途馬大賽 - 練馬師";
        TXT_JHorseChampTitle[3] = "最佳短途馬大賽 - 騎師";
        TXT_HorseChampTitle[4] = "最佳中距離馬大賽 - 練馬師";
        TXT_JHorseChampTitle[4] = "最佳中距離馬大賽 - 騎師";
        TXT_HorseChampTitle[5] = "最佳長途馬大賽 - 練馬師";
        TXT_JHorseChampTitle[5] = "最佳長途馬大賽 - 騎師";
        TXT_HorseChampTitle[6] = "四星皇者大賽 - 練馬師";
        TXT_JHorseChampTitle[6] = "四星皇者大賽 - 騎師";
        TXT_ChampPeriod = "時間";
        TXT_SysInfo = "最新公告";
        TXT_Events = "遊戲活動";
        TXT_HorseGlass = "牧場";
        TXT_CupChampTitle = "一統全勝大獎賽 - 練馬師";
        TXT_JCupChampTitle = "一統全勝大獎賽 - 騎師";
        TXT_CupChampBestRecord = "個人最佳成績";
        TXT_StartCupChamp = "開始大獎賽";
        TXT_CupChampTempRecord = "現時得分";
        TXT_CupChampStop = "大獎賽完畢";
        TXT_CupChampTotalAI = "總得分 (練馬師)";
        TXT_CupChampTotalJockey = "總得分 (騎師)";
        TXT_CupChampHistoryTitle = "歷屆一統全勝大獎賽 - 練馬師";
        TXT_JCupChampHistoryTitle = "歷屆一統全勝大獎賽 - 騎師";
        TXT_FindPlayer = "尋找對手中...";
        TXT_SelectRegion = "請選擇連線地區";
        // The same four strings as in the other text methods; this slot set does not change with
        // the language.
        TXT_DisplayLangOnly[1] = "1Display english language only";
        TXT_DisplayLangOnly[2] = "2地區只提供〔\uF87f繁體中文〕\uF87f顯示";
        TXT_DisplayLangOnly[3] = "3日本語表示";
        TXT_DisplayLangOnly[4] = "4地区只提供〔简体中文〕\uF87f显示";
        TXT_KeyCode = "輸入馬卡編號";
        TXT_WinHorseName = "賽事";
        TXT_WinHorseDistance = "路程";
        TXT_WinHorseStatus = "狀況";
        TXT_WinHorseRegister = "報名";
        TXT_WinHorseBegin = "初賽";
        TXT_WinHorseSemi1 = "復賽";
        TXT_WinHorseSemi2 = "準決賽";
        TXT_WinHorseFinal = "決賽";
        TXT_WinHorseReady = "準備中";
        TXT_WinHorseRegisterCut = "截止時間";
        TXT_WinHorseStart = "開跑時間";
        TXT_WinHorseRegHorse = "報名馬匹";
        TXT_RunAI = "策騎指示";
        TXT_First400 = "首400米";
        TXT_Last800 = "最後800米";
        TXT_TRPos = "直路取位";
        TXT_ClickSpeed = "鞭策速度";
        // Second assignment to TXT_Last400 in this method, with the same text as the earlier one.
        TXT_Last400 = "最後400米";
        TXT_Last300 = "最後300米";
        TXT_Last200 = "最後200米";
        TXT_Last100 = "最後100米";
        TXT_RunAIInside = "內檔";
        TXT_RunAIMiddle = "中檔";
        TXT_RunAIOutSide = "外檔";
        TXT_RunAIHitFast = "快";
        TXT_RunAIHitMedium = "中";
        TXT_RunAIHitSlow = "慢";
        TXT_FastTrain = "快速操練";
        TXT_ExtendLife = "延長10場賽事";
        TXT_BlueFire = "藍色火焰";
        TXT_FastTrainDetail = "快速操練，可立即出賽";
        TXT_ExtendLifeDetail = "延長10場賽事，回復出賽水準";
        TXT_BlueFireDetail = "最後四百米爆出藍色火焰，馬匹爆炸力提升";
        BTN_Championship = "GI 大獎賽";
        BTN_WorldRanking = "世界排名榜";
        BTN_TransferHorse = "馬匹轉送給朋友";
        BTN_HorseChamp = "競馬大獎賽";
        BTN_CupWinChamp = "一統全勝大獎賽";
        BTN_UserGroupChamp = "世界馬王晉級賽";
        MSG_DataSaveError = "系統內資料出現問題，必須移除及重新安裝遊戲或聯絡本公司";
        MSG_ResultErrorRetry = "系統內資料出現問題，是否繼續嘗試更新賽果？";
        MSG_ResultError = "系統內資料出現問題，賽果更新失敗";
        MSG_ResultConnectErrorRetry = "連線失敗，賽果未能更新，請檢查網絡，重試？";
        MSG_ResultConnectError = "連線失敗，賽果未能更新";
        MSG_InputMemberID = "請輸入朋友會員編號";
        MSG_MemberIDNotFound = "找不到朋友會員編號";
        MSG_MemberIDExist = "朋友已經加入";
        MSG_MemberIDOK = "成功加入朋友";
        MSG_DeleteMember = "刪除朋友 ?";
        MSG_FacebookLogout = "Facebook 登出 ?";
        MSG_BuyItemX3 = "所有項目 X 3 - 限時之前:";
        // Here part 1 carries the amount and the free-horse offer, and part 2 carries only the
        // time prefix, which is a different split from English.
        MSG_BuyOver100_1 = "購買金額usd15.99以上，送一匹六星馬 ";
        MSG_BuyOver100_2 = "  限時之前:";
        MSG_BuyHorseFromGift = "運送到馬房 ?";
        MSG_TransferHorse = "轉送給朋友?";
        MSG_BuyHorseFromGiftError = "系統內資料出現問題, 請按更新";
        MSG_TransferHorseSuccess = "成功轉送給朋友";
        MSG_CupChampNotStart = "本季一統全勝大獎賽快將舉行";
        MSG_CupChampFinish = "本季一統全勝大獎賽比賽完畢";
        MSG_ConfirmStartCupChamp = "確定挑戰一統全勝大獎賽 ?";
        MSG_CupChampPeriod = "開始挑戰一統全勝大獎賽，時間：";
        MSG_PleaseLoginFirst = "請先登入遊戲";
        MSG_ConfirmSelectFlag = "選舉地區後，暫時不能更改，確定儲存 ?";
        MSG_KeyCodeNotFound = "馬卡編號不存在";
        MSG_KeyCodeUsed = "馬卡編號已使用";
        MSG_Registered = "已經有馬匹報名比賽，馬匹：";
        MSG_HorseRegisterOneTime = "馬匹一生只可報名一次";
        MSG_HorseDistanceError = "報名馬匹路程不合";
        MSG_HorseWinG1 = "報名馬匹最少勝出一場GI";
        MSG_RegisterWinHorse = "確定報名?  馬匹：";
        MSG_RegisterTimeup = "報名已經截止";
        MSG_RaceNotStart = "賽事仍未開始";
        MSG_NoHorseRegister = "你沒有馬匹報名";
        MSG_ConfirmQuit = "確定退出?";
        MSG_SchText = "已到馬匹餵飼時間，請準備飼料。";
        // The traditional Chinese event names, in the same slots 1 to 17 as English.
        EVE_Event[1] = "GI 大獎賽";
        EVE_Event[2] = "賽事獎金 X 2";
        EVE_Event[3] = "購買5-6星馬機會率增至30%";
        EVE_Event[4] = "三冠短途馬王系列";
        EVE_Event[5] = "三冠馬王系列";
        EVE_Event[6] = "世界速度系列";
        EVE_Event[7] = "世界錦標巡迴賽";
        EVE_Event[8] = "一統全勝大獎賽";
        EVE_Event[9] = "五星皇者大賽";
        EVE_Event[10] = "世界馬后大賽";
        EVE_Event[11] = "最佳短途馬大賽";
        EVE_Event[12] = "最佳中距離馬大賽";
        EVE_Event[13] = "最佳長途馬大賽";
        EVE_Event[14] = "四星皇者大賽";
        EVE_Event[15] = "組織大獎賽";
        EVE_Event[16] = "沙田馬場<開鑼賽馬日>入場有賞";
        EVE_Event[17] = "世界馬王晉級賽";
    }

    /// <summary>
    /// Assigns the Japanese wording. It is called from Init_Text when PubF.gLang is 3. Some fields
    /// keep Latin-script or English text in this language, such as WIN_Nil and TXT_KeyCode.
    /// </summary>
    public static void Init_JapaneseText()
    {
        Tag_Purchase = "購入";
        Tag_HorseDetail = "詳細";
        Tag_Train = "エサ/トレーニング";
        Tag_Item = "ギア";
        Tag_Race = "レース";
        Tag_Retire = "引退する";
        TXT_Speed = "スピード";
        TXT_Stamina = "スタミナ";
        TXT_Start = "スタート";
        TXT_Turn = "コーナリング";
        TXT_Temper = "気性";
        TXT_OptimalDistance = "競走距離";
        TXT_Distance = "距離適性";
        TXT_Sex = "性別";
        TXT_SexM = "牡";
        TXT_SexF = "牝";
        TXT_Weight = "体重";
        TXT_AllowTrain = "気力";
        TXT_Age = "馬齢";
        TXT_Rating = "評価";
        TXT_Style = "スタイル";
        TXT_Father = "父";
        TXT_Mother = "母";
        TXT_Meter = "m";
        TXT_GLand = "芝";
        TXT_DLand = "ダート";
        TXT_Rating100 = "レーティング 100";
        TXT_Rating130 = "レーティング 130";
        TXT_Race16 = "R16に勝つ";
        TXT_Race22 = "R22に勝つ";
        TXT_Race25 = "R25に勝つ";
        TXT_Race30 = "R30に勝つ";
        TXT_Win3 = "3レースに勝つ";
        TXT_A4 = "４歳";
        TXT_Valid_Race = "条件を満たしていません";
        TXT_HorseName = "出走馬";
        TXT_JockeyName = "騎手";
        TXT_Draw = "枠順";
        TXT_RunningStyle = "脚質";
        TXT_Ability = "能力";
        TXT_Chance = "人気";
        TXT_OverWeight = "過重";
        TXT_LessWeight = "軽すぎる";
        TXT_GatePerform = "スタートスピード";
        TXT_SpeedUp = "スピードアップ";
        TXT_SlowDown = "緩める";
        TXT_Whip = "ムチ";
        // TXT_Last400 is assigned again later in this method with a capital M. That later
        // assignment is the value left in the field, so this line's text is replaced before the
        // method returns.
        TXT_Last400 = "最後の400m";
        TXT_Rank = "着順";
        TXT_No = "馬番";
        TXT_WinDistance = "W着差";
        TXT_FinishTime = "タイム";
        TXT_SectionalTime = "分段タイム";
        TXT_WT = "体重";
        TXT_JockeyPrize = "騎手料";
        TXT_Prize = "賞金";
        TXT_RecordTime = "レコード";
        // The Japanese texts for the two record-time labels include their own parentheses, which
        // the English and Chinese texts do not.
        TXT_RecordTimeMe = "(騎手)";
        TXT_RecordTimeAI = "(AI騎手)";
        TXT_UserName = "オーナー名";
        TXT_NoofHorse = "出馬数";
        TXT_TopJockey = "騎手ランク";
        TXT_TopAI = "トレーナーランク";
        TXT_JockeyRecord = "騎手戦績";
        TXT_TrainerRecord = "トレーナー戦績";
        TXT_Jockey = "騎手";
        TXT_Trainer = "トレーナー";
        TXT_HorseRecord = "戦績";
        TXT_FacebookFriend = "友人";
        TXT_LoginID = "メンバーID";
        TXT_AddFriend = "友人を追加";
        TXT_FriendLoginID = "友人メンバーID";
        // The first slot starts with a space, unlike the other Japanese condition lines.
        IRE_NoValidDistance[0] = " 競走距離が";
        IRE_NoValidDistance[1] = "合わない";
        IRE_RunDerby[0] = "ダービーは";
        IRE_RunDerby[1] = "一生に一度";
        IRE_Age4[0] = "４歳限定";
        IRE_Point100[0] = "レーティング";
        IRE_Point100[1] = "100以上限定";
        IRE_Point130[0] = "レーティング";
        IRE_Point130[1] = "130以上限定";
        IRE_Win1G3[0] = "GIIIは1勝";
        IRE_Win1G3[1] = "以上限定";
        IRE_Win3W[0] = "レースは3勝";
        IRE_Win3W[1] = "以上限定";
        IRE_Win1G1[0] = "GIは1勝";
        IRE_Win1G1[1] = "以上限定";
        IRE_Win3G1[0] = "GIは3勝";
        IRE_Win3G1[1] = "以上限定";
        IRE_WinRace16[0] = "条件は";
        IRE_WinRace16[1] = "R16に勝つ";
        IRE_WinRace22[0] = "条件は";
        IRE_WinRace22[1] = "R22に勝つ";
        IRE_WinRace25[0] = "条件は";
        IRE_WinRace25[1] = "R25に勝つ";
        IRE_WinRace30[0] = "条件は";
        IRE_WinRace30[1] = "R30に勝つ";
        // Japanese fits the welcome into one string and empties the second field, following the
        // English pattern rather than the Chinese split.
        MSG_NewUser1 = "こんにちはボース様、私はBabyで、あなたの秘書です。私たちの厩舎をお見せしましょう。";
        MSG_NewUser2 = String.Empty;
        MSG_ConfirmGiveup1 = "馬を引退することを確認しますか。";
        MSG_NoCoin1 = "馬を購入することは、ダイヤモンドが必要、ショップで購入してください。";
        MSG_NoCredit = "クレジットは十分ではありません、ショップで購入してください。";
        MSG_NoSpace = "厩舎スペースは最高50に限定。";
        MSG_Disconnect = "通信エラー、ネットワークの状態を確認してください。";
        MSG_DataError = "データ伝送エラー、リトライしますか。";
        MSG_LoginFault1 = "通信エラー、ダイヤモンドのデータを取得できません。ネットワークの状態を確認してください。";
        MSG_LoginFault2 = String.Empty;
        MSG_ConfirmRegister = "出走登録後に取り消すことはできません、続行しますか。";
        MSG_HorseNotFull = "馬はまだ十分に準備されていません、続行しますか。";
        MSG_SelectJockey = "自分操作やAI騎手を選択してください。";
        MSG_HorseTooBad = "馬の状態がよくありません、レースには適していません、もっと訓練してください。 ";
        MSG_Carrot = "ニンジンは、気力を少し回復させて、体重を増加することができます";
        MSG_EatGrass1 = "放牧は気力を全回復させて、体重を大幅に増やすが、スピードとスタミナを減らします。";
        MSG_EatGrass2 = String.Empty;
        MSG_BigCarrot = "特大ニンジンは、気力を大回復させて、体重を増加することができます。";
        MSG_VTM = "ビタミンは複数の属性を大幅に向上させています。";
        MSG_Wheat = "小麦は、気力を回復させて、スピードを上げます。";
        MSG_Beer = "ビールはスピードを上げます。";
        MSG_Mints = "ミントはスタミナを増やします";
        MSG_Ginseng = "御種人参は馬を活性化します。馬は新しく生まれ変わります。";
        MSG_TrainRun1 = "併せ馬はスピードとスタミナを増やします。";
        MSG_TrainRun2 = "400mギャロップは競走距離を短くします。";
        MSG_TrainRun3 = "1200mギャロップは競走距離を長くします。";
        MSG_FrontRun1 = "逃げ特訓は脚質を変更します、馬はリーディング位置を取ることを好むでしょう。";
        MSG_FrontRun2 = String.Empty;
        MSG_BackRun1 = "追込特訓は脚質を変更します、馬は後方の位置にとどまることを好むでしょう。";
        MSG_BackRun2 = String.Empty;
        MSG_GateRun1 = "ゲートトライアルは複数の属性を改善します、スタートとコナーリングと気性。";
        MSG_GateRun2 = String.Empty;
        MSG_NotUpgradeItem = "この馬具を今アップグレードすることができません。";
        MSG_ItemIsTop = "最大レベルの馬具を装備しています。";
        MSG_Age10Retire = "10歳の後でレースをすることはできません、引退してください。";
        MSG_SystemError = "システムデータエラー、ゲームを終了して再起動してください。";
        MSG_AccountBlock = "アカウントは禁止されている、お問い合わせください。";
        MSG_NameLength = "馬名は20文字を超えることはできません。";
        MSG_UserNameLength = "オーナー名は20文字を超えることはできません。";
        MSG_StopShop = "ショップは現在ご利用いただけません。";
        MSG_BuySuccess = "購入成功";
        MSG_BuyError = "システムビジー、もう一度試してください";
        MSG_BuyWait = "購入は未完成です、リフレッシュボタンを押してください。";
        MSG_PostFacebook = " Facebookへの馬の戦績を共有したいのですか。";
        MSG_PostUserFacebook = " Facebookへの騎手の戦績を共有したいのですか。";
        MSG_PostCupWinFacebook = " Facebookへの一統全勝の戦績を共有したいのですか。";
        MSG_RacingFirstTime1 = "騎手操作ライドモードをプレイするために巧みである必要が、最初の時のAI騎手を雇うモードを試してみることを推奨します。";
        MSG_RacingFirstTime2 = String.Empty;
        MSG_PostFacebookError = "共有に失敗しました、もう一度試してください。";
        MSG_ConnectFacebookError = "Facebookへ接続に失敗しました、もう一度試してください。";
        MSG_FirstRegDoubleItem = "初めて特別オファー、すべての項目X 2";
        MSG_GetFreeDiamonds = "入力者名とレジスタFacebookは、4個 diamonds 取得";
        MSG_PostFBGetCredits = " Facebookへの馬の戦績を共有したいのですか。 (20 Credits 取得)";
        MSG_PaymentRetry = "お支払いを完了していない、通信エラー、ネットワークの状態を確認してください。";
        BTN_BuyHorse = "馬を購入する";
        BTN_BuyHorseConfirm = "厩舎";
        BTN_BuyHorseGiveup = "引退する";
        BTN_Carrot = "ニンジン";
        BTN_EatGrass = "放牧";
        BTN_BigCarrot = "特大ニンジン";
        BTN_VTM = "ビタミン";
        BTN_Wheat = "小麦";
        BTN_Beer = "ビール";
        BTN_Mints = "ミント";
        BTN_Ginseng = "御種人参";
        BTN_TrainRun1 = "併せ馬";
        BTN_TrainRun2 = "400mギャロップ";
        BTN_TrainRun3 = "1200mギャロップ";
        BTN_FrontRun = "逃げ特訓";
        BTN_BackRun = "追込特訓";
        BTN_GateRun = "ゲートトライアル";
        BTN_RegisterRace = "出走登録";
        BTN_ChangeJockey = "騎手選択";
        BTN_MeJockey = "騎手";
        BTN_Run = "レース";
        BTN_NormalTrain = "ノーマル";
        BTN_SpecialTrain = "スペシャル";
        BTN_SD = " SD画質";
        BTN_HD = " HD画質";
        BTN_Register = "登録する";
        BTN_Confirm = "確認する";
        BTN_JockeyRank = "ワールドジョッキーランキング";
        BTN_TrainerRank = "ワールドトレーナーランキング";
        BTN_FullCupWin = "一統全勝";
        BTN_FacebookRecord = "フレンズ戦績";
        BTN_CupWinMe = "騎手勝利数";
        BTN_CupWinAI = "AI騎手勝利数";
        BTN_RLSelectJockey = "自分操作";
        BTN_RLSelectAI = "AI騎手を選択";
        // The Japanese prefixes end with a colon and a space, like the English ones.
        TRM_Msg1 = "推奨エサ: ";
        TRM_Msg2 = "推奨トレーニング: ";
        TRM_Msg3 = "すでに10歳馬は、引退してください。";
        TRM_Msg4 = "すでにピークを過ぎた馬は、引退してください";
        TRM_Msg5 = "馬は疲労が大きいです。";
        TRM_Msg6 = "馬は気力が不足です。";
        TRM_Msg7 = "馬は軽すぎます。";
        TRM_Msg8 = "馬は重すぎます。";
        TRM_Msg9 = "馬が絶好調です。";
        TRM_Msg10 = "出走登録推奨";
        WIN_Level = "レベル";
        WIN_Nose = "ハナ";
        WIN_ShortHead = "短いアタマ";
        WIN_Head = "アタマ";
        WIN_Neck = "クビ";
        WIN_1Over4 = "1/4";
        WIN_1Over2 = "1/2";
        WIN_3Over4 = "3/4";
        WIN_1Body = "1";
        // Empty in Japanese, as in English; the unit word appears only in the Chinese methods.
        WIN_Body = String.Empty;
        // The Japanese method keeps the Latin text "Nil" for this label.
        WIN_Nil = "Nil";
        WIN_Lost = "大差";
        TXT_ChampTitle = "GI コンペティション - AI騎手";
        TXT_JChampTitle = "GI コンペティション - 騎手";
        TXT_ChampHistoryTitle = "GI コンペティション - AI騎手";
        TXT_JChampHistoryTitle = "GI コンペティション - 騎手";
        // The Japanese titles use the same slot order 1 to 6 as the other languages. Slot 0 stays
        // unassigned.
        TXT_HorseChampTitle[1] = "5つ星 ステークス - AI騎手";
        TXT_JHorseChampTitle[1] = "5つ星 ステークス - 騎手";
        TXT_HorseChampTitle[2] = "牝馬 ステークス - AI騎手";
        TXT_JHorseChampTitle[2] = "牝馬 ステークス - 騎手";
        TXT_HorseChampTitle[3] = "短距離走 ステークス - AI騎手";
        TXT_JHorseChampTitle[3] = "短距離走 ステークス - 騎手";
        TXT_HorseChampTitle[4] = "マイル ステークス - AI騎手";
        TXT_JHorseChampTitle[4] = "マイル ステークス - 騎手";
        TXT_HorseChampTitle[5] = "持久 ステークス - AI騎手";
        TXT_JHorseChampTitle[5] = "持久 ステークス - 騎手";
        TXT_HorseChampTitle[6] = "4つ星 ステークス - AI騎手";
        TXT_JHorseChampTitle[6] = "4つ星 ステークス - 騎手";
        TXT_ChampPeriod = "期間";
        TXT_SysInfo = "知らせ";
        TXT_Events = "催し物";
        TXT_HorseGlass = "牧場";
        TXT_CupChampTitle = "一統全勝コンペティション - AI騎手";
        TXT_JCupChampTitle = "一統全勝コンペティション - 騎手";
        TXT_CupChampBestRecord = "プレイヤーレコード";
        TXT_StartCupChamp = "スタート";
        TXT_CupChampTempRecord = "現在のスコア";
        TXT_CupChampStop = "終わり";
        TXT_CupChampTotalAI = "総得点 (AI騎手)";
        TXT_CupChampTotalJockey = "総得点 (騎手)";
        TXT_CupChampHistoryTitle = "一統全勝コンペティション - AI騎手";
        TXT_JCupChampHistoryTitle = "一統全勝コンペティション - 騎手";
        TXT_FindPlayer = "検索競争相手...";
        TXT_SelectRegion = "領域選択";
        // Same four fixed strings as in the other text methods.
        TXT_DisplayLangOnly[1] = "1Display english language only";
        TXT_DisplayLangOnly[2] = "2地區只提供〔\uF87f繁體中文〕\uF87f顯示";
        TXT_DisplayLangOnly[3] = "3日本語表示";
        TXT_DisplayLangOnly[4] = "4地区只提供〔简体中文〕\uF87f显示";
        // The Japanese method assigns the English wording here, and the key-code messages below
        // also begin with English words.
        TXT_KeyCode = "Horse Card No.";
        TXT_WinHorseName = "レース";
        TXT_WinHorseDistance = "距離";
        TXT_WinHorseStatus = "ステータス";
        TXT_WinHorseRegister = "登録";
        TXT_WinHorseBegin = "予備";
        TXT_WinHorseSemi1 = "再戦";
        TXT_WinHorseSemi2 = "準決勝";
        TXT_WinHorseFinal = "決勝";
        TXT_WinHorseReady = "準備";
        TXT_WinHorseRegisterCut = "カットオフ";
        TXT_WinHorseStart = "スタート";
        TXT_WinHorseRegHorse = "馬を登録";
        TXT_RunAI = "トレーナー命令";
        TXT_First400 = "最初の400M";
        TXT_Last800 = "最初の800M";
        TXT_TRPos = "一路";
        TXT_ClickSpeed = "ヒット";
        // This is the TXT_Last400 value that stays in the field for Japanese, overriding the
        // lowercase version set earlier in the method.
        TXT_Last400 = "最後の400M";
        TXT_Last300 = "最後の300M";
        TXT_Last200 = "最後の200M";
        TXT_Last100 = "最後の100M";
        TXT_RunAIInside = "内側";
        TXT_RunAIMiddle = "中央";
        TXT_RunAIOutSide = "外部";
        TXT_RunAIHitFast = "速い";
        TXT_RunAIHitMedium = "中速";
        TXT_RunAIHitSlow = "遅い";
        TXT_FastTrain = "高速トレーニング";
        TXT_ExtendLife = "10レースを拡張";
        TXT_BlueFire = "青火";
        TXT_FastTrainDetail = "高速トレーニング";
        TXT_ExtendLifeDetail = "10レース延長";
        TXT_BlueFireDetail = "青火 - 最後の400メートル";
        BTN_Championship = "GI コンペティション";
        BTN_WorldRanking = "世界ランキング";
        BTN_TransferHorse = "友人へ転送";
        BTN_HorseChamp = "馬王チャンピオン";
        BTN_CupWinChamp = "一統全勝コンペティション";
        BTN_UserGroupChamp = "馬の国際レース";
        MSG_DataSaveError = "システムデータエラー、お問い合わせください。";
        MSG_ResultErrorRetry = "システムデータエラー、再び、結果を更新する?";
        MSG_ResultError = "システムデータエラー、結果は、更新することはできません。";
        MSG_ResultConnectErrorRetry = "通信エラー、結果は、更新することはできません。ネットワークの状態を確認してください。リトライ?";
        MSG_ResultConnectError = "通信エラー、結果は、更新することはできません。";
        MSG_InputMemberID = "入力 友人メンバーID";
        MSG_MemberIDNotFound = "友人メンバーID が見つかりません";
        MSG_MemberIDExist = "友人メンバーID すでに存在している";
        MSG_MemberIDOK = "友人を追加 成功";
        MSG_DeleteMember = "友人削除 ?";
        MSG_FacebookLogout = "Facebook ログアウト ?";
        MSG_BuyItemX3 = "すべての項目X 3 - 前の時間:";
        MSG_BuyOver100_1 = "送出6スターホース ";
        MSG_BuyOver100_2 = "，項目は15.99ドルまで達する購入 - 前の時間:";
        MSG_BuyHorseFromGift = " 型学習開始, 本当に？";
        MSG_TransferHorse = " 友人へ転送, 本当に？";
        MSG_BuyHorseFromGiftError = "システムデータエラー、プレスリフレッシュボタン";
        MSG_TransferHorseSuccess = "友人へ転送 成功";
        MSG_CupChampNotStart = "一統全勝コンペティションまもなく開始";
        MSG_CupChampFinish = "一統全勝コンペティション完成した";
        MSG_ConfirmStartCupChamp = "開始を確認一統全勝コンペティション?";
        MSG_CupChampPeriod = "開始一統全勝コンペティション, 期間 : ";
        MSG_PleaseLoginFirst = "最初にログインしてください";
        MSG_ConfirmSelectFlag = "保存確認?";
        MSG_KeyCodeNotFound = "Horse card no. 見つからない";
        MSG_KeyCodeUsed = "Horse card no. 使用されている";
        MSG_Registered = "馬が登録している, 馬名:";
        MSG_HorseRegisterOneTime = "馬が登録している";
        MSG_HorseDistanceError = "馬の距離が一致しない";
        MSG_HorseWinG1 = "馬は少なくともGI勝つ";
        MSG_RegisterWinHorse = "レジスタを確認?  馬名:";
        MSG_RegisterTimeup = "登録は、現在終了しています";
        MSG_RaceNotStart = "レースは開始されません";
        MSG_NoHorseRegister = "あなたが登録していない";
        MSG_ConfirmQuit = "終了確認?";
        MSG_SchText = "それは急いで、あなたの馬を養うする時が来た";
        // The Japanese event names fill slots 1 to 17; slot 16 keeps its English wording.
        EVE_Event[1] = "GI コンペティション";
        EVE_Event[2] = "賞金 X 2";
        EVE_Event[3] = "5-6スター馬のチャンス30％まで購入する";
        EVE_Event[4] = "スピードシリーズ";
        EVE_Event[5] = "トリプルクラウン";
        EVE_Event[6] = "世界スピードシリーズ";
        EVE_Event[7] = "ワールドシリーズ";
        EVE_Event[8] = "一統全勝コンペティション";
        EVE_Event[9] = "5つ星 ステークス";
        EVE_Event[10] = "牝馬 ステークス";
        EVE_Event[11] = "短距離走 ステークス";
        EVE_Event[12] = "マイル ステークス";
        EVE_Event[13] = "持久 ステークス";
        EVE_Event[14] = "4つ星 ステークス";
        EVE_Event[15] = "チーム コンペティション";
        EVE_Event[16] = "Sha Tin Season Opening Special Promotion";
        EVE_Event[17] = "馬の国際レース";
    }

    /// <summary>
    /// Assigns the simplified Chinese wording. It is called from Init_Text when PubF.gLang is 4.
    /// Its lines follow the traditional Chinese method closely, but some assignments are placed in
    /// a different order; since each line sets a separate field, order changes nothing except for
    /// the repeated TXT_Last400.
    /// </summary>
    public static void Init_SimpChineseText()
    {
        Tag_Purchase = "购入马匹";
        Tag_HorseDetail = "马匹报告";
        Tag_Train = "饲养/操练";
        Tag_Item = "马匹配备";
        Tag_Race = "报名出赛";
        Tag_Retire = "马匹退役";
        TXT_Speed = "速度";
        TXT_Stamina = "力量";
        TXT_Start = "出闸";
        TXT_Turn = "转弯";
        TXT_Temper = "脾气";
        TXT_OptimalDistance = "最佳路程";
        TXT_Distance = "合适路程";
        TXT_Sex = "性别";
        TXT_SexM = "雄";
        TXT_SexF = "雌";
        TXT_Weight = "体重";
        TXT_AllowTrain = "体力";
        TXT_Age = "年龄";
        TXT_Rating = "评分";
        TXT_Style = "跑法";
        TXT_Father = "父系";
        TXT_Mother = "母系";
        TXT_Meter = "米";
        TXT_GLand = "草地";
        TXT_DLand = "泥地";
        TXT_Rating100 = "评分100";
        TXT_Rating130 = "评分130";
        TXT_Race16 = "胜出预赛16";
        TXT_Race22 = "胜出预赛22";
        TXT_Race25 = "胜出预赛25";
        TXT_Race30 = "胜出预赛30";
        TXT_Win3 = "胜出三场";
        TXT_A4 = "只限四岁";
        TXT_Valid_Race = "条件不符";
        TXT_HorseName = "马匹";
        TXT_JockeyName = "骑师";
        TXT_Draw = "档位";
        TXT_RunningStyle = "跑法";
        TXT_Ability = "能力";
        TXT_Chance = "人气";
        TXT_OverWeight = "体重(过重)";
        TXT_LessWeight = "体重(过轻)";
        TXT_GatePerform = "出闸速度";
        TXT_SpeedUp = "加速";
        TXT_SlowDown = "减速";
        TXT_Whip = "鞭策";
        TXT_Last400 = "最后400米";
        TXT_Rank = "名次";
        TXT_No = "马号";
        TXT_WinDistance = "头马距离";
        TXT_FinishTime = "完成时间";
        TXT_SectionalTime = "分段时间";
        TXT_WT = "负磅";
        TXT_JockeyPrize = "策骑费";
        TXT_Prize = "奖金";
        TXT_RecordTime = "纪录时间";
        TXT_RecordTimeMe = "自行策骑";
        TXT_RecordTimeAI = "聘请骑师";
        TXT_UserName = "马主名称";
        TXT_NoofHorse = "饲养马匹";
        TXT_TopJockey = "世界骑师排名";
        TXT_TopAI = "世界练马师排名";
        TXT_JockeyRecord = "自行策骑纪录";
        TXT_TrainerRecord = "聘请骑师纪录";
        TXT_Jockey = "骑师";
        TXT_Trainer = "练马师";
        TXT_HorseRecord = "赛绩";
        TXT_FacebookFriend = "朋友";
        TXT_LoginID = "会员编号";
        TXT_AddFriend = "加入朋友";
        TXT_FriendLoginID = "朋友会员编号";
        // The simplified Chinese condition fits on one line, so the second slot is String.Empty,
        // as in traditional Chinese.
        IRE_NoValidDistance[0] = "路程不合";
        IRE_NoValidDistance[1] = String.Empty;
        IRE_RunDerby[0] = "打比大赛";
        IRE_RunDerby[1] = "一生只跑一次";
        IRE_Age4[0] = "只限四岁马";
        IRE_Point100[0] = "评分限制";
        IRE_Point100[1] = "100分或以上";
        IRE_Point130[0] = "评分限制";
        IRE_Point130[1] = "130分或以上";
        IRE_Win1G3[0] = "最少胜出";
        IRE_Win1G3[1] = "一场GIII";
        IRE_Win3W[0] = "最少胜出";
        IRE_Win3W[1] = "三场赛事";
        IRE_Win1G1[0] = "最少胜出";
        IRE_Win1G1[1] = "一场GI";
        IRE_Win3G1[0] = "最少胜出";
        IRE_Win3G1[1] = "三场GI";
        IRE_WinRace16[0] = "先胜出预赛";
        IRE_WinRace16[1] = "赛事编号16";
        IRE_WinRace22[0] = "先胜出预赛";
        IRE_WinRace22[1] = "赛事编号22";
        IRE_WinRace25[0] = "先胜出预赛";
        IRE_WinRace25[1] = "赛事编号25";
        IRE_WinRace30[0] = "先胜出预赛";
        IRE_WinRace30[1] = "赛事编号30";
        // Splits the welcome across both fields, like the traditional Chinese method.
        MSG_NewUser1 = "您好，我是您的秘书";
        MSG_NewUser2 = "职责是处理马房内的事务";
        MSG_ConfirmGiveup1 = "是否将马匹退役？";
        MSG_NoCoin1 = "购入马匹须要钻石，请到商店购买";
        MSG_NoCredit = "Credits 不足够，请到商店购买";
        MSG_NoSpace = "最多只可饲养 50 匹马";
        MSG_Disconnect = "连线失败，请检查网络";
        MSG_DataError = "资料传送失败，请再尝试";
        MSG_LoginFault1 = "连线失败，不能提取钻石";
        MSG_LoginFault2 = "请检查网络";
        MSG_ConfirmRegister = "报名出赛后不能退出，是否报名？";
        MSG_HorseNotFull = "马匹状态未足，确定报名出赛？";
        MSG_SelectJockey = "请先选择自骑或聘请骑师";
        MSG_HorseTooBad = "马匹状态回落，不适合出赛，勤加操练";
        MSG_Carrot = "红萝卜可补充体力及增加体重";
        MSG_EatGrass1 = "放草可完全回复体力";
        MSG_EatGrass2 = "大幅增加体重，但会降低速度及力量";
        MSG_BigCarrot = "特大萝卜可快速增强体力及增加体重";
        MSG_VTM = "维他命可大幅增强马匹多项性能";
        MSG_Wheat = "小麦可增强体力及速度";
        MSG_Beer = "啤酒可加强比赛中速度";
        MSG_Mints = "薄荷糖可加强比赛中力量";
        MSG_Ginseng = "人参可使马匹在比赛中脱胎换骨";
        MSG_TrainRun1 = "拍跳可增强速度及力量";
        MSG_TrainRun2 = "快跳一段可缩短马匹最佳路程";
        MSG_TrainRun3 = "快跳三段可增长马匹最佳路程";
        MSG_FrontRun1 = "前领特训可改变马匹跑法";
        MSG_FrontRun2 = "在比赛上留守较前位置";
        MSG_BackRun1 = "留后特训可改变马匹跑法";
        MSG_BackRun2 = "在比赛上留守较后位置";
        MSG_GateRun1 = "试闸可增强马匹多项性能，";
        MSG_GateRun2 = "出闸、转弯及脾气";
        MSG_NotUpgradeItem = "暂时未能升级这种装备";
        MSG_ItemIsTop = "马匹已经使用最高级装备";
        MSG_Age10Retire = "马匹十岁不可出赛，必须退役";
        MSG_SystemError = "系统内资料出现问题，请关掉遊戏重开";
        MSG_AccountBlock = "户口已被封锁，请联络本公司";
        MSG_NameLength = "马匹名称最长4个中文字";
        MSG_UserNameLength = "马主名称最长4个中文字";
        MSG_StopShop = "商店暂停服务，快将开放";
        MSG_BuySuccess = "交易成功，多谢惠顾";
        MSG_BuyError = "系统繁忙中，请再尝试";
        MSG_BuyWait = "交易仍未完成，请到马主资料内按更新";
        MSG_PostFacebook = "马匹近况及纪录分享到 Facebook？";
        MSG_PostUserFacebook = "马主纪录分享到 Facebook？";
        MSG_PostCupWinFacebook = "一统全胜纪录分享到 Facebook？";
        MSG_RacingFirstTime1 = "自行策骑须要有一定骑术";
        MSG_RacingFirstTime2 = "首次出赛建议骋请骑师策骑";
        MSG_PostFacebookError = "分享失败，请再尝试";
        MSG_ConnectFacebookError = "Facebook 连线失败，请再尝试";
        MSG_FirstRegDoubleItem = "首次购买优惠，所有项目 X 2";
        MSG_GetFreeDiamonds = "输入马主名称及登记 Facebook，送 4 粒钻石";
        MSG_PostFBGetCredits = "马匹近况及纪录分享到 Facebook？ (送 20 Credits)";
        MSG_PaymentRetry = "交易未完成，连线失败，请检查网络连线";
        // These four messages come earlier here than in the other methods. Position makes no
        // difference to the result, because each line writes a different field.
        MSG_PleaseLoginFirst = "请先登入遊戏";
        MSG_ConfirmSelectFlag = "选举地区后，暂时不能更改，确定储存 ?";
        MSG_KeyCodeNotFound = "马卡编号不存在";
        MSG_KeyCodeUsed = "马卡编号已使用";
        BTN_BuyHorse = "购入马匹";
        BTN_BuyHorseConfirm = "运住马房";
        BTN_BuyHorseGiveup = "退役";
        BTN_Carrot = "红萝卜";
        BTN_EatGrass = "放草";
        BTN_BigCarrot = "特大萝卜";
        BTN_VTM = "维他命";
        BTN_Wheat = "小麦";
        BTN_Beer = "啤酒";
        BTN_Mints = "薄荷糖";
        BTN_Ginseng = "人参";
        BTN_TrainRun1 = "拍跳";
        BTN_TrainRun2 = "快跳一段";
        BTN_TrainRun3 = "快跳三段";
        BTN_FrontRun = "前领特训";
        BTN_BackRun = "留后特训";
        BTN_GateRun = "试闸";
        BTN_RegisterRace = "报名";
        BTN_ChangeJockey = "自骑或聘请骑师";
        BTN_MeJockey = "自行策骑";
        BTN_Run = "开跑";
        BTN_NormalTrain = "日常项目";
        BTN_SpecialTrain = "特殊项目";
        BTN_SD = "标准画质";
        BTN_HD = "高清画质";
        BTN_Register = "登记";
        BTN_Confirm = "确定";
        BTN_JockeyRank = "世界骑师榜";
        BTN_TrainerRank = "世界练马师榜";
        BTN_FullCupWin = "一统全胜";
        BTN_FacebookRecord = "朋友排名榜";
        BTN_CupWinMe = "自行策骑";
        BTN_CupWinAI = "聘请骑师";
        BTN_RLSelectJockey = "自行策骑";
        BTN_RLSelectAI = "聘请骑师";
        TRM_Msg1 = "建议进食：";
        TRM_Msg2 = "建议操练：";
        TRM_Msg3 = "马匹己十岁，必须退役";
        TRM_Msg4 = "马匹己老退，建议退役";
        TRM_Msg5 = "马匹十分疲倦";
        TRM_Msg6 = "马匹体力不足";
        TRM_Msg7 = "马匹体重过轻";
        TRM_Msg8 = "马匹超重";
        TRM_Msg9 = "马匹状态十足";
        TRM_Msg10 = "可以报名出赛";
        WIN_Level = "平头";
        WIN_Nose = "鼻";
        WIN_ShortHead = "短头";
        WIN_Head = "头位";
        WIN_Neck = "颈位";
        WIN_1Over4 = "1/4 马位";
        WIN_1Over2 = "1/2 马位";
        WIN_3Over4 = "3/4 马位";
        WIN_1Body = "1 马位";
        // Unit word with a leading space, matching the traditional Chinese setup.
        WIN_Body = " 马位";
        WIN_Nil = "无纪录";
        WIN_Lost = "多位";
        TXT_ChampTitle = "GI 大奖赛 - 练马师";
        TXT_JChampTitle = "GI 大奖赛 - 骑师";
        TXT_ChampHistoryTitle = "历届 GI 大奖赛 - 练马师";
        TXT_JChampHistoryTitle = "历届 GI 大奖赛 - 骑师";
        // Simplified championship titles in the same slot order 1 to 6; slot 0 stays null.
        TXT_HorseChampTitle[1] = "五星皇者大赛 - 练马师";
        TXT_JHorseChampTitle[1] = "五星皇者大赛 - 骑师";
        TXT_HorseChampTitle[2] = "世界雌马大赛 - 练马师";
        TXT_JHorseChampTitle[2] = "世界雌马大赛 - 骑师";
        TXT_HorseChampTitle[3] = "最佳短途马大赛 - 练马师";
        TXT_JHorseChampTitle[3] = "最佳短途马大赛 - 骑师";
        TXT_HorseChampTitle[4] = "最佳中距离马大赛 - 练马师";
        TXT_JHorseChampTitle[4] = "最佳中距离马大赛 - 骑师";
        TXT_HorseChampTitle[5] = "最佳长途马大赛 - 练马师";
        TXT_JHorseChampTitle[5] = "最佳长途马大赛 - 骑师";
        TXT_HorseChampTitle[6] = "四星皇者大赛 - 练马师";
        TXT_JHorseChampTitle[6] = "四星皇者大赛 - 骑师";
        TXT_ChampPeriod = "时间";
        TXT_SysInfo = "最新公告";
        TXT_Events = "游戏活动";
        TXT_HorseGlass = "牧场";
        TXT_CupChampTitle = "一统全胜大奖赛 - 练马师";
        TXT_JCupChampTitle = "一统全胜大奖赛 - 骑师";
        TXT_CupChampBestRecord = "个人最佳成绩";
        TXT_StartCupChamp = "开始大奖赛";
        TXT_CupChampTempRecord = "现时得分";
        TXT_CupChampStop = "大奖赛完毕";
        TXT_CupChampTotalAI = "总得分 (练马师)";
        TXT_CupChampTotalJockey = "总得分 (骑师)";
        TXT_CupChampHistoryTitle = "历届一统全胜大奖赛 - 練馬師";
        TXT_JCupChampHistoryTitle = "历届一统全胜大奖赛 - 騎師";
        TXT_FindPlayer = "寻找对手中...";
        TXT_SelectRegion = "请选择连线地区";
        // Same four fixed strings again, so the array holds the same texts whichever of the four
        // text methods ran last.
        TXT_DisplayLangOnly[1] = "1Display english language only";
        TXT_DisplayLangOnly[2] = "2地區只提供〔\uF87f繁體中文〕\uF87f顯示";
        TXT_DisplayLangOnly[3] = "3日本語表示";
        TXT_DisplayLangOnly[4] = "4地区只提供〔简体中文〕\uF87f显示";
        TXT_KeyCode = "输入马卡编号";
        TXT_WinHorseName = "赛事";
        TXT_WinHorseDistance = "路程";
        TXT_WinHorseStatus = "状况";
        TXT_WinHorseRegister = "报名";
        TXT_WinHorseBegin = "初赛";
        TXT_WinHorseSemi1 = "复赛";
        TXT_WinHorseSemi2 = "准决赛";
        TXT_WinHorseFinal = "决赛";
        TXT_WinHorseReady = "准备中";
        TXT_WinHorseRegisterCut = "截止时间";
        TXT_WinHorseStart = "开跑时间";
        TXT_WinHorseRegHorse = "报名马匹";
        TXT_RunAI = "策骑指示";
        TXT_First400 = "首400米";
        TXT_Last800 = "最后800米";
        TXT_TRPos = "直路取位";
        TXT_ClickSpeed = "鞭策速度";
        // Second assignment to TXT_Last400 in this method, with the same text as the first.
        TXT_Last400 = "最后400米";
        TXT_Last300 = "最后300米";
        TXT_Last200 = "最后200米";
        TXT_Last100 = "最后100米";
        TXT_RunAIInside = "内档";
        TXT_RunAIMiddle = "中档";
        TXT_RunAIOutSide = "外档";
        TXT_RunAIHitFast = "快";
        TXT_RunAIHitMedium = "中";
        TXT_RunAIHitSlow = "慢";
        TXT_FastTrain = "快速操练";
        TXT_ExtendLife = "延长10场赛事";
        TXT_BlueFire = "蓝色火焰";
        TXT_FastTrainDetail = "快速操练，可立即出赛";
        TXT_ExtendLifeDetail = "延长10场赛事，回复出赛水准";
        TXT_BlueFireDetail = "最后四百米爆出蓝色火焰，马匹爆炸力提升";
        BTN_Championship = "GI 大奖赛";
        BTN_WorldRanking = "世界排名榜";
        BTN_TransferHorse = "马匹转送给朋友";
        BTN_HorseChamp = "竞马大奖赛";
        BTN_CupWinChamp = "一统全胜大奖赛";
        BTN_UserGroupChamp = "世界马王晋级赛";
        MSG_DataSaveError = "系统内资料出现问题，请联络本公司";
        MSG_ResultErrorRetry = "系统内资料出现问题，是否继续尝试更新赛果？";
        MSG_ResultError = "系统内资料出现问题，赛果更新失败";
        MSG_ResultConnectErrorRetry = "连线失败，赛果未能更新，请检查网络，重试？";
        MSG_ResultConnectError = "连线失败，赛果未能更新";
        MSG_InputMemberID = "请输入朋友会员编号";
        MSG_MemberIDNotFound = "找不到朋友会员编号";
        MSG_MemberIDExist = "朋友已经加入";
        MSG_MemberIDOK = "成功加入朋友";
        MSG_DeleteMember = "删除朋友 ?";
        MSG_FacebookLogout = "Facebook 登出 ?";
        MSG_BuyItemX3 = "所有项目 X 3 - 限时之前:";
        MSG_BuyOver100_1 = "购买金额usd15.99以上，送一匹六星马 ";
        MSG_BuyOver100_2 = " 限时之前:";
        MSG_BuyHorseFromGift = "运送到马房 ?";
        MSG_TransferHorse = "转送给朋友?";
        MSG_BuyHorseFromGiftError = "系统内资料出现问题, 请按更新";
        MSG_TransferHorseSuccess = "成功转送给朋友";
        MSG_CupChampNotStart = "本季一统全胜大奖赛快将举行";
        MSG_CupChampFinish = "本季一统全胜大奖赛比赛完毕";
        MSG_ConfirmStartCupChamp = "确定挑战一统全胜大奖赛 ?";
        MSG_CupChampPeriod = "开始挑战一统全胜大奖赛，时间：";
        MSG_Registered = "已经有马匹报名比赛，马匹：";
        MSG_HorseRegisterOneTime = "马匹一生只可报名一次";
        MSG_HorseDistanceError = "报名马匹路程不合";
        MSG_HorseWinG1 = "报名马匹最少胜出一场GI";
        MSG_RegisterWinHorse = "确定报名?  马匹：";
        MSG_RegisterTimeup = "报名已经截止";
        MSG_RaceNotStart = "赛事仍未开始";
        MSG_NoHorseRegister = "你没有马匹报名";
        MSG_ConfirmQuit = "确定退出?";
        MSG_SchText = "已到马匹餵饲时间，请准备饲料。";
        // The simplified Chinese event names for slots 1 to 17, in the same order as the other
        // languages.
        EVE_Event[1] = "GI 大奖赛";
        EVE_Event[2] = "赛事奖金 X 2";
        EVE_Event[3] = "购买5-6星马机会率增至30%";
        EVE_Event[4] = "三冠短途马王系列";
        EVE_Event[5] = "三冠马王系列";
        EVE_Event[6] = "世界速度系列";
        EVE_Event[7] = "世界锦标巡迴赛";
        EVE_Event[8] = "一统全胜大奖赛";
        EVE_Event[9] = "五星皇者大赛";
        EVE_Event[10] = "世界马後大赛";
        EVE_Event[11] = "最佳短途马大赛";
        EVE_Event[12] = "最佳中距离马大赛";
        EVE_Event[13] = "最佳长途马大赛";
        EVE_Event[14] = "四星皇者大赛";
        EVE_Event[15] = "组织大奖赛";
        EVE_Event[16] = "沙田马场<开锣赛马日>入场有赏";
        EVE_Event[17] = "世界马王晋级赛";
    }

    public static void Init_KoreaText()
    {
    }

    public virtual void Main()
    {
    }

}
