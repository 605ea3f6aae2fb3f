/*
 * Builds and sends server requests about the player's friend list, profile and saved race data,
 * and parses the replies to three of them. Each sender stores a fresh random check key and the
 * current time in the shared gConnectCheckKey and gConnectTime fields, so only the latest
 * request's values remain there. It joins its fields with PubF.gSep, mixing in random short filler
 * numbers, encodes the result, adds a request code in front and PubF.gInd at the end, and passes
 * it to NetF.NetConnect. The Result_ methods split a reply into a status and a payload. An empty
 * status writes the decoded fields into static state in HorseInfoF and UserInfoF, while "E" and
 * "C" statuses fill MsgBoxF with a message.
 */
using UnityEngine;
using System;

public partial class DataProcF : MonoBehaviour{

    /// <summary>
    /// Sends the device, the game user ID, the player's own social ID and the full friend ID list
    /// in one request. The reply is parsed by Result_FriendRegisterFB.
    /// </summary>
    public static void FriendRegisterFB(){
        string lStr = "";
        Int32 lIndex=0;

        // The device identifier is cut to at most 100 characters and kept in PubF.gDeviceID for
        // the later senders too.
        PubF.gDeviceID = PubF.Left(SystemInfo.deviceUniqueIdentifier, 100);
        // The key and time are stored in shared fields as well as being sent, so a later request
        // overwrites them.
        gConnectCheckKey = PubF.RndStrNo();
        gConnectTime = PubF.DateToStr(DateTime.Now);
        lStr = "";
        // Random filler values sit between the real fields. The receiver must skip them at the
        // same positions, so the field order here must not change on its own.
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += PubF.gVersion + PubF.gSep;
        lStr += PubF.CStr(PubF.gLang) + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += PubF.gDeviceID + PubF.gSep;
        lStr += PubF.Left(PubF.gDevice, 50) + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += PubF.CStr(HorseInfoF.gUserID) + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += FBF.gFBMeID + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += gConnectCheckKey + PubF.gSep;
        lStr += gConnectTime + PubF.gSep;
        lStr += PubF.CStr(FBF.gFBNoofFriend) + PubF.gSep;
        // The friend ID array is 1-based, and the count is sent just before the IDs. With
        // gFBNoofFriend = 3, the payload ends "3", id[1], id[2], id[3], each followed by a
        // separator.
        for (lIndex = 1; lIndex <= FBF.gFBNoofFriend; lIndex++)
            lStr += FBF.gFBFriendID[lIndex] + PubF.gSep;
        // Only the field block is encoded. The request code and its separator stay plain, and
        // PubF.gInd marks the end of the message.
        lStr = "G05A" + PubF.gSep + PubF.EncodeStr(lStr) + PubF.gInd;
		// The record port is chosen once and then cached, so every record request reuses it. If
		// PubF.Rnd returns a value in [0,1), the offset is 0 to 4 above the default port.
		if(gRecordPort==0)
			gRecordPort = (Int32)(LangF.gDefaultRecordPort + PubF.Int(PubF.Rnd() * 5));
        NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, lStr, 30);
    }

    /// <summary>
    /// Parses the reply to FriendRegisterFB and merges each friend's record into the fixed-size
    /// UserInfoF.gFBRecord* arrays. Those arrays share one slot index per friend.
    /// UserInfoF.gFBStatus ends at 6 on success and 0 on a version notice, error or timeout.
    /// </summary>
    public static void Result_FriendRegisterFB(string lData){
        Int32 lIndex=0;
        Int32 lSearch=0;
        string lStatus = "";
        Int32 lRan = 0;

        Int64 lUserID=0;

        string lFBID = "";
        string lName = "";
        Texture lPic=null;
        Int64 lINT=0;
        Int64 lG1=0;
        Int64 lG2=0;
        Int64 lG3=0;
        Int64 lRace=0;
        Int64 lJINT=0;
        Int64 lJG1=0;
        Int64 lJG2=0;
        Int64 lJG3=0;
        Int64 lJRace=0;

        Int64 lChampINT=0;
        Int64 lChampG1=0;
        Int64 lChampG2=0;
        Int64 lChampG3=0;
        Int64 lChampRace=0;

        Int64 lChampJINT=0;
        Int64 lChampJG1=0;
        Int64 lChampJG2=0;
        Int64 lChampJG3=0;
        Int64 lChampJRace=0;
        DateTime lDT=System.DateTime.Now;

        // getData returns the status in slot 0 and the rest of the reply in slot 1. An empty
        // status means success.
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lStatus = PubF.gGDArr[0];
        Debug.Log("G05=" + lData);
        if (lStatus==""){
            HorseInfoF.getUserCredits();

            // Payload index 0 is the coin total and index 1 is not read. Friend records start at
            // index 2.
            PubF.gArr = PubF.getData2(lData, PubF.gSep);			
            HorseInfoF.gCoin = (Int64)PubF.ArrayNum(PubF.gArr, 0);
			HorseInfoF.gUserRegFBCoin = 0;
			HorseInfoF.gUserFacebookID = FBF.gFBMeID;
            // Each friend takes exactly 23 consecutive fields: user ID, social ID, name and then
            // 20 numbers. With two friends, the records span indices 2–24 and 25–47, and the loop
            // stops when lIndex reaches 48.
            lIndex = 2;
            // gArr exposes a lowercase length member, so it is PubF's own array type and not a
            // plain C# array.
            while (lIndex < PubF.gArr.length){
                lUserID = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lFBID = PubF.ArrayStr(PubF.gArr, lIndex, false).ToString();
                lIndex++;
                lName = PubF.ArrayStr(PubF.gArr, lIndex, true).ToString();
                lIndex++;
                lINT = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lG1 = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lG2 = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lG3 = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lRace = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lJINT = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lJG1 = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lJG2 = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lJG3 = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lJRace = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lChampINT = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lChampG1 = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lChampG2 = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lChampG3 = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lChampRace = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lChampJINT = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lChampJG1 = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lChampJG2 = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lChampJG3 = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                lChampJRace = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                // Slot 0 is never used. lRan stays 0 when no slot is found, and that friend's
                // parsed data is then dropped.
                lRan = 0;
                for (lSearch = 1; lSearch < UserInfoF.gFBRecordUserID.Length; lSearch++){
                    if (UserInfoF.gFBRecordUserID[lSearch] == lUserID){
                        lRan = lSearch;
                        break;
                    }
                }
                // An existing slot with the same user ID is reused first, so a repeated reply
                // updates entries instead of duplicating them. Otherwise the first slot whose user
                // ID is 0 is taken.
                if (lRan == 0){
                    for (lSearch = 1; lSearch < UserInfoF.gFBRecordUserID.Length; lSearch++){
                        if (UserInfoF.gFBRecordUserID[lSearch] == 0){
                            lRan = lSearch;
                            break;
                        }
                    }
                }
                // All parallel arrays are written at the same index, so they stay aligned for
                // SortFriendRecord to reorder together.
                if (lRan > 0){
                    UserInfoF.gFBRecordUserID[lRan] = lUserID;
                    UserInfoF.gFBRecordFacebookID[lRan] = lFBID;
                    UserInfoF.gFBRecordName[lRan] = lName;
                    UserInfoF.gFBRecordINT[lRan] = lINT;
                    UserInfoF.gFBRecordG1[lRan] = lG1;
                    UserInfoF.gFBRecordG2[lRan] = lG2;
                    UserInfoF.gFBRecordG3[lRan] = lG3;
                    UserInfoF.gFBRecordRace[lRan] = lRace;
                    UserInfoF.gFBRecordJINT[lRan] = lJINT;
                    UserInfoF.gFBRecordJG1[lRan] = lJG1;
                    UserInfoF.gFBRecordJG2[lRan] = lJG2;
                    UserInfoF.gFBRecordJG3[lRan] = lJG3;
                    UserInfoF.gFBRecordJRace[lRan] = lJRace;
                    UserInfoF.gFBRecordChampINT[lRan] = lChampINT;
                    UserInfoF.gFBRecordChampG1[lRan] = lChampG1;
                    UserInfoF.gFBRecordChampG2[lRan] = lChampG2;
                    UserInfoF.gFBRecordChampG3[lRan] = lChampG3;
                    UserInfoF.gFBRecordChampRace[lRan] = lChampRace;
                    UserInfoF.gFBRecordChampJINT[lRan] = lChampJINT;
                    UserInfoF.gFBRecordChampJG1[lRan] = lChampJG1;
                    UserInfoF.gFBRecordChampJG2[lRan] = lChampJG2;
                    UserInfoF.gFBRecordChampJG3[lRan] = lChampJG3;
                    UserInfoF.gFBRecordChampJRace[lRan] = lChampJRace;
                }
            }
            // Sorting happens only after every record is merged. The refresh time is then stamped
            // one hour ahead.
            UserInfoF.SortFriendRecord();
            lDT = DateTime.Now;
            lDT = lDT.AddHours(1);
            UserInfoF.gFBRecordRefreshTime = PubF.DateToStr(lDT);
            // This persists the new coin total, the cleared registration reward and the friend
            // records through HorseInfoF's save chain, in the order shown.
            HorseInfoF.SaveUserInfo();
            HorseInfoF.ReEncodeData();
            HorseInfoF.SaveSecurityInfo();
            HorseInfoF.SaveSystemInfo();
            HorseInfoF.DataSave();
            // Only the success branch sets status 6. Every failure branch resets it to 0.
            UserInfoF.gFBStatus = 6;
        }else if (lStatus == "V"){
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            object lAppName = PubF.ArrayStr(PubF.gArr, 0, true);
            object lAppVer = PubF.ArrayStr(PubF.gArr, 1, true);
            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = lAppName + " (ver. " + lAppVer + ")";
            HorseInfoF.gGetVersion = true;
            UserInfoF.gFBStatus = 0;
        }else if (lStatus == "E"){
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            object obj1;
            obj1 = PubF.ArrayStr(PubF.gArr, 0, false);            
            if (object.Equals(obj1, "B")){
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_AccountBlock;
            }else if (object.Equals(obj1, "1")){
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
            }
            UserInfoF.gFBStatus = 0;
        }else if (lStatus == "C"){
            Debug.Log("Facebook Record Connecting Time out");
            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = TxtF.MSG_ConnectFacebookError;
            UserInfoF.gFBStatus = 0;
        }
    }
    /// <summary>
    /// Sends the player's name and user ID with the device data. The request code comes from
    /// gConnectType, so the caller must set that field before calling.
    /// </summary>
    public static void RegisterUserInfo(){
        string lStr = "";

        PubF.gDeviceID = PubF.Left(SystemInfo.deviceUniqueIdentifier, 100);
        gConnectCheckKey = PubF.RndStrNo();
        gConnectTime = PubF.DateToStr(DateTime.Now);
        lStr = "";
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += PubF.gVersion + PubF.gSep;
        lStr += PubF.CStr(PubF.gLang) + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += PubF.gDeviceID + PubF.gSep;
        lStr += PubF.Left(PubF.gDevice, 50) + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        // Names that PubF.CheckisEnglish accepts are sent as they are. Any other name is converted
        // with gStrToUTF8 first.
        if (PubF.CheckisEnglish(HorseInfoF.gUserName))
            lStr += HorseInfoF.gUserName + PubF.gSep;
        else
            lStr += PubF.gStrToUTF8(HorseInfoF.gUserName) + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += PubF.CStr(HorseInfoF.gUserID) + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += gConnectCheckKey + PubF.gSep;
        lStr += gConnectTime + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        Debug.Log("Register User Info Send Data = " + lStr);
        // The whole field string is logged before it is encoded.
        lStr = gConnectType + PubF.gSep + PubF.EncodeStr(lStr) + PubF.gInd;
		if(gOtherPort==0)
			gOtherPort = (Int32)(LangF.gDefaultOtherPort + PubF.Int(PubF.Rnd() * 5));
        NetF.NetConnect(LangF.gSysIPAddress, gOtherPort, lStr, 20);
    }
    /// <summary>
    /// Parses the reply to RegisterUserInfo. This reply has no "V" branch and does not touch
    /// gFBStatus.
    /// </summary>
    public static void Result_RegisterUserInfo(string lData){
        string lStatus = "";

        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lStatus = PubF.gGDArr[0];
        if (lStatus==""){
            HorseInfoF.getUserCredits();

            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            // Here the coin total is at payload index 2, not index 0 as in
            // Result_FriendRegisterFB.
            HorseInfoF.gCoin = (Int64)PubF.ArrayNum(PubF.gArr,2);
            HorseInfoF.gUserRegInfoCoin = 0;
            HorseInfoF.SaveUserInfo();
            HorseInfoF.ReEncodeData();
            HorseInfoF.SaveSecurityInfo();
            HorseInfoF.SaveSystemInfo();
            HorseInfoF.DataSave();
        }else if (lStatus == "E"){
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            object obj1;
            obj1 = PubF.ArrayStr(PubF.gArr, 0, false);
            if (object.Equals(obj1, "B")){
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_AccountBlock;
            }else if (object.Equals(obj1, "1")){
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;

            }
        }else if (lStatus == "C"){
            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
        }  
    }
    /// <summary>
    /// Requests the per-race winning records for the friend group at index UserInfoF.gFBAI. The
    /// reply is parsed by Result_getFriendRecordTime.
    /// </summary>
    public static void getFriendRecordTime(){
        string lStr="";

        gConnectCheckKey = PubF.RndStrNo();
        gConnectTime = PubF.DateToStr(DateTime.Now);
        lStr = "";
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += PubF.CStr(HorseInfoF.gUserID) + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        // gFBAI is sent with the request and is also the first index of the gFBCupWin* arrays
        // filled by the reply.
        lStr += PubF.CStr(UserInfoF.gFBAI) + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += gConnectCheckKey + PubF.gSep;
        lStr += gConnectTime + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        Debug.Log("getFriendRecordTime Send Data = " + lStr);
        lStr = "G02" + PubF.gSep + PubF.EncodeStr(lStr) + PubF.gInd;
		if(gRecordPort==0)
			gRecordPort = (Int32)(LangF.gDefaultRecordPort + PubF.Int(PubF.Rnd() * 5));
        NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, lStr, 30);
    }
    /// <summary>
    /// Fills row gFBAI of the two-dimensional gFBCupWin* arrays, one column per race index, and
    /// marks that row as loaded.
    /// </summary>
    public static void Result_getFriendRecordTime(string lData){
        Int32 lIndex = 0;
        string lStatus = "";
        Int64 lUserID = 0;
        Int32 lARI = 0;
        Int32 lData_no = 0;
        DateTime lDT = System.DateTime.Now;
        Int32 lRan=0;

        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        lStatus = PubF.gGDArr[0];
        Debug.Log(lStatus + "-" + lData);
        // Payload index 0 gives the number of entries. Each entry has 5 fields: race index, user
        // ID, horse ID, jockey ID and time.
        if (lStatus==""){
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            lData_no = (Int32)PubF.ArrayNum(PubF.gArr, 0);
            lIndex = 1;
            // The whole row is cleared first, so races missing from the reply are left empty
            // rather than keeping old values.
            for (int i = 1; i < ComHorseF.gRaceList.Length; i++){
                UserInfoF.gFBCupWinUserID[UserInfoF.gFBAI, i] = 0;
                UserInfoF.gFBCupWinFBID[UserInfoF.gFBAI, i] = "";
                UserInfoF.gFBCupWinHORID[UserInfoF.gFBAI, i] = 0;
                UserInfoF.gFBCupWinJockeyID[UserInfoF.gFBAI, i] = 0;
                UserInfoF.gFBCupWinTime[UserInfoF.gFBAI, i] = 0;
            }
            // Entry n starts at index 5n−4. With two entries, the first uses indices 1–5 and the
            // second 6–10.
            lIndex = 1;
            for (int i = 1; i <= lData_no; i++){
                lRan = (Int32)PubF.ArrayNum(PubF.gArr, lIndex);
                lIndex++;
                // Only race indices from 1 to gRaceList.Length−1 are stored, the same range that
                // was cleared above.
                if ((lRan >= 1) && (lRan < ComHorseF.gRaceList.Length)){
                    UserInfoF.gFBCupWinUserID[UserInfoF.gFBAI, lRan] = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                    lIndex++;
                    lARI = UserInfoF.FindNameandFBID(UserInfoF.gFBCupWinUserID[UserInfoF.gFBAI, lRan]);
                    // The social ID is copied only when FindNameandFBID returns an index inside
                    // gFBRecordFacebookID. Otherwise it stays "" from the clearing step.
                    if ((lARI >= 0) && (lARI < UserInfoF.gFBRecordFacebookID.Length))
                        UserInfoF.gFBCupWinFBID[UserInfoF.gFBAI, lRan] = UserInfoF.gFBRecordFacebookID[lARI];
                    UserInfoF.gFBCupWinHORID[UserInfoF.gFBAI, lRan] = (Int32)PubF.ArrayNum(PubF.gArr, lIndex);
                    lIndex++;
                    UserInfoF.gFBCupWinJockeyID[UserInfoF.gFBAI, lRan] = (Int32)PubF.ArrayNum(PubF.gArr, lIndex);
                    lIndex++;
                    UserInfoF.gFBCupWinTime[UserInfoF.gFBAI, lRan] = (Int64)PubF.ArrayNum(PubF.gArr, lIndex);
                    lIndex++;
                }else{
                    // An out-of-range race index still uses up its four remaining fields, so the
                    // next entry starts at the right place. For example, lRan = 0 at index 1 moves
                    // the next read to index 6.
                    lIndex += 4;
                }
            }
            // The row is marked as loaded only on success. Error and timeout replies leave the
            // flag as it was.
            UserInfoF.gFBCupWinDataGet[UserInfoF.gFBAI] = true;
        }else if (lStatus == "E"){
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            object obj1;
            obj1 = PubF.ArrayStr(PubF.gArr, 0, false);
            if (object.Equals(obj1, "1")){
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
            }
        }else if (lStatus == "C"){
            Debug.Log("Facebook Record Connecting Time out");
            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
        }
    }

    /// <summary>
    /// Sends the current race selection, the selected horse's details and the old and new save
    /// tokens.
    /// </summary>
    public static void CheckDataSave(){
        string lStr = "";
        gConnectCheckKey = PubF.RndStrNo();
        gConnectTime = PubF.DateToStr(DateTime.Now);
        // A new 10-character save token is made only when none exists, so repeated calls resend
        // the same token until something clears it.
        if (HorseInfoF.gUserNewSave == "")
            HorseInfoF.gUserNewSave = PubF.RndKey(10);
        lStr = "";
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += PubF.gVersion + PubF.gSep;
        lStr += PubF.CStr(PubF.gLang) + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += PubF.CStr(HorseInfoF.gUserID) + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        // The race list values are sent in the order 7, 6, 5, 4, and that order must match what
        // the receiver expects.
        lStr += PubF.CStr(RaceListF.gRaceNoListValue) + PubF.gSep;
        lStr += ComHorseF.getRaceListValue(RaceListF.gRaceNoListValue, 7) + PubF.gSep;
        lStr += ComHorseF.getRaceListValue(RaceListF.gRaceNoListValue, 6) + PubF.gSep;
        lStr += ComHorseF.getRaceListValue(RaceListF.gRaceNoListValue, 5) + PubF.gSep;
        lStr += ComHorseF.getRaceListValue(RaceListF.gRaceNoListValue, 4) + PubF.gSep;
        lStr += PubF.CStr(RunV.gRaceListSelectJockeyAI) + PubF.gSep;
        lStr += HorseInfoF.gHORBornDate[HorseInfoF.gCurHORNo] + PubF.gSep;
        lStr += HorseInfoF.gHORHorseChampRndNo[HorseInfoF.gCurHORNo] + PubF.gSep;
        lStr += PubF.CStr(HorseInfoF.gHORRunningMethod[HorseInfoF.gCurHORNo] ) + PubF.gSep;
        // gCurHORNo selects which horse's born date, number and running method are sent above.
        lStr += HorseInfoF.gUserOldSave + PubF.gSep;
        lStr += HorseInfoF.gUserNewSave + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        lStr += gConnectCheckKey + PubF.gSep;
        lStr += gConnectTime + PubF.gSep;
        lStr += PubF.RndShortStrNo() + PubF.gSep;
        Debug.Log("Check Data Save = " + lStr);
        lStr = "D01B" + PubF.gSep + PubF.EncodeStr(lStr) + PubF.gInd;
		if(gRacingPort==0)
			gRacingPort = (Int32)(LangF.gDefaultRacingPort + PubF.Int(PubF.Rnd() * 5));
        // This request goes to gRacingIP on the racing port, not to LangF.gSysIPAddress as the
        // other senders do. The port is cached the same lazy way.
        NetF.NetConnect(gRacingIP, gRacingPort, lStr, 30);

    }

}
