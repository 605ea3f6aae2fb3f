/*
 * Sends requests to the game server and handles the replies for four jobs: refreshing the user
 * after a purchase, listing gift horses, transferring a gift horse to another member, and fetching
 * champion rankings. Each sender joins fields with PubF.gSep, mixing in random short strings, and
 * stamps a fresh gConnectCheckKey and gConnectTime. It then encodes the payload, prefixes a
 * command code and passes it to NetF.NetConnect. Each Result_ handler splits the reply, treating
 * the first field as a status ("" success, "C" timeout, and "E" error where handled), and writes
 * parsed values into static fields of other classes or into MsgBoxF. TransferHorse reads
 * BuyHorseF.gGiftID at gSelectGift, so Result_getUserGiftHorse must have filled that array first.
 */
using UnityEngine;
using System;

public partial class DataProcF : MonoBehaviour
{
    /// <summary>
    /// Handles the refresh reply. On success it copies fields at fixed positions into HorseInfoF,
    /// applies the bought credit, saves flagged race records, persists everything and, for U02
    /// connections, picks the purchase message. A status other than "" or "C" does nothing.
    /// </summary>
    public static void Result_RefreshUser(string lData)
    {
      string[] lGD;
      UnityScript.Lang.Array lArr;
      int i;
      string lBuyTrainRndNo;
      string lBuyExtendRndNo;
      string lBuyFireRndNo;
      long lBuyCreditAmt;
      int lBuyCreditErr;
      int lLBetCoinAmt;

      lLBetCoinAmt = 0;

      // lGD[0] is the status and lGD[1] the payload, and lGD[1] is read before the status is
      // checked.
      lGD = PubF.getData(lData, PubF.gSep);
      lData = PubF.CStr(lGD[1]);
      lGD[0] = PubF.CStr(lGD[0]);
      if (PubF.CStr(lGD[0]) == "")
      {
        HorseInfoF.getUserCredits();
        Debug.Log("lData=" + PubF.CStr(lData));
        lArr = PubF.getData2(lData, PubF.gSep);
        // Positions are fixed by the server layout. Indices 0–4, 6–8, 10 and 13 are not read by
        // this handler.
        HorseInfoF.gCoin = (long)PubF.ArrayNum(lArr, 5);
        lBuyCreditAmt = (long)PubF.ArrayNum(lArr, 9);
        lBuyCreditErr = PubF.CInt(PubF.ArrayNum(lArr, 11));
        lLBetCoinAmt = PubF.CInt(PubF.ArrayNum(lArr, 12));
        HorseInfoF.gUserRank = (long)PubF.ArrayNum(lArr, 14);
        HorseInfoF.gUserJRank = (long)PubF.ArrayNum(lArr, 15);
        HorseInfoF.gUserChampINT = PubF.CInt(PubF.ArrayNum(lArr, 16));
        HorseInfoF.gUserChampG1 = PubF.CInt(PubF.ArrayNum(lArr, 17));
        HorseInfoF.gUserChampG2 = PubF.CInt(PubF.ArrayNum(lArr, 18));
        HorseInfoF.gUserChampG3 = PubF.CInt(PubF.ArrayNum(lArr, 19));
        HorseInfoF.gUserChampFirst = PubF.CInt(PubF.ArrayNum(lArr, 20));
        HorseInfoF.gUserChampSecond = PubF.CInt(PubF.ArrayNum(lArr, 21));
        HorseInfoF.gUserChampThird = PubF.CInt(PubF.ArrayNum(lArr, 22));
        HorseInfoF.gUserChampLost = PubF.CInt(PubF.ArrayNum(lArr, 23));
        HorseInfoF.gUserChampJINT = PubF.CInt(PubF.ArrayNum(lArr, 24));
        HorseInfoF.gUserChampJG1 = PubF.CInt(PubF.ArrayNum(lArr, 25));
        HorseInfoF.gUserChampJG2 = PubF.CInt(PubF.ArrayNum(lArr, 26));
        HorseInfoF.gUserChampJG3 = PubF.CInt(PubF.ArrayNum(lArr, 27));
        HorseInfoF.gUserChampJFirst = PubF.CInt(PubF.ArrayNum(lArr, 28));
        HorseInfoF.gUserChampJSecond = PubF.CInt(PubF.ArrayNum(lArr, 29));
        HorseInfoF.gUserChampJThird = PubF.CInt(PubF.ArrayNum(lArr, 30));
        HorseInfoF.gUserChampJLost = PubF.CInt(PubF.ArrayNum(lArr, 31));
        
        HorseInfoF.gUserRegInfoCoin = PubF.CInt(PubF.ArrayNum(lArr, 32));
        HorseInfoF.gUserRegFBCoin = PubF.CInt(PubF.ArrayNum(lArr, 33));
        HorseInfoF.gUserFirstReg = PubF.CInt(PubF.ArrayNum(lArr, 34));
        HorseInfoF.gHorseGiftNo = PubF.CInt(PubF.ArrayNum(lArr, 35));
        // These three strings are kept until ConfirmPaidSpec near the end, after all saving is
        // done.
        lBuyTrainRndNo = PubF.CStr(PubF.ArrayStr(lArr, 36, false));
        lBuyExtendRndNo = PubF.CStr(PubF.ArrayStr(lArr, 37, false));
        lBuyFireRndNo = PubF.CStr(PubF.ArrayStr(lArr, 38, false));
        Debug.Log("lBuyTrainRndNo=" + PubF.CStr(lBuyTrainRndNo));
        Debug.Log("lBuyExtendRndNo=" + PubF.CStr(lBuyExtendRndNo));
        Debug.Log("lBuyFireRndNo=" + PubF.CStr(lBuyFireRndNo));
        string lData2 = "";
        string lData3 = "";
        lData2 = PubF.CStr(PubF.ArrayStr(lArr, 39, false));
        // The sixteen lifetime totals at 40–55 are copied only when field 39 is "Start" and field
        // 56 is "End". A reply lacking either marker leaves the existing gUser totals unchanged.
        if (lData2 == "Start")
        {
          lData3 = PubF.CStr(PubF.ArrayStr(lArr, 56, false));
          if (lData3 == "End")
          {
            HorseInfoF.gUserINT = (long)PubF.ArrayNum(lArr, 40);
            HorseInfoF.gUserG1 = (long)PubF.ArrayNum(lArr, 41);
            HorseInfoF.gUserG2 = (long)PubF.ArrayNum(lArr, 42);
            HorseInfoF.gUserG3 = (long)PubF.ArrayNum(lArr, 43);
            HorseInfoF.gUserFirst = (long)PubF.ArrayNum(lArr, 44);
            HorseInfoF.gUserSecond = (long)PubF.ArrayNum(lArr, 45);
            HorseInfoF.gUserThird = (long)PubF.ArrayNum(lArr, 46);
            HorseInfoF.gUserLost = (long)PubF.ArrayNum(lArr, 47);
            HorseInfoF.gUserJINT = (long)PubF.ArrayNum(lArr, 48);
            HorseInfoF.gUserJG1 = (long)PubF.ArrayNum(lArr, 49);
            HorseInfoF.gUserJG2 = (long)PubF.ArrayNum(lArr, 50);
            HorseInfoF.gUserJG3 = (long)PubF.ArrayNum(lArr, 51);
            HorseInfoF.gUserJFirst = (long)PubF.ArrayNum(lArr, 52);
            HorseInfoF.gUserJSecond = (long)PubF.ArrayNum(lArr, 53);
            HorseInfoF.gUserJThird = (long)PubF.ArrayNum(lArr, 54);
            HorseInfoF.gUserJLost = (long)PubF.ArrayNum(lArr, 55);
            HorseInfoF.SaveUserRecordStr();
          }
        }
        // The bought amount is credited and also taken off gTempCredits. For example, with
        // lBuyCreditAmt 500 and gTempCredits 500, gTempCredits ends at 0.
        HorseInfoF.AddCredit(lBuyCreditAmt);
        HorseInfoF.gTempCredits = HorseInfoF.gTempCredits - lBuyCreditAmt;
        // Index 0 is skipped. Each entry flagged 1 has its flag cleared before being saved, so it
        // is not saved again on the next refresh. The loop bound comes from gUserJRaceTime, so
        // gUserJRaceTimeUpdate must be at least that long.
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
        // This save sequence runs only after every in-memory field above is set, so what is
        // persisted includes this reply's values.
        HorseInfoF.SaveUserInfo();
        HorseInfoF.ReEncodeData();
        HorseInfoF.SaveSecurityInfo();

        HorseInfoF.SaveSystemInfo();
        HorseInfoF.DataSave();
        HorseInfoF.ConfirmPaidSpec(lBuyTrainRndNo, lBuyExtendRndNo, lBuyFireRndNo);
        // The checks run in order: a positive field 11 shows MSG_BuySuccess, then a positive field
        // 12 shows MSG_BuyError. If neither is positive, the code retries once: with gBuyWaitTime
        // at 0 it sets status 6 and gBuyWaitRefresh 8000 and counts the attempt, and the next such
        // reply shows MSG_BuyWait.
        if (gConnectType == "U02")
        {
          if (lBuyCreditErr > 0)
          {
            // Items 11, 12 and 13 get no coin sound; every other item plays AudBETCoin.
            if (InAppF.gBuyItem == 11 || InAppF.gBuyItem == 12 || InAppF.gBuyItem == 13)
            {
            }
            else
            {
              SoundF.SoundPlay(0, SoundF.AudBETCoin, 1, false);
            }
            InAppF.gBuyStatus = 0;
            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = TxtF.MSG_BuySuccess;
          }
          else if (lLBetCoinAmt > 0)
          {
            InAppF.gBuyStatus = 0;
            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = TxtF.MSG_BuyError;
          }
          else
          {
            if (InAppF.gBuyWaitTime < 1)
            {
              InAppF.gBuyStatus = 6;
              InAppF.gBuyWaitRefresh = 8000;
              InAppF.gBuyWaitTime++;
              Debug.Log("Retry ");
            }
            else
            {
              InAppF.gBuyStatus = 0;
              MsgBoxF.gMessageMode = 1;
              MsgBoxF.gMessagePeople = 1;
              MsgBoxF.gMessage[1] = TxtF.MSG_BuyWait;
            }
          }
        }
        Debug.Log("Buy Item Successful");
        
      }
      else if (PubF.CStr(lGD[0]) == "C")
      {
        // A timeout resets gBuyStatus so the purchase flow is not left waiting.
        InAppF.gBuyStatus = 0;
        Debug.Log("Connecting Time out");
        MsgBoxF.gMessageMode = 1;
        MsgBoxF.gMessagePeople = 1;
        MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
      }
    }

    /// <summary>
    /// Builds the U04 request for the user's gift horses. Counting from 0, field 1 is the version,
    /// 4 the language, 6 the user ID, 9 the check key and 10 the time; the other fields are random
    /// filler. The whole payload is encoded, then prefixed with the command and terminated with
    /// PubF.gInd.
    /// </summary>
    public static void getUserGiftHorse()
    {
      string lSendData;
      lSendData = "";
      gConnectCheckKey = PubF.RndStrNo();
      gConnectTime = PubF.CStr(PubF.DateToStr(System.DateTime.Now));
      lSendData = "";
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.gVersion + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.CStr(PubF.gLang) + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.CStr(HorseInfoF.gUserID) + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = lSendData + gConnectCheckKey + PubF.gSep;
      lSendData = lSendData + gConnectTime + PubF.gSep;
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = "U04" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
      // The port is picked once, as the default port plus a random offset, and reused for later
      // calls while gOtherPort stays non-zero.
      if (gOtherPort == 0)
        gOtherPort = PubF.CInt(LangF.gDefaultOtherPort + PubF.Int(PubF.Rnd() * 5));
      NetF.NetConnect(LangF.gSysIPAddress, gOtherPort, lSendData, 20);
    }

    /// <summary>
    /// Parses the gift list. Field 0 is the count, and the arrays get count+1 slots so entries are
    /// 1-based. Pairs of (gift ID, HHC number) follow. For "2|11|5|12|7": gGiftID[1]=11,
    /// gGiftHHCNo[1]=5, gGiftID[2]=12, gGiftHHCNo[2]=7.
    /// </summary>
    public static void Result_getUserGiftHorse(string lData)
    {
      string[] lGD;
      UnityScript.Lang.Array lArr;
      int lTotal;
      int lNo;
      int i;
      System.DateTime lTime;
      lTime = System.DateTime.Now;

      lGD = PubF.getData(lData, PubF.gSep);
      lData = PubF.CStr(lGD[1]);
      lGD[0] = PubF.CStr(lGD[0]);
      if (PubF.CStr(lGD[0]) == "")
      {
        lArr = PubF.getData2(lData, PubF.gSep);
        i = 0;
        lTotal = PubF.CInt(PubF.ArrayNum(lArr, i));
        BuyHorseF.gGiftID = new long[lTotal + 1];
        BuyHorseF.gGiftHHCNo = new int[lTotal + 1];
        lNo = 0;
        i++;
        while (i < lArr.length)
        {
          lNo++;
          // Pairs beyond the announced count are skipped two fields at a time, so parsing stays
          // aligned with the pair layout. With a count of 0, every pair is skipped.
          if (lNo >= 1 && lNo < BuyHorseF.gGiftID.Length)
          {
            BuyHorseF.gGiftID[lNo] = PubF.CInt(PubF.ArrayNum(lArr, i));
            i++;
            BuyHorseF.gGiftHHCNo[lNo] = PubF.CInt(PubF.ArrayNum(lArr, i));
            i++;
          }
          else
          {
            i = i + 2;
          }
        }
        // gSelectGift is reset to the first slot, which TransferHorse reads. The list is marked
        // for refresh one hour from now.
        BuyHorseF.gGiftStart = 1;
        BuyHorseF.gSelectGift = 1;
        lTime = System.DateTime.Now;
        lTime = lTime.AddHours(1);
        BuyHorseF.gGiftRefreshTime = PubF.DateToStr(lTime);
      }
      else if (PubF.CStr(lGD[0]) == "E")
      {
        lArr = PubF.getData2(lData, PubF.gSep);
        string temp4;
        temp4 = PubF.CStr(PubF.ArrayStr(lArr, 0, false));
        // "B" shows the account-blocked message and "1" a system error. Any other code shows
        // nothing.
        if (temp4 == "B")
        {
          MsgBoxF.gMessageMode = 1;
          MsgBoxF.gMessagePeople = 1;
          MsgBoxF.gMessage[1] = TxtF.MSG_AccountBlock;
        } 
        else if (temp4 == "1")
        {
          MsgBoxF.gMessageMode = 1;
          MsgBoxF.gMessagePeople = 1;
          MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
        }
      }
      else if (PubF.CStr(lGD[0]) == "C")
      {
        // A timeout also resets gBuyStatus, the same as in the refresh handler.
        InAppF.gBuyStatus = 0;
        Debug.Log("Connecting Time out");
        MsgBoxF.gMessageMode = 1;
        MsgBoxF.gMessagePeople = 1;
        MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
      }

    }

    /// <summary>
    /// Builds the U05 transfer request. Counting from 0, it places the version at 3, language at 5,
    /// device ID at 6, device name at 7, user ID at 9, the selected gift ID at 10, the target
    /// member ID at 12, the check key at 13 and the time at 14.
    /// </summary>
    public static void TransferHorse()
    {
      string lSendData;
      // Overwrites the global PubF.gDeviceID as a side effect, capped at 100 characters.
      PubF.gDeviceID = PubF.Left(SystemInfo.deviceUniqueIdentifier, 100);
      gConnectCheckKey = PubF.RndStrNo();
      gConnectTime = PubF.CStr(PubF.DateToStr(System.DateTime.Now));
      lSendData = "";
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.gVersion + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.CStr(PubF.gLang) + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.CStr(PubF.gDeviceID) + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.Left(PubF.gDevice, 50) + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.CStr(HorseInfoF.gUserID) + PubF.gSep);
      // BuyHorseF.gGiftID must already hold at least gSelectGift+1 entries, or this index goes out
      // of range.
      lSendData = PubF.CStr(lSendData + PubF.CStr(BuyHorseF.gGiftID[BuyHorseF.gSelectGift]) + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.CStr(BuyHorseF.gInputTransferMemberID) + PubF.gSep);
      lSendData = lSendData + gConnectCheckKey + PubF.gSep;
      lSendData = lSendData + gConnectTime + PubF.gSep;
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = "U05" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
      Debug.Log("BuyHorseF.gInputTransferMemberID=" + BuyHorseF.gInputTransferMemberID);
      if (gOtherPort == 0)
        gOtherPort = PubF.CInt(LangF.gDefaultOtherPort + PubF.Int(PubF.Rnd() * 5));
      NetF.NetConnect(LangF.gSysIPAddress, gOtherPort, lSendData, 20);
    }

    /// <summary>
    /// On success it clears the transfer flag, removes the transferred row through
    /// BuyHorseF.DeleteRow and shows the success message.
    /// </summary>
    public static void Result_TransferHorse(string lData)
    {
      string[] lGD;
      UnityScript.Lang.Array lArr;

      lGD = PubF.getData(lData, PubF.gSep);
      lData = PubF.CStr(lGD[1]);
      lGD[0] = PubF.CStr(lGD[0]);
      if (PubF.CStr(lGD[0]) == "")
      {
        BuyHorseF.gTransferToFriend = 0;
        BuyHorseF.DeleteRow();

        MsgBoxF.gMessageMode = 1;
        MsgBoxF.gMessagePeople = 1;
        MsgBoxF.gMessage[1] = TxtF.MSG_TransferHorseSuccess;

      }
      else if (PubF.CStr(lGD[0]) == "E")
      {
        lArr = PubF.getData2(lData, PubF.gSep);
        string temp5;
        temp5 = PubF.CStr(PubF.ArrayStr(lArr, 0, false));
        // Error codes map to messages: "B" blocked, "1" system error, "2" member not found, and
        // "3" or "4" gift purchase error. Any other code shows nothing.
        if (temp5 == "B")
        {
          MsgBoxF.gMessageMode = 1;
          MsgBoxF.gMessagePeople = 1;
          MsgBoxF.gMessage[1] = TxtF.MSG_AccountBlock;
        }
        else if (temp5 == "1")
        {
          MsgBoxF.gMessageMode = 1;
          MsgBoxF.gMessagePeople = 1;
          MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
        }
        else if (temp5 == "2")
        {
          MsgBoxF.gMessageMode = 1;
          MsgBoxF.gMessagePeople = 1;
          MsgBoxF.gMessage[1] = TxtF.MSG_MemberIDNotFound;
        }
        else if ((temp5 == "3" || temp5 == "4"))
        {
          MsgBoxF.gMessageMode = 1;
          MsgBoxF.gMessagePeople = 1;
          MsgBoxF.gMessage[1] = TxtF.MSG_BuyHorseFromGiftError;
        }
        // The transfer flag is cleared for every "E" reply, whatever its code.
        BuyHorseF.gTransferToFriend = 0;
      }
      else if (PubF.CStr(lGD[0]) == "C")
      {
        // The timeout branch leaves gTransferToFriend and gBuyStatus as they are, unlike the error
        // branch.
        Debug.Log("Connecting Time out");
        MsgBoxF.gMessageMode = 1;
        MsgBoxF.gMessagePeople = 1;
        MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
      }
    }
    /// <summary>
    /// Requests a ranking page starting at UserInfoF.gRankingStart for the user's location.
    /// gConnectType "R03" sends R03A, and any other value sends R04A. It uses the record port with
    /// a timeout argument of 30.
    /// </summary>
    public static void getChampRanking()
    {

      string lSendData;
      lSendData = "";
      gConnectCheckKey = PubF.RndStrNo();
      gConnectTime = PubF.CStr(PubF.DateToStr(System.DateTime.Now));
      lSendData = "";
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.RndShortStrNo() + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.CStr(UserInfoF.gRankingStart) + PubF.gSep);
      lSendData = PubF.CStr(lSendData + PubF.CStr(HorseInfoF.gUserLOCID) + PubF.gSep);
      lSendData = lSendData + gConnectCheckKey + PubF.gSep;
      lSendData = lSendData + gConnectTime + PubF.gSep;
      Debug.Log("Champ Ranking Send Data = " + lSendData);
      if (gConnectType == "R03")
        lSendData = "R03A" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
      else
        lSendData = "R04A" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
      if (gRecordPort == 0)
        gRecordPort = PubF.CInt(LangF.gDefaultRecordPort + PubF.Int(PubF.Rnd() * 5));
      NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, lSendData, 30);
    }

    /// <summary>
    /// Parses a ranking page into the gChamp arrays for R03 or the gJChamp arrays for R04. Any
    /// other gConnectType ignores a successful reply, and "E" is not handled.
    /// </summary>
    public static void Result_ChampRanking(string lData)
    {

      string[] lGD;
      UnityScript.Lang.Array lArr;
      int lNo;
      int i;
      int lIdx;
      System.DateTime lTime = System.DateTime.Now;
      
      lGD = PubF.getData(lData, PubF.gSep);
      lData = PubF.CStr(lGD[1]);
      lGD[0] = PubF.CStr(lGD[0]);
      Debug.Log("Result_ChampRanking=" + lData);
      if (PubF.CStr(lGD[0]) == "")
      {
        if (gConnectType == "R03")
        {
          lArr = PubF.getData2(lData, PubF.gSep);
          UserInfoF.gChampStartDate = PubF.CStr(PubF.ArrayStr(lArr, 0, false));
          UserInfoF.gChampEndDate = PubF.CStr(PubF.ArrayStr(lArr, 1, false));
          // Fields 0 and 1 are the period dates. Records of ten fields follow: a rank number, then
          // nine values stored at that rank.
          i = 2;
          while (i < lArr.length)
          {
            lNo = PubF.CInt(PubF.ArrayNum(lArr, i));
            i++;
            if (lNo >= 1 && lNo < UserInfoF.gChampUserID.Length)
            {
              UserInfoF.gChampUserID[lNo] = (long)PubF.ArrayNum(lArr, i);
              i++;
              UserInfoF.gChampRankName[lNo] = PubF.CStr(PubF.ArrayStr(lArr, i, true));
              i++;
              UserInfoF.gChampRankG1[lNo] = PubF.CInt(PubF.ArrayNum(lArr, i));
              i++;
              UserInfoF.gChampRankG2[lNo] = PubF.CInt(PubF.ArrayNum(lArr, i));
              i++;
              UserInfoF.gChampRankG3[lNo] = PubF.CInt(PubF.ArrayNum(lArr, i));
              i++;
              UserInfoF.gChampCredits[lNo] = (long)PubF.ArrayNum(lArr, i);
              i++;
              UserInfoF.gChampCoin[lNo] = PubF.CInt(PubF.ArrayNum(lArr, i));
              i++;
              UserInfoF.gChampNoofHorse[lNo] = PubF.CInt(PubF.ArrayNum(lArr, i));
              i++;
              UserInfoF.gChampHorseList[lNo] = PubF.CStr(PubF.ArrayStr(lArr, i, false));
              i++;
            }
            else
            {
              // The rank field was already consumed, so skipping nine keeps the ten-field stride
              // when a rank is out of range.
              i = i + 9;
            }
          }
          Debug.Log(UserInfoF.gChampStartDate + "-" + UserInfoF.gChampEndDate);
          // Each 50-rank page has its own refresh slot. gRankingStart 1 gives slot 1, 51 gives 2,
          // and 75 gives Int(74/50)+1 = 2.
          lIdx = PubF.CInt(PubF.Int((UserInfoF.gRankingStart - 1) / 50) + 1);
          if (lIdx >= 1 && lIdx < UserInfoF.gChampRefreshTime.Length)
          {
            lTime = System.DateTime.Now;
            lTime = lTime.AddHours(1);
            UserInfoF.gChampRefreshTime[lIdx] = PubF.CStr(PubF.DateToStr(lTime));
          }
        }
        else if (gConnectType == "R04")
        {
          lArr = PubF.getData2(lData, PubF.gSep);
          UserInfoF.gChampStartDate = PubF.CStr(PubF.ArrayStr(lArr, 0, false));
          UserInfoF.gChampEndDate = PubF.CStr(PubF.ArrayStr(lArr, 1, false));
          i = 2;
          while (i < lArr.length)
          {
            lNo = PubF.CInt(PubF.ArrayNum(lArr, i));
            i++;
            // Same ten-field layout as the R03 branch, but it fills the gJChamp arrays and uses
            // their length as the rank bound.
            if (lNo >= 1 && lNo < UserInfoF.gJChampUserID.Length)
            {
              UserInfoF.gJChampUserID[lNo] = (long)PubF.ArrayNum(lArr, i);
              i++;
              UserInfoF.gJChampRankName[lNo] = PubF.CStr(PubF.ArrayStr(lArr, i, true));
              i++;
              UserInfoF.gJChampRankG1[lNo] = PubF.CInt(PubF.ArrayNum(lArr, i));
              i++;
              UserInfoF.gJChampRankG2[lNo] = PubF.CInt(PubF.ArrayNum(lArr, i));
              i++;
              UserInfoF.gJChampRankG3[lNo] = PubF.CInt(PubF.ArrayNum(lArr, i));
              i++;
              UserInfoF.gJChampCredits[lNo] = (long)PubF.ArrayNum(lArr, i);
              i++;
              UserInfoF.gJChampCoin[lNo] = PubF.CInt(PubF.ArrayNum(lArr, i));
              i++;
              UserInfoF.gJChampNoofHorse[lNo] = PubF.CInt(PubF.ArrayNum(lArr, i));
              i++;
              UserInfoF.gJChampHorseList[lNo] = PubF.CStr(PubF.ArrayStr(lArr, i, false));
              i++;
            }
            else
            {
              i = i + 9;
            }
          }
          Debug.Log(UserInfoF.gChampStartDate + "-" + UserInfoF.gChampEndDate);
          // Same page-slot calculation as above, stored in gJChampRefreshTime.
          lIdx = PubF.CInt(PubF.Int((UserInfoF.gRankingStart - 1) / 50) + 1);
          if (lIdx >= 1 && lIdx < UserInfoF.gJChampRefreshTime.Length)
          {
            lTime = System.DateTime.Now;
            lTime = lTime.AddHours(1);
            UserInfoF.gJChampRefreshTime[lIdx] = PubF.CStr(PubF.DateToStr(lTime));
          }
        }
      }
      else if (PubF.CStr(lGD[0]) == "C")
      {
        Debug.Log("Buy Item Connecting Time out");
        // A timeout shows the disconnect message but leaves the ranking arrays and refresh times
        // untouched.
        MsgBoxF.gMessageMode = 1;
        MsgBoxF.gMessagePeople = 1;
        MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
      }
    }
}
