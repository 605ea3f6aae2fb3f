/*
 * Handles the server's reply to a login request. The reply is split into a status code and a
 * payload, and the code picks one of five paths. Codes N and R read fixed payload positions into
 * static fields of HorseInfoF, PubF and this class, give the jockey a random shirt, save
 * everything and fill the message box. An empty code reads a different layout, adds the received
 * credits, flushes flagged race records and confirms paid items. Codes V, E and C only zero the
 * coins, enable the refresh button and set up a message; any other code changes nothing after the
 * debug log.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript;
using UnityScript.Lang;
using Microsoft.CSharp;
using Object = UnityEngine.Object;

public partial class DataProcF : MonoBehaviour
{
    /// <summary>
    /// Returns nothing: every parsed value lands in static state that other screens read
    /// afterwards. The reply must split into at least two parts, because element 1 is read without
    /// a check. Each payload position is fixed per status code, so inserting a field on the server
    /// shifts every later index here.
    /// </summary>
    public static void Result_UserLogin(String lData)
    {
        String lError = String.Empty;
        long lCredits;
        String lFBAccessToken = String.Empty;
        String lFBLikeGroup = String.Empty;
        int i;
        double lInt;
        DateTime lgDate = default(DateTime);
        DateTime lgpDateStr = lgDate;
        int lEvents;
        
		// PubF.gGDArr is shared static state; element 0 is the status code and element 1 the
		// payload, and lData is reused to hold just the payload from here on.
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lError = PubF.gGDArr[0];
		
        Debug.Log("lError=" + lError);
		
        // N and R share positions 1–26. R carries 50 extra fields (27–76), so its blue fire count
        // and event list sit at 77 and 78, while for N they sit at 27 and 28.
        if ((lError == "N" || lError == "R"))
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            // Counters are zeroed first so that an N reply, which carries no statistics, leaves
            // them at zero; an R reply overwrites them below. The horse count starts at 1.
            HorseInfoF.gCoin = 0;
            // Payload index 0 is not read in this branch; credits come from index 1.
            HorseInfoF.gCredits = (long)PubF.ArrayNum(PubF.gArr, 1);
            HorseInfoF.gTempCredits = 0;
            HorseInfoF.gRetireHorse = 0;
            HorseInfoF.gUserINT = 0;
            HorseInfoF.gUserG1 = 0;
            HorseInfoF.gUserG2 = 0;
            HorseInfoF.gUserFirst = 0;
            HorseInfoF.gUserSecond = 0;
            HorseInfoF.gUserThird = 0;
            HorseInfoF.gUserLost = 0;
            HorseInfoF.gUserJINT = 0;
            HorseInfoF.gUserJG1 = 0;
            HorseInfoF.gUserJG2 = 0;
            HorseInfoF.gUserJFirst = 0;
            HorseInfoF.gUserJSecond = 0;
            HorseInfoF.gUserJThird = 0;
            HorseInfoF.gUserJLost = 0;
            HorseInfoF.gUserNoofHorse = 1;
            lFBAccessToken = PubF.ArrayStr(PubF.gArr, 2, true) as String;
            lFBLikeGroup = PubF.ArrayStr(PubF.gArr, 3, true) as String;
            HorseInfoF.gUserID = (long)PubF.ArrayNum(PubF.gArr, 4);
            PubF.gAdmobID = PubF.ArrayStr(PubF.gArr, 5, false) as String;
            HorseInfoF.gUserRegInfoCoin = (int)PubF.ArrayNum(PubF.gArr, 6);
            HorseInfoF.gUserRegFBCoin = (int)PubF.ArrayNum(PubF.gArr, 7);
            HorseInfoF.gUserFirstReg = (int)PubF.ArrayNum(PubF.gArr, 8);
            HorseInfoF.gPostFBGetCreditsTime = (int)PubF.ArrayNum(PubF.gArr, 9);
            // The backup is always the received value plus 100, e.g. 30 gives 130; the empty-code
            // branch applies the same rule.
            HorseInfoF.gPostFBGetCreditsTimeBK = HorseInfoF.gPostFBGetCreditsTime + 100;
            // Positions 10–15 hold the six port numbers and position 16 the racing address, kept
            // in this class's static fields.
            gLoginPort = (int)PubF.ArrayNum(PubF.gArr, 10);
            gBuyHorsePort = (int)PubF.ArrayNum(PubF.gArr, 11);
            gPaymentPort = (int)PubF.ArrayNum(PubF.gArr, 12);
            gRecordPort = (int)PubF.ArrayNum(PubF.gArr, 13);
            gOtherPort = (int)PubF.ArrayNum(PubF.gArr, 14);
            gRacingPort = (int)PubF.ArrayNum(PubF.gArr, 15);
            
            gRacingIP = PubF.ArrayStr(PubF.gArr, 16, false) as String;
            
            HorseInfoF.gUserLoginID = PubF.ArrayStr(PubF.gArr, 17, false) as String;
            HorseInfoF.gUserPWD = PubF.ArrayStr(PubF.gArr, 18, false) as String;
            HorseInfoF.gUserFacebookID = PubF.ArrayStr(PubF.gArr, 19, false) as String;
            PubF.gInfoLink = PubF.ArrayStr(PubF.gArr, 20, false) as String;
            HorseInfoF.gUserPayAmount = PubF.ArrayNum(PubF.gArr, 21);
            PubF.gNewInfoUpdateDate = PubF.ArrayStr(PubF.gArr, 22, false) as String;
            PubF.gNewEventUpdateDate = PubF.ArrayStr(PubF.gArr, 23, false) as String;
            PubF.gStopIOSBabi = (int)PubF.ArrayNum(PubF.gArr, 24);
            PubF.gStopAndroidBabi = (int)PubF.ArrayNum(PubF.gArr, 25);
            PubF.gBabiLink = PubF.ArrayStr(PubF.gArr, 26, false) as String;

            // Only R replies carry the name, coin balance, race statistics, champion counts and
            // cup data at positions 27–76.
            if (lError == "R")
            {
                HorseInfoF.gUserName = PubF.ArrayStr(PubF.gArr, 27, true) as String;
                HorseInfoF.gCoin = (long)PubF.ArrayNum(PubF.gArr, 28);
                HorseInfoF.gUserINT = (long)PubF.ArrayNum(PubF.gArr, 29);
                HorseInfoF.gUserG1 = (long)PubF.ArrayNum(PubF.gArr, 30);
                HorseInfoF.gUserG2 = (long)PubF.ArrayNum(PubF.gArr, 31);
                HorseInfoF.gUserG3 = (long)PubF.ArrayNum(PubF.gArr, 32);
                HorseInfoF.gUserFirst = (long)PubF.ArrayNum(PubF.gArr, 33);
                HorseInfoF.gUserSecond = (long)PubF.ArrayNum(PubF.gArr, 34);
                HorseInfoF.gUserThird = (long)PubF.ArrayNum(PubF.gArr, 35);
                HorseInfoF.gUserLost = (long)PubF.ArrayNum(PubF.gArr, 36);
                HorseInfoF.gUserJINT = (long)PubF.ArrayNum(PubF.gArr, 37);
                HorseInfoF.gUserJG1 = (long)PubF.ArrayNum(PubF.gArr, 38);
                HorseInfoF.gUserJG2 = (long)PubF.ArrayNum(PubF.gArr, 39);
                HorseInfoF.gUserJG3 = (long)PubF.ArrayNum(PubF.gArr, 40);
                HorseInfoF.gUserJFirst = (long)PubF.ArrayNum(PubF.gArr, 41);
                HorseInfoF.gUserJSecond = (long)PubF.ArrayNum(PubF.gArr, 42);
                HorseInfoF.gUserJThird = (long)PubF.ArrayNum(PubF.gArr, 43);
                HorseInfoF.gUserJLost = (long)PubF.ArrayNum(PubF.gArr, 44);
                HorseInfoF.gUserChampINT = (int)PubF.ArrayNum(PubF.gArr, 45);
                HorseInfoF.gUserChampG1 = (int)PubF.ArrayNum(PubF.gArr, 46);
                HorseInfoF.gUserChampG2 = (int)PubF.ArrayNum(PubF.gArr, 47);
                HorseInfoF.gUserChampG3 = (int)PubF.ArrayNum(PubF.gArr, 48);
                HorseInfoF.gUserChampFirst = (int)PubF.ArrayNum(PubF.gArr, 49);
                HorseInfoF.gUserChampSecond = (int)PubF.ArrayNum(PubF.gArr, 50);
                HorseInfoF.gUserChampThird = (int)PubF.ArrayNum(PubF.gArr, 51);
                HorseInfoF.gUserChampLost = (int)PubF.ArrayNum(PubF.gArr, 52);
                HorseInfoF.gUserChampJINT = (int)PubF.ArrayNum(PubF.gArr, 53);
                HorseInfoF.gUserChampJG1 = (int)PubF.ArrayNum(PubF.gArr, 54);
                HorseInfoF.gUserChampJG2 = (int)PubF.ArrayNum(PubF.gArr, 55);
                HorseInfoF.gUserChampJG3 = (int)PubF.ArrayNum(PubF.gArr, 56);
                HorseInfoF.gUserChampJFirst = (int)PubF.ArrayNum(PubF.gArr, 57);
                HorseInfoF.gUserChampJSecond = (int)PubF.ArrayNum(PubF.gArr, 58);
                HorseInfoF.gUserChampJThird = (int)PubF.ArrayNum(PubF.gArr, 59);
                HorseInfoF.gUserChampJLost = (int)PubF.ArrayNum(PubF.gArr, 60);
                HorseInfoF.gUserOldSave = PubF.ArrayStr(PubF.gArr, 61, false) as String;
                // The value is an offset in minutes from the device clock. Zero leaves the date
                // string empty. Any other value, negative included, yields a date: 90 becomes now
                // plus 90 minutes, and -30 a time half an hour in the past, each formatted by
                // DateToStr.
                lInt = PubF.ArrayNum(PubF.gArr, 62);
                HorseInfoF.gUserCupChampStartDate = string.Empty;
                if (lInt != 0)
                {
                    lgpDateStr = System.DateTime.Now;
                    lgpDateStr = lgpDateStr.AddMinutes(lInt);
                    HorseInfoF.gUserCupChampStartDate = PubF.DateToStr(lgpDateStr);
                }

                // The end date follows the same rule as the start date: zero means no date, and
                // any other offset is added to the current time.
                lInt = PubF.ArrayNum(PubF.gArr, 63);
                HorseInfoF.gUserCupChampEndDate = string.Empty;
                if (lInt != 0)
                {
                    lgpDateStr = System.DateTime.Now;
                    lgpDateStr = lgpDateStr.AddMinutes(lInt);
                    HorseInfoF.gUserCupChampEndDate = PubF.DateToStr(lgpDateStr);
                }

                HorseInfoF.gUserCupChampINT = (int)PubF.ArrayNum(PubF.gArr, 64);
                HorseInfoF.gUserCupChampG1 = (int)PubF.ArrayNum(PubF.gArr, 65);
                HorseInfoF.gUserCupChampG2 = (int)PubF.ArrayNum(PubF.gArr, 66);
                HorseInfoF.gUserCupChampG3 = (int)PubF.ArrayNum(PubF.gArr, 67);
                HorseInfoF.gUserCupChampCurTotal = (int)PubF.ArrayNum(PubF.gArr, 68);
                HorseInfoF.gUserCupChampStr = PubF.ArrayStr(PubF.gArr, 69, false) as String;
                HorseInfoF.gUserCupChampJINT = (int)PubF.ArrayNum(PubF.gArr, 70);
                HorseInfoF.gUserCupChampJG1 = (int)PubF.ArrayNum(PubF.gArr, 71);
                HorseInfoF.gUserCupChampJG2 = (int)PubF.ArrayNum(PubF.gArr, 72);
                HorseInfoF.gUserCupChampJG3 = (int)PubF.ArrayNum(PubF.gArr, 73);
                HorseInfoF.gUserCupChampCurJTotal = (int)PubF.ArrayNum(PubF.gArr, 74);
                HorseInfoF.gUserCupChampJStr = PubF.ArrayStr(PubF.gArr, 75, false) as String;
                HorseInfoF.gUserLOCID = (int)PubF.ArrayNum(PubF.gArr, 76);
                // A location ID of 0 or below keeps the current language. A positive one is mapped
                // to a language, which is then applied and saved to the settings.
                if (HorseInfoF.gUserLOCID > 0)
                {
                    PubF.gLang = HorseInfoF.getLocationLang(HorseInfoF.gUserLOCID);
                    HorseInfoF.ChangeLang();
                    HorseInfoF.SaveSetting();
                }

                HorseInfoF.gBlueFireNoofHorse = (int)PubF.ArrayNum(PubF.gArr, 77);
                // 78 is the first position after R's fixed fields. The count returned here goes to
                // FillNewHorse together with the whole array and slot 1.
                lEvents = getEventList(78);
                FillNewHorse(PubF.gArr, lEvents, 1);
            }
            else
            {
                // For N the blue fire count directly follows the shared fields, at 27, and the
                // event list starts right after it at 28.
                HorseInfoF.gBlueFireNoofHorse = (int)PubF.ArrayNum(PubF.gArr, 27);
                lEvents = getEventList(28);
                FillNewHorse(PubF.gArr, lEvents, 1);
            }

            // RandomShirt yields a gSep-separated string read as 12 numbers: a style and three
            // colours each for cap (0–3), body (4–7) and sleeves (8–11). On N and R the shirt is
            // always replaced, unlike the empty-code path, which keeps a stored one.
            UnityScript.Lang.Array lShirt = PubF.getData2(ComHorseF.RandomShirt(), PubF.gSep);
            HorseInfoF.gUserCapStyle = (int)PubF.ArrayNum(lShirt, 0);
            HorseInfoF.gUserCapColour0 = (int)PubF.ArrayNum(lShirt, 1);
            HorseInfoF.gUserCapColour1 = (int)PubF.ArrayNum(lShirt, 2);
            HorseInfoF.gUserCapColour2 = (int)PubF.ArrayNum(lShirt, 3);
            HorseInfoF.gUserBodyStyle = (int)PubF.ArrayNum(lShirt, 4);
            HorseInfoF.gUserBodyColour0 = (int)PubF.ArrayNum(lShirt, 5);
            HorseInfoF.gUserBodyColour1 = (int)PubF.ArrayNum(lShirt, 6);
            HorseInfoF.gUserBodyColour2 = (int)PubF.ArrayNum(lShirt, 7);
            HorseInfoF.gUserSleeveStyle = (int)PubF.ArrayNum(lShirt, 8);
            HorseInfoF.gUserSleeveColour0 = (int)PubF.ArrayNum(lShirt, 9);
            HorseInfoF.gUserSleeveColour1 = (int)PubF.ArrayNum(lShirt, 10);
            HorseInfoF.gUserSleeveColour2 = (int)PubF.ArrayNum(lShirt, 11);
            HorseInfoF.gUserPrepareShirt = true;

            // Horse 1 is selected and its info saved before the user, security and system info and
            // the closing DataSave. CheckHorseChamp is evaluated only after all of these saves.
            HorseInfoF.SaveUserRecordStr();
            HorseInfoF.ChangeCurHORNo(1);
            HorseInfoF.CalHorseListStartNo();
            HorseInfoF.SaveHorseInfo(1);
            HorseInfoF.RandomBlueFireHorse();
            HorseInfoF.SaveUserInfo();
            HorseInfoF.ReEncodeData();
            HorseInfoF.SaveSecurityInfo();
            HorseInfoF.SaveSystemInfo();
            HorseInfoF.DataSave();
            HorseInfoF.gHorseChamp = HorseInfoF.CheckHorseChamp(HorseInfoF.gCurHORNo);
            HorseInfoF.gRefreshButton = false;
            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            // Slots 1 and 2 hold the welcome text. The token and like-group strings go to slots 3
            // and 4 only when non-empty; otherwise those slots keep whatever they held before.
            MsgBoxF.gMessage[1] = TxtF.MSG_NewUser1;
            MsgBoxF.gMessage[2] = TxtF.MSG_NewUser2;
            if (lFBAccessToken != String.Empty)
                MsgBoxF.gMessage[3] = lFBAccessToken;
            if (lFBLikeGroup != String.Empty)
                MsgBoxF.gMessage[4] = lFBLikeGroup;
            // The ad ID comes from payload position 5. Init runs before the banner is created and
            // shown.
            AdmobF.Admob_init(PubF.gAdmobID);
            AdmobF.Admob_createBanner(1);
            AdmobF.Admob_showBanner();

                HorseInfoF.ScheduleNotification();
        }
        else if ((lError == String.Empty))
        {
            // getUserCredits runs before the payload is parsed. The credits sent at position 2 are
            // added only later through AddCredit, once the event list has been read.
            HorseInfoF.getUserCredits();
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            HorseInfoF.gCoin = (long)PubF.ArrayNum(PubF.gArr, 1);
            lCredits = (long)PubF.ArrayNum(PubF.gArr, 2);
            // In this layout the ports sit at 3–8 and the racing address at 9, directly after the
            // coin and credit values.
            gLoginPort = (int)PubF.ArrayNum(PubF.gArr, 3);
            gBuyHorsePort = (int)PubF.ArrayNum(PubF.gArr, 4);
            gPaymentPort = (int)PubF.ArrayNum(PubF.gArr, 5);
            gRecordPort = (int)PubF.ArrayNum(PubF.gArr, 6);
            gOtherPort = (int)PubF.ArrayNum(PubF.gArr, 7);
            gRacingPort = (int)PubF.ArrayNum(PubF.gArr, 8);
            gRacingIP = PubF.ArrayStr(PubF.gArr, 9, false) as String;

            // Global and J ranks appear only in this layout; the N/R path does not set them.
            HorseInfoF.gUserRank = (long)PubF.ArrayNum(PubF.gArr, 10);
            HorseInfoF.gUserJRank = (long)PubF.ArrayNum(PubF.gArr, 11);
            HorseInfoF.gUserID = (long)PubF.ArrayNum(PubF.gArr, 12);
            lFBAccessToken = PubF.ArrayStr(PubF.gArr, 13, true) as String;
            lFBLikeGroup = PubF.ArrayStr(PubF.gArr, 14, true) as String;
            PubF.gAdmobID = PubF.ArrayStr(PubF.gArr, 15, false) as String;
            HorseInfoF.gUserRegInfoCoin = (int)PubF.ArrayNum(PubF.gArr, 16);
            HorseInfoF.gUserRegFBCoin = (int)PubF.ArrayNum(PubF.gArr, 17);
            HorseInfoF.gUserFirstReg = (int)PubF.ArrayNum(PubF.gArr, 18);
            // As in the other branch, the backup time is the received value plus 100.
            HorseInfoF.gPostFBGetCreditsTime = (int)PubF.ArrayNum(PubF.gArr, 19);
            HorseInfoF.gPostFBGetCreditsTimeBK = HorseInfoF.gPostFBGetCreditsTime + 100;
            HorseInfoF.gUserChampINT = (int)PubF.ArrayNum(PubF.gArr, 20);
            HorseInfoF.gUserChampG1 = (int)PubF.ArrayNum(PubF.gArr, 21);
            HorseInfoF.gUserChampG2 = (int)PubF.ArrayNum(PubF.gArr, 22);
            HorseInfoF.gUserChampG3 = (int)PubF.ArrayNum(PubF.gArr, 23);
            HorseInfoF.gUserChampFirst = (int)PubF.ArrayNum(PubF.gArr, 24);
            HorseInfoF.gUserChampSecond = (int)PubF.ArrayNum(PubF.gArr, 25);
            HorseInfoF.gUserChampThird = (int)PubF.ArrayNum(PubF.gArr, 26);
            HorseInfoF.gUserChampLost = (int)PubF.ArrayNum(PubF.gArr, 27);
            HorseInfoF.gUserChampJINT = (int)PubF.ArrayNum(PubF.gArr, 28);
            HorseInfoF.gUserChampJG1 = (int)PubF.ArrayNum(PubF.gArr, 29);
            HorseInfoF.gUserChampJG2 = (int)PubF.ArrayNum(PubF.gArr, 30);
            HorseInfoF.gUserChampJG3 = (int)PubF.ArrayNum(PubF.gArr, 31);
            HorseInfoF.gUserChampJFirst = (int)PubF.ArrayNum(PubF.gArr, 32);
            HorseInfoF.gUserChampJSecond = (int)PubF.ArrayNum(PubF.gArr, 33);
            HorseInfoF.gUserChampJThird = (int)PubF.ArrayNum(PubF.gArr, 34);
            HorseInfoF.gUserChampJLost = (int)PubF.ArrayNum(PubF.gArr, 35);
            HorseInfoF.gUserLoginID = PubF.ArrayStr(PubF.gArr, 36, false) as String;
            HorseInfoF.gUserPWD = PubF.ArrayStr(PubF.gArr, 37, false) as String;
            HorseInfoF.gUserFacebookID = PubF.ArrayStr(PubF.gArr, 38, false) as String;
            PubF.gInfoLink = PubF.ArrayStr(PubF.gArr, 39, false) as String;
            HorseInfoF.gUserPayAmount = PubF.ArrayNum(PubF.gArr, 40);
            PubF.gNewInfoUpdateDate = PubF.ArrayStr(PubF.gArr, 41, false) as String;
            PubF.gNewEventUpdateDate = PubF.ArrayStr(PubF.gArr, 42, false) as String;
            PubF.gStopIOSBabi = (int)PubF.ArrayNum(PubF.gArr, 43);
            PubF.gStopAndroidBabi = (int)PubF.ArrayNum(PubF.gArr, 44);
            PubF.gBabiLink = PubF.ArrayStr(PubF.gArr, 45, false) as String;

            // Unlike the cup dates, the offer time needs a positive offset: 0 or a negative value
            // leaves the string empty, while 120 becomes now plus two hours.
            lInt = PubF.ArrayNum(PubF.gArr, 46);
            HorseInfoF.gOfferX3Time = string.Empty;
            if (lInt > 0)
            {
                lgpDateStr = System.DateTime.Now;
                lgpDateStr = lgpDateStr.AddMinutes(lInt);
                HorseInfoF.gOfferX3Time = PubF.DateToStr(lgpDateStr);
            }

            // The gift time uses the same positive-only rule as the offer time.
            lInt = PubF.ArrayNum(PubF.gArr, 47);
            HorseInfoF.gHorseGiftTime = string.Empty;
            if (lInt > 0)
            {
                lgpDateStr = System.DateTime.Now;
                lgpDateStr = lgpDateStr.AddMinutes(lInt);
                HorseInfoF.gHorseGiftTime = PubF.DateToStr(lgpDateStr);
            }
            // The gift number is read whether or not a gift time was set.
            HorseInfoF.gHorseGiftNo = (int)PubF.ArrayNum(PubF.gArr, 48);

            // The cup start and end dates accept any nonzero offset, as in the R branch.
            lInt = PubF.ArrayNum(PubF.gArr, 49);
            HorseInfoF.gUserCupChampStartDate = string.Empty;
            if (lInt != 0)
            {
                lgpDateStr = System.DateTime.Now;
                lgpDateStr = lgpDateStr.AddMinutes(lInt);
                HorseInfoF.gUserCupChampStartDate = PubF.DateToStr(lgpDateStr);
            }

            lInt = PubF.ArrayNum(PubF.gArr, 50);
            HorseInfoF.gUserCupChampEndDate = string.Empty;
            if (lInt != 0)
            {
                lgpDateStr = System.DateTime.Now;
                lgpDateStr = lgpDateStr.AddMinutes(lInt);
                HorseInfoF.gUserCupChampEndDate = PubF.DateToStr(lgpDateStr);
            }
            
            HorseInfoF.gUserCupChampINT = (int)PubF.ArrayNum(PubF.gArr, 51);
            HorseInfoF.gUserCupChampG1 = (int)PubF.ArrayNum(PubF.gArr, 52);
            HorseInfoF.gUserCupChampG2 = (int)PubF.ArrayNum(PubF.gArr, 53);
            HorseInfoF.gUserCupChampG3 = (int)PubF.ArrayNum(PubF.gArr, 54);
            HorseInfoF.gUserCupChampCurTotal = (int)PubF.ArrayNum(PubF.gArr, 55);
            HorseInfoF.gUserCupChampStr = PubF.ArrayStr(PubF.gArr, 56, false) as String;
            HorseInfoF.gUserCupChampJINT = (int)PubF.ArrayNum(PubF.gArr, 57);
            HorseInfoF.gUserCupChampJG1 = (int)PubF.ArrayNum(PubF.gArr, 58);
            HorseInfoF.gUserCupChampJG2 = (int)PubF.ArrayNum(PubF.gArr, 59);
            HorseInfoF.gUserCupChampJG3 = (int)PubF.ArrayNum(PubF.gArr, 60);
            HorseInfoF.gUserCupChampCurJTotal = (int)PubF.ArrayNum(PubF.gArr, 61);
            HorseInfoF.gUserCupChampJStr = PubF.ArrayStr(PubF.gArr, 62, false) as String;
            // A positive location ID switches and saves the language, as in the R branch.
            HorseInfoF.gUserLOCID = (int)PubF.ArrayNum(PubF.gArr, 63);
            if (HorseInfoF.gUserLOCID > 0)
            {
                PubF.gLang = HorseInfoF.getLocationLang(HorseInfoF.gUserLOCID);
                HorseInfoF.ChangeLang();
                HorseInfoF.SaveSetting();
            }
            
			// These three strings at 64–66 are held until after DataSave and then handed to
			// ConfirmPaidSpec; the logs print them exactly as received.
			String lBuyTrainRndNo;
			lBuyTrainRndNo = PubF.ArrayStr(PubF.gArr, 64, false) as String;
			String lBuyExtendRndNo;
			lBuyExtendRndNo = PubF.ArrayStr(PubF.gArr, 65, false) as String;
            String lBuyFireRndNo;
			lBuyFireRndNo = PubF.ArrayStr(PubF.gArr, 66, false) as String;
            Debug.Log("lBuyTrainRndNo=" + lBuyTrainRndNo);
            Debug.Log("lBuyExtendRndNo=" + lBuyExtendRndNo);
            Debug.Log("lBuyFireRndNo=" + lBuyFireRndNo);

			HorseInfoF.gBlueFireNoofHorse = (int)PubF.ArrayNum(PubF.gArr, 67);
            Debug.Log("HorseInfoF.gBlueFireNoofHorse=" + HorseInfoF.gBlueFireNoofHorse.ToString());

			// The event list starts at 68, the position right after the blue fire count at 67.
			lEvents = getEventList(68);
			// The credits read at position 2 are added here. Temporary credits and the retire
			// counter are then reset to zero.
			HorseInfoF.AddCredit(lCredits);
			HorseInfoF.gTempCredits = 0;
			HorseInfoF.gRetireHorse = 0;

            // A shirt whose 12 fields are all zero counts as no shirt and gets a random one. If
            // any single field is nonzero, the stored shirt is kept.
            if (HorseInfoF.gUserCapStyle == 0 && HorseInfoF.gUserCapColour0 == 0 && HorseInfoF.gUserCapColour1 == 0 && HorseInfoF.gUserCapColour2 == 0 && HorseInfoF.gUserBodyStyle == 0 && HorseInfoF.gUserBodyColour0 == 0 && HorseInfoF.gUserBodyColour1 == 0 && HorseInfoF.gUserBodyColour2 == 0 && HorseInfoF.gUserSleeveStyle == 0
                && HorseInfoF.gUserSleeveColour0 == 0 && HorseInfoF.gUserSleeveColour1 == 0 && HorseInfoF.gUserSleeveColour2 == 0)
            {
                UnityScript.Lang.Array lsShirt = PubF.getData2(ComHorseF.RandomShirt(), PubF.gSep);
                HorseInfoF.gUserCapStyle = (int)PubF.ArrayNum(lsShirt, 0);
                HorseInfoF.gUserCapColour0 = (int)PubF.ArrayNum(lsShirt, 1);
                HorseInfoF.gUserCapColour1 = (int)PubF.ArrayNum(lsShirt, 2);
                HorseInfoF.gUserCapColour2 = (int)PubF.ArrayNum(lsShirt, 3);
                HorseInfoF.gUserBodyStyle = (int)PubF.ArrayNum(lsShirt, 4);
                HorseInfoF.gUserBodyColour0 = (int)PubF.ArrayNum(lsShirt, 5);
                HorseInfoF.gUserBodyColour1 = (int)PubF.ArrayNum(lsShirt, 6);
                HorseInfoF.gUserBodyColour2 = (int)PubF.ArrayNum(lsShirt, 7);
                HorseInfoF.gUserSleeveStyle = (int)PubF.ArrayNum(lsShirt, 8);
                HorseInfoF.gUserSleeveColour0 = (int)PubF.ArrayNum(lsShirt, 9);
                HorseInfoF.gUserSleeveColour1 = (int)PubF.ArrayNum(lsShirt, 10);
                HorseInfoF.gUserSleeveColour2 = (int)PubF.ArrayNum(lsShirt, 11);
                HorseInfoF.gUserPrepareShirt = true;
            }

            // Both loops start at 1, so slot 0 is never flushed. Each flag is cleared before its
            // record is saved. Each update array must be at least as long as its time array, since
            // the time array's length bounds the loop.
            for (i = 1; i < HorseInfoF.gUserJRaceTime.Length; i++)
            {
                if (HorseInfoF.gUserJRaceTimeUpdate[i] == 1)
                {
                    HorseInfoF.gUserJRaceTimeUpdate[i] = 0;
                    HorseInfoF.SaveUserJRecord(i, false);
                }
            }
            for (i = 1; i < HorseInfoF.gUserRaceTime.Length; i++)
            {
                if (HorseInfoF.gUserRaceTimeUpdate[i] == 1)
                {
                    HorseInfoF.gUserRaceTimeUpdate[i] = 0;
                    HorseInfoF.SaveUserRecord(i, false);
                }
            }
            // The save tail matches the N/R path without selecting horse 1. ConfirmPaidSpec runs
            // only after DataSave has finished.
            HorseInfoF.RandomBlueFireHorse();
            HorseInfoF.SaveUserInfo();
            HorseInfoF.ReEncodeData();
            HorseInfoF.SaveSecurityInfo();
            HorseInfoF.SaveSystemInfo();
            HorseInfoF.DataSave();
            HorseInfoF.ConfirmPaidSpec(lBuyTrainRndNo, lBuyExtendRndNo, lBuyFireRndNo);
            HorseInfoF.gRefreshButton = false;
            HorseInfoF.gHorseChamp = HorseInfoF.CheckHorseChamp(HorseInfoF.gCurHORNo);
            // On this path the token goes to slot 1, and mode and people are set only when a token
            // exists. The like-group string goes to slot 2 without setting the mode.
            if (lFBAccessToken != String.Empty)
            {
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = lFBAccessToken;
            }
            if (lFBLikeGroup != String.Empty)
                MsgBoxF.gMessage[2] = lFBLikeGroup;
            AdmobF.Admob_init(PubF.gAdmobID);
            AdmobF.Admob_createBanner(1);
            AdmobF.Admob_showBanner();
                HorseInfoF.ScheduleNotification();
        }
        else if ((lError == "V"))
        {
            // V, E and C all enable the refresh button and zero the coin count before any message
            // is prepared.
            HorseInfoF.gRefreshButton = true;
            HorseInfoF.gCoin = 0;
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            object lVer;
            object lIOSVer;
            lVer = PubF.ArrayStr(PubF.gArr, 0, true);
            lIOSVer = PubF.ArrayStr(PubF.gArr, 1, true);
            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            // Two version strings from positions 0 and 1 are joined; for example "2.1" and "2.0"
            // give "2.1 (ver. 2.0)". gGetVersion is then raised.
            MsgBoxF.gMessage[1] = (lVer + " (ver. ") + lIOSVer + ")";
            HorseInfoF.gGetVersion = true;
        }
        else if ((lError == "E"))
        {
            HorseInfoF.gRefreshButton = true;
            HorseInfoF.gCoin = 0;
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            object lError2;
            lError2 = PubF.ArrayStr(PubF.gArr, 0, false);
            // object.Equals compares the string values. Sub-code B shows the account-blocked text
            // and "1" the system-error text. Any other sub-code leaves the message box untouched,
            // although the refresh flag and coins were already changed.
            if (object.Equals(lError2, "B"))
            {
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_AccountBlock;
            }
            else if (object.Equals(lError2, "1"))
            {

                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
            }
        }
        else if ((lError == "C"))
        {
            // C shows the two-line login-fault message and logs a time-out; the payload is not
            // read.
            HorseInfoF.gRefreshButton = true;
            HorseInfoF.gCoin = 0;
            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = TxtF.MSG_LoginFault1;
            MsgBoxF.gMessage[2] = TxtF.MSG_LoginFault2;
            Debug.Log("Login Time out");
        }
    }
}
