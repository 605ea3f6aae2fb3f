/*
 * Builds and sends the client's win-horse race requests (W04, W05, W06) and parses the server
 * replies for W03 to W06, moving reply fields into static state on WinHorseF, RaceListF,
 * HorseInfoF and MsgBoxF. Each sender joins its fields with PubF.gSep, wraps them as opcode,
 * separator, PubF.EncodeStr of the payload and PubF.gInd, and hands the message to NetF.NetConnect
 * on the port kept in DataProcF.gRecordPort. Each Result_ handler splits its reply into an operate
 * mode and a payload: an empty mode takes the normal path, "E" carries an error code in payload
 * field 0, and "C" shows a disconnect message. The scratch arrays PubF.gGDArr and PubF.gArr are
 * static and overwritten by every handler, so getEventList must read PubF.gArr before another
 * parse replaces it. FillNewHorse and getEventList copy runs of parsed fields into HorseInfoF
 * tables.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class DataProcF : MonoBehaviour
{
    /// <summary>
    /// Handles the W03 reply. getData splits the raw reply into mode at index 0 and payload at
    /// index 1; lData is then reused to hold only the payload, which getData2 splits again on the
    /// same separator.
    /// </summary>
    public static void Result_WinHorseRace(string lData)
    {
        string tOperateMode = string.Empty;
        // The split lands in the shared static PubF.gGDArr, so any later parse replaces it; read
        // what is needed before calling out.
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = ((string)(PubF.gGDArr[1]));
        tOperateMode = ((string)(PubF.gGDArr[0]));
        Debug.Log(RuntimeServices.op_Addition("W03=", lData));
        // Normal path. The payload is laid out as field 0 race group, field 1 seed string, then
        // eight pairs where slot k takes its user ID from field 2k and its horse string from field
        // 2k+1; for example slot 8 reads fields 16 and 17. Index 0 of the RaceListF arrays is
        // never written here.
        if (tOperateMode == string.Empty)
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            WinHorseF.gSelectRaceGroup = ((long)(PubF.ArrayNum(PubF.gArr, 0)));
            Debug.Log(RuntimeServices.op_Addition("WinHorseF.gSelectRaceGroup=", WinHorseF.gSelectRaceGroup.ToString()));
            PubF.gRndSeed = ((string)(PubF.ArrayStr(PubF.gArr, 1, false)));
            RaceListF.gOnlineUserID[1] = ((long)(PubF.ArrayNum(PubF.gArr, 2)));
            // Horse strings are stored as PubF.EncodeStr output, not as they arrived, so readers
            // of gOnlineHorseStr get that form.
            RaceListF.gOnlineHorseStr[1] = PubF.EncodeStr(((string)(PubF.ArrayStr(PubF.gArr, 3, false))));
            RaceListF.gOnlineUserID[2] = ((long)(PubF.ArrayNum(PubF.gArr, 4)));
            RaceListF.gOnlineHorseStr[2] = PubF.EncodeStr(((string)(PubF.ArrayStr(PubF.gArr, 5, false))));
            RaceListF.gOnlineUserID[3] = ((long)(PubF.ArrayNum(PubF.gArr, 6)));
            RaceListF.gOnlineHorseStr[3] = PubF.EncodeStr(((string)(PubF.ArrayStr(PubF.gArr, 7, false))));
            RaceListF.gOnlineUserID[4] = ((long)(PubF.ArrayNum(PubF.gArr, 8)));
            RaceListF.gOnlineHorseStr[4] = PubF.EncodeStr(((string)(PubF.ArrayStr(PubF.gArr, 9, false))));
            RaceListF.gOnlineUserID[5] = ((long)(PubF.ArrayNum(PubF.gArr, 10)));
            RaceListF.gOnlineHorseStr[5] = PubF.EncodeStr(((string)(PubF.ArrayStr(PubF.gArr, 11, false))));
            RaceListF.gOnlineUserID[6] = ((long)(PubF.ArrayNum(PubF.gArr, 12)));
            RaceListF.gOnlineHorseStr[6] = PubF.EncodeStr(((string)(PubF.ArrayStr(PubF.gArr, 13, false))));
            RaceListF.gOnlineUserID[7] = ((long)(PubF.ArrayNum(PubF.gArr, 14)));
            RaceListF.gOnlineHorseStr[7] = PubF.EncodeStr(((string)(PubF.ArrayStr(PubF.gArr, 15, false))));
            RaceListF.gOnlineUserID[8] = ((long)(PubF.ArrayNum(PubF.gArr, 16)));
            RaceListF.gOnlineHorseStr[8] = PubF.EncodeStr(((string)(PubF.ArrayStr(PubF.gArr, 17, false))));
            // StartWinHorse runs only after the group, seed and all eight slots are stored.
            // gWinHorseRaceCard is set after it returns, so code inside StartWinHorse still sees
            // the flag's previous value.
            MainF.StartWinHorse();
            WinHorseF.gWinHorseRaceCard = true;
        }
        else
        {
            // Error codes "1", "2" and "3" map to the system error, race-not-started and
            // no-horse-registered texts. Each sets gRegisterError, message mode 1, people 1 and
            // message slot 1; any other code leaves all state untouched.
            if (tOperateMode == "E")
            {
                PubF.gArr = PubF.getData2(lData, PubF.gSep);
                switch (PubF.ArrayStr(PubF.gArr, 0, false))
                {
                    case "1":
                        WinHorseF.gRegisterError = true;
                        MsgBoxF.gMessageMode = 1;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
                        break;
                    case "2":
                        WinHorseF.gRegisterError = true;
                        MsgBoxF.gMessageMode = 1;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_RaceNotStart;
                        break;
                    case "3":
                        WinHorseF.gRegisterError = true;
                        MsgBoxF.gMessageMode = 1;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_NoHorseRegister;
                        break;
                }
            }
            else
            {
                // A disconnect shows its message but, unlike the error path, does not set
                // gRegisterError. Any mode other than empty, "E" or "C" is ignored.
                if (tOperateMode == "C")
                {
                    MsgBoxF.gMessageMode = 1;
                    MsgBoxF.gMessagePeople = 1;
                    MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
                }
            }
        }
    }
    
    /// <summary>
    /// Sends W04 with 13 payload fields, each followed by gSep so the payload ends in a separator:
    /// 0 and 1 random, 2 the selected horse's WHS number, 3 race type, 4 race group, 5 random, 6
    /// user ID, 7 result list, 8 result time, 9 random, 10 check key, 11 connect time, 12 random.
    /// </summary>
    public static void WinHorseResult()
    {
        string lData = string.Empty;
        // The check key and connect time are kept on DataProcF static fields as well as sent, and
        // every request replaces them with fresh values.
        DataProcF.gConnectCheckKey = PubF.RndStrNo();
        DataProcF.gConnectTime = PubF.DateToStr(DateTime.Now);
        lData = string.Empty;
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        // gSelectWinHorse is cast to int and indexes gWHSNo directly, so it must already be a
        // valid slot when this runs.
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.CStr(WinHorseF.gWHSNo[(int)(WinHorseF.gSelectWinHorse)])), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.CStr(WinHorseF.gSelectRaceType)), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.CStr(WinHorseF.gSelectRaceGroup)), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.CStr(HorseInfoF.gUserID)), PubF.gSep);
        // The stored result list and time pass through PubF.DecodeStr here, while the whole joined
        // payload goes through PubF.EncodeStr just below.
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.DecodeStr(MainF.gWinHorseResultList)), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.DecodeStr(MainF.gWinHorseResultTime)), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, DataProcF.gConnectCheckKey), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, DataProcF.gConnectTime), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        // Logged before encoding, so the log shows the plain field layout rather than the sent
        // bytes.
        Debug.Log(RuntimeServices.op_Addition("W04 = ", lData));
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("W04", PubF.gSep), PubF.EncodeStr(lData)), PubF.gInd);
        // The port is picked once and shared by all three senders: while gRecordPort is 0 it
        // becomes LangF.gDefaultRecordPort plus PubF.Int(Rnd() * 5). If Int truncates and Rnd
        // returns a value in [0,1), the offset is 0 to 4, e.g. 0.73 gives 3; later calls reuse the
        // stored port.
        if (DataProcF.gRecordPort == 0)
        {
            DataProcF.gRecordPort = ((int)(LangF.gDefaultRecordPort + PubF.Int((object)(PubF.Rnd() * 5))));
        }
        NetF.NetConnect(LangF.gSysIPAddress, DataProcF.gRecordPort, lData, 30);
    }
    
    /// <summary>
    /// Handles the W04 reply. An empty mode returns at once with no state change; among errors only
    /// code "1" is acted on.
    /// </summary>
    public static void Result_WinHorseResult(string lData)
    {
        string tOperateMode = string.Empty;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = ((string)(PubF.gGDArr[1]));
        tOperateMode = ((string)(PubF.gGDArr[0]));
        Debug.Log(RuntimeServices.op_Addition("W04=", lData));
        if (tOperateMode == string.Empty)
        {
            return;
        }
        if (tOperateMode == "E")
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            switch (PubF.ArrayStr(PubF.gArr, 0, false))
            {
                case "1":
                    WinHorseF.gRegisterError = true;
                    MsgBoxF.gMessageMode = 1;
                    MsgBoxF.gMessagePeople = 1;
                    MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
                    break;
            }
        }
        else
        {
            if (tOperateMode == "C")
            {
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
            }
        }
    }
    
    /// <summary>
    /// Sends W05 with 9 payload fields: 0 and 1 random, 2 the selected horse's WHS number, 3
    /// random, 4 user ID, 5 random, 6 check key, 7 connect time, 8 random. Unlike W04 it carries no
    /// race type, group or results.
    /// </summary>
    public static void WinHorseSemi1Group()
    {
        string lData = string.Empty;
        DataProcF.gConnectCheckKey = PubF.RndStrNo();
        DataProcF.gConnectTime = PubF.DateToStr(DateTime.Now);
        lData = string.Empty;
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        // Same bounds rule as in WinHorseResult: gSelectWinHorse must index a valid gWHSNo slot.
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.CStr(WinHorseF.gWHSNo[(int)(WinHorseF.gSelectWinHorse)])), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.CStr(HorseInfoF.gUserID)), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, DataProcF.gConnectCheckKey), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, DataProcF.gConnectTime), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        Debug.Log(RuntimeServices.op_Addition("W05 = ", lData));
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("W05", PubF.gSep), PubF.EncodeStr(lData)), PubF.gInd);
        if (DataProcF.gRecordPort == 0)
        {
            DataProcF.gRecordPort = ((int)(LangF.gDefaultRecordPort + PubF.Int((object)(PubF.Rnd() * 5))));
        }
        NetF.NetConnect(LangF.gSysIPAddress, DataProcF.gRecordPort, lData, 30);
    }
    
    /// <summary>
    /// Handles the W05 reply. On the normal path payload field 0 is not read; field 1 becomes
    /// gSemi1Group and field 2 the registered name.
    /// </summary>
    public static void Result_WinHorseSemi1Group(string lData)
    {
        string tOperateMode = string.Empty;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = ((string)(PubF.gGDArr[1]));
        tOperateMode = ((string)(PubF.gGDArr[0]));
        Debug.Log(RuntimeServices.op_Addition("W05=", lData));
        if (tOperateMode == string.Empty)
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            WinHorseF.gSemi1Group = ((int)(PubF.ArrayNum(PubF.gArr, 1)));
            // The name is read with the last ArrayStr argument true, as for names in FillNewHorse,
            // while plain fields elsewhere pass false.
            string tRegisterName = ((string)(PubF.ArrayStr(PubF.gArr, 2, true)));
            // The name is stored under whatever gSelectWinHorse holds when the reply arrives, so
            // changing the selection between send and reply puts it in another slot.
            WinHorseF.gWHRegisterName[WinHorseF.gSelectWinHorse] = tRegisterName;
            // Screen 3 follows the first semi group; the W06 handler sets screen 4 instead.
            WinHorseF.gWinHorseScreen = 3;
            Debug.Log(RuntimeServices.op_Addition("WinHorseF.gSemi1Group=", WinHorseF.gSemi1Group.ToString()));
        }
        else
        {
            // Only error codes "1" and "2" are mapped here; any other code changes nothing.
            if (tOperateMode == "E")
            {
                PubF.gArr = PubF.getData2(lData, PubF.gSep);
                switch (PubF.ArrayStr(PubF.gArr, 0, false))
                {
                    case "1":
                        WinHorseF.gRegisterError = true;
                        MsgBoxF.gMessageMode = 1;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
                        break;
                    case "2":
                        WinHorseF.gRegisterError = true;
                        MsgBoxF.gMessageMode = 1;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_RaceNotStart;
                        break;
                }
            }
            else
            {
                if (tOperateMode == "C")
                {
                    MsgBoxF.gMessageMode = 1;
                    MsgBoxF.gMessagePeople = 1;
                    MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
                }
            }
        }
    }
    
    /// <summary>
    /// Sends W06 with the same 9-field layout as W05; only the opcode differs.
    /// </summary>
    public static void WinHorseSemi2Group()
    {
        string lData = string.Empty;
        DataProcF.gConnectCheckKey = PubF.RndStrNo();
        DataProcF.gConnectTime = PubF.DateToStr(DateTime.Now);
        lData = string.Empty;
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.CStr(WinHorseF.gWHSNo[(int)(WinHorseF.gSelectWinHorse)])), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.CStr(HorseInfoF.gUserID)), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, DataProcF.gConnectCheckKey), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, DataProcF.gConnectTime), PubF.gSep);
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lData, PubF.RndShortStrNo()), PubF.gSep);
        Debug.Log(RuntimeServices.op_Addition("W06 = ", lData));
        lData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("W06", PubF.gSep), PubF.EncodeStr(lData)), PubF.gInd);
        if (DataProcF.gRecordPort == 0)
        {
            DataProcF.gRecordPort = ((int)(LangF.gDefaultRecordPort + PubF.Int((object)(PubF.Rnd() * 5))));
        }
        NetF.NetConnect(LangF.gSysIPAddress, DataProcF.gRecordPort, lData, 30);
    }
    
    /// <summary>
    /// Handles the W06 reply with the same layout as W05, storing field 1 in gSemi2Group and moving
    /// to screen 4.
    /// </summary>
    public static void Result_WinHorseSemi2Group(string lData)
    {
        string tOperateMode = string.Empty;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = ((string)(PubF.gGDArr[1]));
        tOperateMode = ((string)(PubF.gGDArr[0]));
        Debug.Log(RuntimeServices.op_Addition("W06=", lData));
        if (tOperateMode == string.Empty)
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            WinHorseF.gSemi2Group = ((int)(PubF.ArrayNum(PubF.gArr, 1)));
            string tRegisterName = ((string)(PubF.ArrayStr(PubF.gArr, 2, true)));
            WinHorseF.gWHRegisterName[WinHorseF.gSelectWinHorse] = tRegisterName;
            WinHorseF.gWinHorseScreen = 4;
            Debug.Log(RuntimeServices.op_Addition("WinHorseF.gSemi2Group=", WinHorseF.gSemi2Group.ToString()));
        }
        else
        {
            if (tOperateMode == "E")
            {
                PubF.gArr = PubF.getData2(lData, PubF.gSep);
                // Codes "1" and "2" set the same error flag and message fields as the W05 handler;
                // other codes are ignored.
                switch (PubF.ArrayStr(PubF.gArr, 0, false))
                {
                    case "1":
                        WinHorseF.gRegisterError = true;
                        MsgBoxF.gMessageMode = 1;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
                        break;
                    case "2":
                        WinHorseF.gRegisterError = true;
                        MsgBoxF.gMessageMode = 1;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_RaceNotStart;
                        break;
                }
            }
            else
            {
                if (tOperateMode == "C")
                {
                    MsgBoxF.gMessageMode = 1;
                    MsgBoxF.gMessagePeople = 1;
                    MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
                }
            }
        }
    }
    
    /// <summary>
    /// Fills slot lHORID of every HorseInfoF horse table from 32 consecutive fields of lArr, lIndex
    /// through lIndex + 31, and resets all fields not carried in the array. The slot index lHORID
    /// and the stored horse ID from field lIndex + 28 are separate values. lArr must hold at least
    /// lIndex + 32 entries in this order.
    /// </summary>
    public static void FillNewHorse(UnityScript.Lang.Array lArr, int lIndex, int lHORID)
    {
        // The name is PubF.CStr of PubF.gLang with the field at lIndex appended, so the stored
        // name always starts with that text.
        HorseInfoF.gHORName[lHORID] = RuntimeServices.op_Addition(PubF.CStr((object)PubF.gLang), PubF.ArrayStr(lArr, lIndex, true));
        HorseInfoF.gHORGrade[lHORID] = ((int)(PubF.ArrayNum(lArr, lIndex + 1)));
        HorseInfoF.gHORPoint[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 2))));
        HorseInfoF.gHORAge[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 3))));
        // Age-race count is reset rather than read; the field offsets continue without a gap.
        HorseInfoF.gHORAgeRace[lHORID] = 0;
        HorseInfoF.gHORSex[lHORID] = ((string)(PubF.ArrayStr(lArr, (lIndex + 4), false)));
        HorseInfoF.gHORPeriod[lHORID] = ((string)(PubF.ArrayStr(lArr, (lIndex + 5), false)));
        HorseInfoF.gHORWeight[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 6))));
        HorseInfoF.gHORBWeight1[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 7))));
        HorseInfoF.gHORBWeight2[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 8))));
        HorseInfoF.gHORStarting[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 9))));
        HorseInfoF.gHORTurnRound[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 10))));
        HorseInfoF.gHORControl[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 11))));
        HorseInfoF.gHORBMaxSpeed[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 12))));
        HorseInfoF.gHORMaxSpeed[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 13))));
        HorseInfoF.gHORBTopPower[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 14))));
        HorseInfoF.gHORTopPower[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 15))));
        // Added speed and power start at 0 while the base and current values come from the array.
        HorseInfoF.gHORAddMaxSpeed[lHORID] = 0;
        HorseInfoF.gHORAddTopPower[lHORID] = 0;
        HorseInfoF.gHORDistance[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 16))));
        HorseInfoF.gHORMinDistance[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 17))));
        HorseInfoF.gHORMaxDistance[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 18))));
        HorseInfoF.gHORRunningMethod[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 19))));
        HorseInfoF.gHORGoodRM[lHORID] = ((string)(PubF.ArrayStr(lArr, (lIndex + 20), false)));
        HorseInfoF.gHORRMPos[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 21))));
        HorseInfoF.gHORHR[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 22))));
        HorseInfoF.gHORHair[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 23))));
        // The four gHORH counters reset to 0 and the four item levels to 1, not 0.
        HorseInfoF.gHORHA[lHORID] = 0;
        HorseInfoF.gHORHB[lHORID] = 0;
        HorseInfoF.gHORHC[lHORID] = 0;
        HorseInfoF.gHORHD[lHORID] = 0;
        HorseInfoF.gHORItemALevel[lHORID] = 1;
        HorseInfoF.gHORItemBLevel[lHORID] = 1;
        HorseInfoF.gHORItemCLevel[lHORID] = 1;
        HorseInfoF.gHORItemDLevel[lHORID] = 1;
        HorseInfoF.gHORG1[lHORID] = 0;
        HorseInfoF.gHORG2[lHORID] = 0;
        HorseInfoF.gHORG3[lHORID] = 0;
        // Father and mother names, like the horse name, are read with the last ArrayStr argument
        // true.
        HorseInfoF.gHORFather[lHORID] = ((string)(PubF.ArrayStr(lArr, (lIndex + 24), true)));
        HorseInfoF.gHORMother[lHORID] = ((string)(PubF.ArrayStr(lArr, (lIndex + 25), true)));
        HorseInfoF.gHORAllowTrain[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 26))));
        HorseInfoF.gHORBAllowTrain[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 27))));
        HorseInfoF.gHORID[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 28))));
        HorseInfoF.gHORBornDate[lHORID] = ((string)(PubF.ArrayStr(lArr, (lIndex + 29), false)));
        HorseInfoF.gHORHorseChampRndNo[lHORID] = ((string)(PubF.ArrayStr(lArr, (lIndex + 30), false)));
        HorseInfoF.gHORFoot[lHORID] = ((int)(PubF.ArrayNum(lArr, (lIndex + 31))));
        // From here on every training, purchase, race-record and champion field is reset to 0 or
        // empty for the new horse.
        HorseInfoF.gHORWHSNo[lHORID] = 0;
        HorseInfoF.gHORBuyTrainRndNo[lHORID] = string.Empty;
        HorseInfoF.gHORBuyExtendRndNo[lHORID] = string.Empty;
        HorseInfoF.gHORBuyExtendReady[lHORID] = 0;
        HorseInfoF.gHORBuyFireReady[lHORID] = 0;
        HorseInfoF.gHORBuyFireRndNo[lHORID] = string.Empty;
        HorseInfoF.gHORBuyFireOK[lHORID] = string.Empty;
        HorseInfoF.gHORBuyFireSecrityCode[lHORID] = string.Empty;
        HorseInfoF.gHORCurTrain[lHORID] = 0;
        HorseInfoF.gHORSpecialTrain[lHORID] = string.Empty;
        HorseInfoF.gHORTrainFinishTime[lHORID] = string.Empty;
        HorseInfoF.gHORWinCupRace[lHORID] = string.Empty;
        HorseInfoF.gHORStatus[lHORID] = 0;
        HorseInfoF.gHORAgeTrain[lHORID] = 0;
        HorseInfoF.gHORINT[lHORID] = 0;
        HorseInfoF.gHORFirst[lHORID] = 0;
        HorseInfoF.gHORSecond[lHORID] = 0;
        HorseInfoF.gHORThird[lHORID] = 0;
        HorseInfoF.gHORFourth[lHORID] = 0;
        HorseInfoF.gHORLost[lHORID] = 0;
        HorseInfoF.gHORRunDerby[lHORID] = 0;
        HorseInfoF.gHORisRacing[lHORID] = 0;
        HorseInfoF.gHORHorseChampType[lHORID] = 0;
        HorseInfoF.gHORHorseChampStr1[lHORID] = string.Empty;
        HorseInfoF.gHORHorseChampStr2[lHORID] = string.Empty;
        HorseInfoF.gHORHorseChampStr3[lHORID] = string.Empty;
        HorseInfoF.gHORHorseChampStr4[lHORID] = string.Empty;
        HorseInfoF.gHORHorseChampJStr1[lHORID] = string.Empty;
        HorseInfoF.gHORHorseChampJStr2[lHORID] = string.Empty;
        HorseInfoF.gHORHorseChampJStr3[lHORID] = string.Empty;
        HorseInfoF.gHORHorseChampJStr4[lHORID] = string.Empty;
    }
    
    /// <summary>
    /// Reads an event block from the shared PubF.gArr starting at lFieldCount and returns the index
    /// just past it so the caller can keep reading. Layout: a count, then that many five-field
    /// records of start date, end date, event, wait minutes and expiry minutes. Example:
    /// lFieldCount 10 with count 2 reads records at 11 to 15 and 16 to 20 and returns 21; a count
    /// of 0 returns 11.
    /// </summary>
    public static int getEventList(int lFieldCount)
    {
        double tWaitMinute;
        tWaitMinute = new double();
        long tExpMin;
        tExpMin = new long();
        DateTime tTime;
        tTime = new DateTime();
        int tCount;
        tCount = new int();
        int tI;
        tI = new int();
        // Slots 1 to Length-1 of the three text and event arrays are cleared first, so events from
        // an earlier list do not survive a shorter one; index 0 and the two gEventActual arrays
        // are not cleared.
        for (tI = 1; tI < HorseInfoF.gEventStartDate.Length; tI++)
        {
            HorseInfoF.gEventStartDate[tI] = string.Empty;
            HorseInfoF.gEventEndDate[tI] = string.Empty;
            HorseInfoF.gEventEvent[tI] = 0;
        }
        // Records fill slots 1 to count, so count must not exceed gEventStartDate.Length minus 1
        // for any of the five event arrays.
        tCount = ((int)(PubF.ArrayNum(PubF.gArr, lFieldCount)));
        lFieldCount++;
        for (tI = 1; tI <= tCount; tI++)
        {
            HorseInfoF.gEventStartDate[tI] = ((string)(PubF.ArrayStr(PubF.gArr, lFieldCount, false)));
            lFieldCount++;
            HorseInfoF.gEventEndDate[tI] = ((string)(PubF.ArrayStr(PubF.gArr, lFieldCount, false)));
            lFieldCount++;
            HorseInfoF.gEventEvent[tI] = ((int)(PubF.ArrayNum(PubF.gArr, lFieldCount)));
            lFieldCount++;
            // Wait and expiry are minute offsets turned into absolute local times from
            // DateTime.Now at parse time. Example: parsed at 12:00 with wait 30 and expiry 90
            // gives an actual start of 12:30 and end of 13:30. Each time reads Now separately, so
            // the two bases can differ slightly.
            tWaitMinute = PubF.ArrayNum(PubF.gArr, lFieldCount);
            lFieldCount++;
            tExpMin = ((long)(PubF.ArrayNum(PubF.gArr, lFieldCount)));
            lFieldCount++;
            tTime = DateTime.Now;
            tTime = tTime.AddMinutes(tWaitMinute);
            HorseInfoF.gEventActualStartDate[tI] = tTime;
            tTime = DateTime.Now;
            tTime = tTime.AddMinutes(((double)(tExpMin)));
            HorseInfoF.gEventActualEndDate[tI] = tTime;
        }
        return lFieldCount;
    }
}
