/*
 * Handles the server exchanges for a race-result upload, for loading the friend list and for
 * adding a friend. Each Result_ method splits its reply text with PubF.getData into a status code
 * in gGDArr[0] and a body in gGDArr[1]. It then splits the body with PubF.getData2 into the shared
 * PubF.gArr and copies fields by position into static arrays of HorseInfoF and UserInfoF, or fills
 * MsgBoxF with a message. The two request builders join fields with PubF.gSep, encode the result,
 * prefix a request tag and send it through NetF.NetConnect to a port picked once and kept in
 * gRecordPort. PubF.gGDArr and PubF.gArr are overwritten on every call, so their contents are only
 * valid until the next reply is parsed.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class DataProcF : MonoBehaviour
{
    /// <summary>
    /// Applies the server reply to a race-result upload. An empty status applies the results, "E"
    /// and "C" pick message-box texts, and any other status leaves all state unchanged.
    /// </summary>
    public static void Result_UserRaceResult(string lData)
    {
        int a;
        a = default(int);
        string b = string.Empty;
        string e = string.Empty;
        int f = 0;
        string g = string.Empty;
        string h = string.Empty;
        string i = string.Empty;
        string j = string.Empty;
        string k = string.Empty;
        string l = string.Empty;
        string m = string.Empty;
        string n = string.Empty;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        // From here on lData holds only the body, and the status is kept in b.
        lData = PubF.gGDArr[1];
        b = PubF.gGDArr[0];
        if ((b == string.Empty))
        {
            // Body fields by position: 2 is compared with "lPX2", 5 and 6 are cup totals, 7 and 8
            // are cup strings, 9 is the champion type and 10 to 17 are eight strings for the
            // current horse. Positions 0, 1, 3 and 4 are not read here.
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            object o = PubF.ArrayStr(PubF.gArr, 2, false);
            // ArrayStr returns object; a non-string value goes through Boo's
            // RuntimeServices.Coerce so the cast below receives a string. The same pattern repeats
            // for every string field in this file.
            if (!(o is string)) o = RuntimeServices.Coerce(o, typeof(string));
            e = ((string)(o));
            HorseInfoF.gUserCupChampCurTotal = ((int)(PubF.ArrayNum(PubF.gArr, 5)));
            HorseInfoF.gUserCupChampCurJTotal = ((int)(PubF.ArrayNum(PubF.gArr, 6)));
            object p = PubF.ArrayStr(PubF.gArr, 7, false);
            if (!(p is string)) p = RuntimeServices.Coerce(p, typeof(string));
            HorseInfoF.gUserCupChampStr = ((string)(p));
            object q = PubF.ArrayStr(PubF.gArr, 8, false);
            if (!(q is string)) q = RuntimeServices.Coerce(q, typeof(string));
            HorseInfoF.gUserCupChampJStr = ((string)(q));
            f = ((int)(PubF.ArrayNum(PubF.gArr, 9)));
            object r = PubF.ArrayStr(PubF.gArr, 10, false);
            if (!(r is string)) r = RuntimeServices.Coerce(r, typeof(string));
            g = ((string)(r));
            object s = PubF.ArrayStr(PubF.gArr, 11, false);
            if (!(s is string)) s = RuntimeServices.Coerce(s, typeof(string));
            h = ((string)(s));
            object t = PubF.ArrayStr(PubF.gArr, 12, false);
            if (!(t is string)) t = RuntimeServices.Coerce(t, typeof(string));
            i = ((string)(t));
            object u = PubF.ArrayStr(PubF.gArr, 13, false);
            if (!(u is string)) u = RuntimeServices.Coerce(u, typeof(string));
            j = ((string)(u));
            object v = PubF.ArrayStr(PubF.gArr, 14, false);
            if (!(v is string)) v = RuntimeServices.Coerce(v, typeof(string));
            k = ((string)(v));
            object w = PubF.ArrayStr(PubF.gArr, 15, false);
            if (!(w is string)) w = RuntimeServices.Coerce(w, typeof(string));
            l = ((string)(w));
            object x = PubF.ArrayStr(PubF.gArr, 16, false);
            if (!(x is string)) x = RuntimeServices.Coerce(x, typeof(string));
            m = ((string)(x));
            object y = PubF.ArrayStr(PubF.gArr, 17, false);
            if (!(y is string)) y = RuntimeServices.Coerce(y, typeof(string));
            n = ((string)(y));
            // Reset on every successful reply, so the flag reflects only this reply's field 2.
            MainF.gHaveCreditsX2 = 0;
            if ((e == "lPX2"))
            {
                MainF.gHaveCreditsX2 = 1;
                // Credits are added only when positive. For example, gWinActualCredits 0 still
                // sets gHaveCreditsX2 to 1 but adds and saves nothing.
                if ((MainF.gWinActualCredits > 0))
                {
                    // Credits are loaded before AddCredit. The save calls follow in the same order
                    // as in the horse branch below.
                    HorseInfoF.getUserCredits();
                    HorseInfoF.AddCredit(MainF.gWinActualCredits);
                    HorseInfoF.SaveUserInfo();
                    HorseInfoF.ReEncodeData();
                    HorseInfoF.SaveSecurityInfo();
                    HorseInfoF.SaveSystemInfo();
                    HorseInfoF.DataSave();
                }
            }
            // The horse arrays are written only when at least one of the nine values is set. For
            // example, f = 0 with all eight strings empty leaves the horse untouched and saves
            // nothing.
            if ((((((((((f == 0) && (g == string.Empty)) && (h == string.Empty)) && (i == string.Empty)) && (j == string.Empty)) && (k == string.Empty)) && (l == string.Empty)) && (m == string.Empty)) && (n == string.Empty)))
            {
            }
            else
            {
                // All nine writes and the save use HorseInfoF.gCurHORNo, so it must already point
                // at the horse the result belongs to. getHorseFromCheckStr runs for that index
                // before its champion fields are overwritten.
                HorseInfoF.getHorseFromCheckStr(HorseInfoF.gCurHORNo);
                HorseInfoF.gHORHorseChampType[HorseInfoF.gCurHORNo] = f;
                HorseInfoF.gHORHorseChampStr1[HorseInfoF.gCurHORNo] = g;
                HorseInfoF.gHORHorseChampStr2[HorseInfoF.gCurHORNo] = h;
                HorseInfoF.gHORHorseChampStr3[HorseInfoF.gCurHORNo] = i;
                HorseInfoF.gHORHorseChampStr4[HorseInfoF.gCurHORNo] = j;
                HorseInfoF.gHORHorseChampJStr1[HorseInfoF.gCurHORNo] = k;
                HorseInfoF.gHORHorseChampJStr2[HorseInfoF.gCurHORNo] = l;
                HorseInfoF.gHORHorseChampJStr3[HorseInfoF.gCurHORNo] = m;
                HorseInfoF.gHORHorseChampJStr4[HorseInfoF.gCurHORNo] = n;
                // Same save sequence as the credit branch, with SaveHorseInfo for this horse in
                // place of SaveUserInfo.
                HorseInfoF.SaveHorseInfo(HorseInfoF.gCurHORNo);
                HorseInfoF.ReEncodeData();
                HorseInfoF.SaveSecurityInfo();
                HorseInfoF.SaveSystemInfo();
                HorseInfoF.DataSave();
            }
        }
        else
        {
            if ((b == "E"))
            {
                // The attempt counter picks between two texts. For example, gSendTry5Time 3 gives
                // mode 2 with the retry text, and 5 or more gives mode 1 with the final text.
                if ((MainF.gSendTry5Time >= 5))
                {
                    MsgBoxF.gMessageMode = 1;
                    MsgBoxF.gMessagePeople = 1;
                    MsgBoxF.gMessage[1] = TxtF.MSG_ResultError;
                }
                else
                {
                    MsgBoxF.gMessageMode = 2;
                    MsgBoxF.gMessagePeople = 1;
                    MsgBoxF.gMessage[1] = TxtF.MSG_ResultErrorRetry;
                }
            }
            else
            {
                // "C" uses the same five-attempt threshold with the connection texts.
                if ((b == "C"))
                {
                    if ((MainF.gSendTry5Time >= 5))
                    {
                        MsgBoxF.gMessageMode = 1;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_ResultConnectError;
                    }
                    else
                    {
                        MsgBoxF.gMessageMode = 2;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_ResultConnectErrorRetry;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sends the friend-list request. Thirteen gSep-terminated fields are joined, six of them
    /// PubF.RndShortStrNo values placed between the version, language, device ID, device name, user
    /// ID, check key and time.
    /// </summary>
    public static void getFriendList()
    {
        string a = string.Empty;
        int b;
        b = default(int);
        // The device ID is cut to 100 characters and kept in PubF.gDeviceID. The device name is
        // cut to 50 characters when it is appended below.
        PubF.gDeviceID = PubF.Left(SystemInfo.deviceUniqueIdentifier, 100);
        // The check key and time are stored in this class's shared fields and also sent as the
        // last two payload fields.
        gConnectCheckKey = PubF.RndStrNo();
        gConnectTime = PubF.DateToStr(DateTime.Now);
        a = string.Empty;
        a = ((a + PubF.RndShortStrNo()) + PubF.gSep);
        a = ((a + PubF.RndShortStrNo()) + PubF.gSep);
        a = ((a + PubF.RndShortStrNo()) + PubF.gSep);
        a = ((a + PubF.gVersion) + PubF.gSep);
        a = ((a + PubF.CStr(PubF.gLang)) + PubF.gSep);
        a = ((a + PubF.RndShortStrNo()) + PubF.gSep);
        a = ((a + PubF.gDeviceID) + PubF.gSep);
        a = ((a + PubF.Left(PubF.gDevice, 50)) + PubF.gSep);
        a = ((a + PubF.RndShortStrNo()) + PubF.gSep);
        a = ((a + PubF.CStr(HorseInfoF.gUserID)) + PubF.gSep);
        a = ((a + PubF.RndShortStrNo()) + PubF.gSep);
        a = ((a + gConnectCheckKey) + PubF.gSep);
        a = ((a + gConnectTime) + PubF.gSep);
        // The whole field string is encoded as one unit by PubF.EncodeStr. Only the "G01B" tag and
        // its separator stay plain in front, and PubF.gInd is appended after.
        a = (((("G01B" + PubF.gSep) + PubF.EncodeStr(a)) + PubF.gInd));
        // The port is picked only while gRecordPort is 0: LangF.gDefaultRecordPort plus
        // PubF.Int(PubF.Rnd() * 5). Later requests in this file reuse the cached value.
        if ((gRecordPort == 0))
        {
            gRecordPort = ((int)((LangF.gDefaultRecordPort + PubF.Int((PubF.Rnd() * 5)))));
        }
        NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, a, 30);
    }

    /// <summary>
    /// Rebuilds the friend table from the reply. Slot 1 holds the local user taken from HorseInfoF,
    /// and slots from 2 hold the friends from the body. The table is then sorted, a refresh time is
    /// stored and the list is marked ready.
    /// </summary>
    public static void Result_getFriendList(string lData)
    {
        int a;
        a = default(int);
        string b = string.Empty;
        int e;
        e = default(int);
        long f;
        f = default(long);
        int g;
        g = default(int);
        DateTime h = default(DateTime);
        DateTime i = h;
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        b = PubF.gGDArr[0];
        if ((b == string.Empty))
        {
            g = 1;
            // Only the user ID and Facebook ID arrays are cleared, from slot 1 to the end; slot 0
            // is not touched.
            for (; (g < UserInfoF.gFBRecordFacebookID.Length); g ++)
            {
                UserInfoF.gFBRecordUserID[g] = 0;
                UserInfoF.gFBRecordFacebookID[g] = string.Empty;
            }
            // The local user always goes into slot 1, ahead of any friend.
            UserInfoF.gFBRecordUserID[1] = HorseInfoF.gUserID;
            UserInfoF.gFBRecordFacebookID[1] = HorseInfoF.gUserFacebookID;
            UserInfoF.gFBRecordName[1] = HorseInfoF.gUserName;
            UserInfoF.gFBRecordINT[1] = HorseInfoF.gUserINT;
            UserInfoF.gFBRecordG1[1] = HorseInfoF.gUserG1;
            UserInfoF.gFBRecordG2[1] = HorseInfoF.gUserG2;
            UserInfoF.gFBRecordG3[1] = HorseInfoF.gUserG3;
            // The race count is the sum of first, second and third places plus losses. For
            // example, 4 + 2 + 1 + 3 gives 10. The J and Champ race counts below use the same sum.
            UserInfoF.gFBRecordRace[1] = ((HorseInfoF.gUserFirst + HorseInfoF.gUserSecond) + HorseInfoF.gUserThird) + HorseInfoF.gUserLost;
            UserInfoF.gFBRecordJINT[1] = HorseInfoF.gUserJINT;
            UserInfoF.gFBRecordJG1[1] = HorseInfoF.gUserJG1;
            UserInfoF.gFBRecordJG2[1] = HorseInfoF.gUserJG2;
            UserInfoF.gFBRecordJG3[1] = HorseInfoF.gUserJG3;
            UserInfoF.gFBRecordJRace[1] = ((HorseInfoF.gUserJFirst + HorseInfoF.gUserJSecond) + HorseInfoF.gUserJThird) + HorseInfoF.gUserJLost;
            UserInfoF.gFBRecordChampINT[1] = HorseInfoF.gUserChampINT;
            UserInfoF.gFBRecordChampG1[1] = HorseInfoF.gUserChampG1;
            UserInfoF.gFBRecordChampG2[1] = HorseInfoF.gUserChampG2;
            UserInfoF.gFBRecordChampG3[1] = HorseInfoF.gUserChampG3;
            UserInfoF.gFBRecordChampRace[1] = ((HorseInfoF.gUserChampFirst + HorseInfoF.gUserChampSecond) + HorseInfoF.gUserChampThird) + HorseInfoF.gUserChampLost;
            UserInfoF.gFBRecordChampJINT[1] = HorseInfoF.gUserChampJINT;
            UserInfoF.gFBRecordChampJG1[1] = HorseInfoF.gUserChampJG1;
            UserInfoF.gFBRecordChampJG2[1] = HorseInfoF.gUserChampJG2;
            UserInfoF.gFBRecordChampJG3[1] = HorseInfoF.gUserChampJG3;
            UserInfoF.gFBRecordChampJRace[1] = ((HorseInfoF.gUserChampJFirst + HorseInfoF.gUserChampJSecond) + HorseInfoF.gUserChampJThird) + HorseInfoF.gUserChampJLost;
            // The cup total is the sum of the four cup counts. For example, INT 1, G1 2, G2 0 and
            // G3 1 give 4.
            UserInfoF.gFBRecordCupChampTotal[1] = (((HorseInfoF.gUserCupChampINT + HorseInfoF.gUserCupChampG1) + HorseInfoF.gUserCupChampG2) + HorseInfoF.gUserCupChampG3);
            UserInfoF.gFBRecordCupChampINT[1] = HorseInfoF.gUserCupChampINT;
            UserInfoF.gFBRecordCupChampG1[1] = HorseInfoF.gUserCupChampG1;
            UserInfoF.gFBRecordCupChampG2[1] = HorseInfoF.gUserCupChampG2;
            UserInfoF.gFBRecordCupChampG3[1] = HorseInfoF.gUserCupChampG3;
            UserInfoF.gFBRecordCupChampJTotal[1] = (((HorseInfoF.gUserCupChampJINT + HorseInfoF.gUserCupChampJG1) + HorseInfoF.gUserCupChampJG2) + HorseInfoF.gUserCupChampJG3);
            UserInfoF.gFBRecordCupChampJINT[1] = HorseInfoF.gUserCupChampJINT;
            UserInfoF.gFBRecordCupChampJG1[1] = HorseInfoF.gUserCupChampJG1;
            UserInfoF.gFBRecordCupChampJG2[1] = HorseInfoF.gUserCupChampJG2;
            UserInfoF.gFBRecordCupChampJG3[1] = HorseInfoF.gUserCupChampJG3;
            // The body is a flat list with 31 fields per friend, starting at index 1; index 0 is
            // skipped.
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            f = (long)(1);
            e = 1;
            // e starts at 1 and is incremented before the first write, so friends fill slots 2
            // onward. Because e < 100 is checked before the increment, the last slot written is
            // 100, which allows at most 99 friends. f walks the fields: the first friend reads 1
            // to 31 and the second starts at 32. The bounds test runs only at the start of each
            // record.
            for (; ((f < PubF.gArr.length) && (e < 100)); )
            {
                e++;
                UserInfoF.gFBRecordUserID[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                string[] m = UserInfoF.gFBRecordFacebookID;
                int n = e;
                object o = PubF.ArrayStr(PubF.gArr, ((int)(f)), false);
                if (!(o is string)) o = RuntimeServices.Coerce(o, typeof(string));
                m[n] = ((string)(o));
                f++;
                string[] p = UserInfoF.gFBRecordName;
                int q = e;
                // The name is read with ArrayStr's third argument true and the Facebook ID with
                // false, the same pairing used in Result_FriendAdd.
                object r = PubF.ArrayStr(PubF.gArr, ((int)(f)), true);
                if (!(r is string)) r = RuntimeServices.Coerce(r, typeof(string));
                p[q] = ((string)(r));
                f++;
                UserInfoF.gFBRecordINT[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordG1[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordG2[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordG3[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordRace[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordJINT[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordJG1[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordJG2[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordJG3[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordJRace[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordChampINT[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordChampG1[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordChampG2[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordChampG3[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordChampRace[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordChampJINT[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordChampJG1[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordChampJG2[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordChampJG3[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordChampJRace[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordCupChampINT[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordCupChampG1[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordCupChampG2[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordCupChampG3[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                // The total is computed from the four counts just read and consumes no reply
                // field, so f is not advanced here.
                UserInfoF.gFBRecordCupChampTotal[e] = (((UserInfoF.gFBRecordCupChampINT[e] + UserInfoF.gFBRecordCupChampG1[e]) + UserInfoF.gFBRecordCupChampG2[e]) + UserInfoF.gFBRecordCupChampG3[e]);
                UserInfoF.gFBRecordCupChampJINT[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordCupChampJG1[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordCupChampJG2[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                UserInfoF.gFBRecordCupChampJG3[e] = ((long)(PubF.ArrayNum(PubF.gArr, ((int)(f)))));
                f++;
                // The J total is formed the same way from the four J counts.
                UserInfoF.gFBRecordCupChampJTotal[e] = (((UserInfoF.gFBRecordCupChampJINT[e] + UserInfoF.gFBRecordCupChampJG1[e]) + UserInfoF.gFBRecordCupChampJG2[e]) + UserInfoF.gFBRecordCupChampJG3[e]);
            }
            // Sorting runs after the local user and every friend are written.
            UserInfoF.SortFriendRecord();
            // The refresh time is one hour from now, stored as a string through PubF.DateToStr.
            // For example, a reply handled at 10:15 stores 11:15.
            i = DateTime.Now;
            i = i.AddHours(((double)(1)));
            UserInfoF.gFBRecordRefreshTime = PubF.DateToStr(i);
            // Set only on the success path; the error branches leave this flag as it was.
            UserInfoF.gFDListReady = true;
        }
        else
        {
            // For "V", fields 0 and 1 are shown as "j (ver. k)". For example, "A" and "B" give "A
            // (ver. B)". gGetVersion is also set.
            if ((b == "V"))
            {
                PubF.gArr = PubF.getData2(lData, PubF.gSep);
                object j = PubF.ArrayStr(PubF.gArr, 0, true);
                object k = PubF.ArrayStr(PubF.gArr, 1, true);
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = (((j + " (ver. ") + k) + ")");
                HorseInfoF.gGetVersion = true;
            }
            else
            {
                if ((b == "E"))
                {
                    // For "E", field 0 "B" shows the account-block text and "1" shows the
                    // system-error text. Any other code shows nothing. EqualityOperator compares
                    // the object field with the string literal.
                    PubF.gArr = PubF.getData2(lData, PubF.gSep);
                    object l = PubF.ArrayStr(PubF.gArr, 0, false);
                    if (RuntimeServices.EqualityOperator(l, "B"))
                    {
                        MsgBoxF.gMessageMode = 1;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_AccountBlock;
                    }
                    else
                    {
                        if (RuntimeServices.EqualityOperator(l, "1"))
                        {
                            MsgBoxF.gMessageMode = 1;
                            MsgBoxF.gMessagePeople = 1;
                            MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
                        }
                    }
                }
                else
                {
                    // For "C", the code logs a line and shows the disconnect text.
                    if ((b == "C"))
                    {
                        Debug.Log("Friend List Connecting Time out");
                        MsgBoxF.gMessageMode = 1;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sends an add-friend request for the member ID in UserInfoF.gInputMemberID, which is read
    /// as-is and so has to be set before the call. Twelve fields are joined, six of them random
    /// short values, and sent with the same check key, time and port handling as getFriendList.
    /// </summary>
    public static void FriendAdd()
    {
        string a = string.Empty;
        gConnectCheckKey = PubF.RndStrNo();
        gConnectTime = PubF.DateToStr(DateTime.Now);
        a = string.Empty;
        a = ((a + PubF.RndShortStrNo()) + PubF.gSep);
        a = ((a + PubF.gVersion) + PubF.gSep);
        a = ((a + PubF.CStr(PubF.gLang)) + PubF.gSep);
        a = ((a + PubF.RndShortStrNo()) + PubF.gSep);
        a = ((a + PubF.RndShortStrNo()) + PubF.gSep);
        a = ((a + PubF.CStr(HorseInfoF.gUserID)) + PubF.gSep);
        a = ((a + UserInfoF.gInputMemberID) + PubF.gSep);
        a = ((a + PubF.RndShortStrNo()) + PubF.gSep);
        a = ((a + PubF.RndShortStrNo()) + PubF.gSep);
        a = ((a + gConnectCheckKey) + PubF.gSep);
        a = ((a + gConnectTime) + PubF.gSep);
        a = ((a + PubF.RndShortStrNo()) + PubF.gSep);
        // Same framing as getFriendList, with the "G03" tag.
        a = (((("G03" + PubF.gSep) + PubF.EncodeStr(a)) + PubF.gInd));
        if ((gRecordPort == 0))
        {
            gRecordPort = ((int)((LangF.gDefaultRecordPort + PubF.Int((PubF.Rnd() * 5)))));
        }
        NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, a, 30);
    }

    /// <summary>
    /// Stores a newly added friend in the first free slot and shows a confirmation, or shows the
    /// error text chosen by the reply's code.
    /// </summary>
    public static void Result_FriendAdd(string lData)
    {
        int a;
        a = default(int);
        string b = string.Empty;
        int e;
        e = default(int);
        int f;
        f = default(int);
        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        b = PubF.gGDArr[0];
        if ((b == string.Empty))
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            // The table is sorted before the free-slot scan, so the scan walks the sorted order.
            UserInfoF.SortFriendRecord();
            // e starts at 0, so if no slot from 1 upward has a user ID of 0, the new friend is
            // written into slot 0. For example, with slots 1 to 3 taken and slot 4 empty, e
            // becomes 4.
            e = 0;
            f = 1;
            for (; (f < UserInfoF.gFBRecordUserID.Length); f ++)
            {
                if ((((int)(UserInfoF.gFBRecordUserID[f])) == 0))
                {
                    e = f;
                    break;
                }
            }
            // Fields 0 to 12 are the ID, Facebook ID, name, five base stats and five J stats. The
            // Champ and Cup arrays are not written here, so that slot keeps whatever values it
            // already held.
            UserInfoF.gFBRecordUserID[e] = ((long)(PubF.ArrayNum(PubF.gArr, 0)));
            string[] h = UserInfoF.gFBRecordFacebookID;
            int i = e;
            object j = PubF.ArrayStr(PubF.gArr, 1, false);
            if (!(j is string)) j = RuntimeServices.Coerce(j, typeof(string));
            h[i] = ((string)(j));
            string[] k = UserInfoF.gFBRecordName;
            int l = e;
            object m = PubF.ArrayStr(PubF.gArr, 2, true);
            if (!(m is string)) m = RuntimeServices.Coerce(m, typeof(string));
            k[l] = ((string)(m));
            UserInfoF.gFBRecordINT[e] = ((long)(PubF.ArrayNum(PubF.gArr, 3)));
            UserInfoF.gFBRecordG1[e] = ((long)(PubF.ArrayNum(PubF.gArr, 4)));
            UserInfoF.gFBRecordG2[e] = ((long)(PubF.ArrayNum(PubF.gArr, 5)));
            UserInfoF.gFBRecordG3[e] = ((long)(PubF.ArrayNum(PubF.gArr, 6)));
            UserInfoF.gFBRecordRace[e] = ((long)(PubF.ArrayNum(PubF.gArr, 7)));
            UserInfoF.gFBRecordJINT[e] = ((long)(PubF.ArrayNum(PubF.gArr, 8)));
            UserInfoF.gFBRecordJG1[e] = ((long)(PubF.ArrayNum(PubF.gArr, 9)));
            UserInfoF.gFBRecordJG2[e] = ((long)(PubF.ArrayNum(PubF.gArr, 10)));
            UserInfoF.gFBRecordJG3[e] = ((long)(PubF.ArrayNum(PubF.gArr, 11)));
            UserInfoF.gFBRecordJRace[e] = ((long)(PubF.ArrayNum(PubF.gArr, 12)));
            // The sort ID is set to the slot's own index.
            UserInfoF.gFBRecordSortID[e] = e;
            // The typed member ID is cleared only on success; on an error reply it stays as
            // entered.
            UserInfoF.gInputMemberID = string.Empty;
            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = TxtF.MSG_MemberIDOK;
        }
        else
        {
            if ((b == "E"))
            {
                PubF.gArr = PubF.getData2(lData, PubF.gSep);
                object g = PubF.ArrayStr(PubF.gArr, 0, false);
                // Code "1" shows the system-error text, "3" the not-found text and "4" the
                // already-exists text. Any other code shows nothing.
                if (RuntimeServices.EqualityOperator(g, "1"))
                {
                    MsgBoxF.gMessageMode = 1;
                    MsgBoxF.gMessagePeople = 1;
                    MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
                }
                else
                {
                    if (RuntimeServices.EqualityOperator(g, "3"))
                    {
                        MsgBoxF.gMessageMode = 1;
                        MsgBoxF.gMessagePeople = 1;
                        MsgBoxF.gMessage[1] = TxtF.MSG_MemberIDNotFound;
                    }
                    else
                    {
                        if (RuntimeServices.EqualityOperator(g, "4"))
                        {
                            MsgBoxF.gMessageMode = 1;
                            MsgBoxF.gMessagePeople = 1;
                            MsgBoxF.gMessage[1] = TxtF.MSG_MemberIDExist;
                        }
                    }
                }
            }
            else
            {
                // "C" is handled as in Result_getFriendList: it logs a line and shows the
                // disconnect text.
                if ((b == "C"))
                {
                    Debug.Log("Friend List Connecting Time out");
                    MsgBoxF.gMessageMode = 1;
                    MsgBoxF.gMessagePeople = 1;
                    MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
                }
            }
        }
    }
}
