/*
 * Builds request strings for a set of server calls, sends them through NetF.NetConnect, and parses
 * the replies into shared static state on WinHorseF, HorseInfoF and MsgBoxF. Each request method
 * resets gConnectCheckKey and gConnectTime, joins positional fields with PubF.gSep, and wraps the
 * encoded payload behind a literal command tag. Each Result_ method splits the reply into a status
 * code and a payload. The schedule reply fills the WinHorseF arrays, and WinHorseRegister and
 * WinHorseRace read them through WinHorseF.gSelectWinHorse, so a schedule reply must have been
 * parsed before either of those requests is sent.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public partial class DataProcF : MonoBehaviour
{
	/// <summary>
	/// Sends the opening request carrying language, device, user, check key and time. Padding
	/// fields from PubF.RndShortStrNo are mixed in between them.
	/// </summary>
	public static void GroupOpen()
	{
		string strTmp = string.Empty;
		// These two statics are overwritten on every request in this file and are also written
		// into the payload, so each request carries its own fresh key and timestamp.
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(System.DateTime.Now);
		// Stores the device identifier, cut to at most 100 characters, in PubF.gDeviceID as a side
		// effect before it is appended. PubF.gDevice is cut to 50 characters two lines further on.
		PubF.gDeviceID = PubF.Left(SystemInfo.deviceUniqueIdentifier, 100);
		strTmp = string.Empty;
		// Each field is followed by PubF.gSep, so the payload ends with a trailing separator.
		// Fields are positional, so inserting, removing or reordering any line shifts every later
		// field.
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.gVersion), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.CStr(PubF.gLang)), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.gDeviceID), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.Left(PubF.gDevice, 50)), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		// Appends an empty field so that its slot and separator still take up one position in the
		// payload.
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, string.Empty), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.CStr(HorseInfoF.gUserID)), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, gConnectCheckKey), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, gConnectTime), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		// Only the joined fields pass through PubF.EncodeStr. The tag and the first separator stay
		// plain, and PubF.gInd is appended after the encoded part.
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("H01", PubF.gSep), PubF.EncodeStr(strTmp)), PubF.gInd);
		// The port is picked only while gRecordPort is still 0. Once set, later requests in this
		// file skip this branch and reuse the same port.
		if (gRecordPort == 0)
		{
			gRecordPort = (int)(LangF.gDefaultRecordPort + PubF.Int(PubF.Rnd() * 5f));
		}
		NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, strTmp, 30);
	}

	/// <summary>
	/// Handles the reply to GroupOpen. An empty status code only refills PubF.gArr, an "E" code
	/// shows an error message chosen by its first field, and a "C" code shows the disconnect
	/// message.
	/// </summary>
	public static void Result_GroupOpen(string lData)
	{
		string strCode = string.Empty;
		// PubF.getData splits the raw reply. Element 0 is the status code and element 1 is the
		// payload, which replaces lData for the rest of the method.
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		strCode = PubF.gGDArr[0];
		if (strCode == string.Empty)
		{
			// On success the payload is split into PubF.gArr, but nothing further here reads it.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
		}
		else if (strCode == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			object gString = PubF.ArrayStr(PubF.gArr, 0, false);
			// The first payload field is compared as an object through
			// RuntimeServices.EqualityOperator. Any value other than "1", "2" or "3" matches no
			// branch and shows no message.
			if (RuntimeServices.EqualityOperator(gString, "1"))
			{
				// Each message branch sets the same three MsgBoxF values: mode 1, people 1, and
				// the text in slot 1 of gMessage.
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
			}
			else if (RuntimeServices.EqualityOperator(gString, "2"))
			{
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_MemberIDNotFound;
			}
			else if (RuntimeServices.EqualityOperator(gString, "3"))
			{
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_MemberIDExist;
			}
		}
		else if (strCode == "C")
		{
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
		}
	}

	/// <summary>
	/// Sends the schedule query. Its payload carries only the language, the check key, the time and
	/// padding fields.
	/// </summary>
	public static void WinHorseSch()
	{
		string strTmp = string.Empty;
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(System.DateTime.Now);
		strTmp = string.Empty;
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.CStr(PubF.gLang)), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, gConnectCheckKey), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, gConnectTime), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("W01A", PubF.gSep), PubF.EncodeStr(strTmp)), PubF.gInd);
		if (gRecordPort == 0)
		{
			gRecordPort = (int)(LangF.gDefaultRecordPort + PubF.Int(PubF.Rnd() * 5f));
		}
		NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, strTmp, 30);
	}

	/// <summary>
	/// Parses the schedule reply into the parallel WinHorseF arrays, one entry per record. An "E"
	/// status matches no branch here and leaves the existing arrays as they were.
	/// </summary>
	public static void Result_WinHorseSch(string lData)
	{
		int aryLen = default(int);
		string strCode = string.Empty;
		long temp_idx;
		long temp_raceDate = default(long);
		System.DateTime temp_regDate = default(System.DateTime);
		int temp_cnt = default(int);
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		strCode = PubF.gGDArr[0];
		if (strCode == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			UnityEngine.Debug.Log(RuntimeServices.op_Addition("Result_WinHorseSch=", lData));
			// Element 0 of the payload holds the record count, which is kept between 0 and
			// gArr.length - 1. For example, a count of 50 with 10 elements becomes 9, and a count
			// of -3 becomes 0.
			temp_cnt = (int)PubF.ArrayNum(PubF.gArr, 0);
			if (temp_cnt > (int)PubF.gArr.length - 1)
			{
				temp_cnt = (int)PubF.gArr.length - 1;
			}
			if (temp_cnt < 0)
			{
				temp_cnt = 0;
			}
			// Every array is reallocated with count + 1 slots, and index 0 is never filled. A
			// successful reply with a count of 0 therefore still wipes the previous schedule.
			WinHorseF.gWHSNo = new int[temp_cnt + 1];
			WinHorseF.gWHSDesc = new string[temp_cnt + 1];
			WinHorseF.gWHSDistance = new int[temp_cnt + 1];
			WinHorseF.gWHSLand = new int[temp_cnt + 1];
			WinHorseF.gWHSClass = new int[temp_cnt + 1];
			WinHorseF.gWHSINT = new int[temp_cnt + 1];
			WinHorseF.gWHSRegisterDate = new string[temp_cnt + 1];
			WinHorseF.gWHSBeginRaceCard = new string[temp_cnt + 1];
			WinHorseF.gWHSBeginRaceDate = new string[temp_cnt + 1];
			WinHorseF.gWHSSemiRaceCard1 = new string[temp_cnt + 1];
			WinHorseF.gWHSSemiRaceDate1 = new string[temp_cnt + 1];
			WinHorseF.gWHSSemiRaceCard2 = new string[temp_cnt + 1];
			WinHorseF.gWHSSemiRaceDate2 = new string[temp_cnt + 1];
			WinHorseF.gWHSFinalRaceCard = new string[temp_cnt + 1];
			WinHorseF.gWHSFinalDate = new string[temp_cnt + 1];
			WinHorseF.gWHRegisterName = new string[temp_cnt + 1];
			WinHorseF.gWHSPayGiftDate = new string[temp_cnt + 1];
			WinHorseF.gWHSGiftSemi1CreditsNo1 = new long[temp_cnt + 1];
			WinHorseF.gWHSGiftSemi2CreditsNo1 = new long[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCreditsNo1 = new long[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCreditsNo2 = new long[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCreditsNo3 = new long[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCreditsNo4 = new long[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCreditsNo5 = new long[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCreditsNo6 = new long[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCreditsNo7 = new long[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCreditsNo8 = new long[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCoinNo1 = new int[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCoinNo2 = new int[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCoinNo3 = new int[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCoinNo4 = new int[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCoinNo5 = new int[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCoinNo6 = new int[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCoinNo7 = new int[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalCoinNo8 = new int[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalHorseNo1 = new string[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalHorseNo2 = new string[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalHorseNo3 = new string[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalHorseNo4 = new string[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalHorseNo5 = new string[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalHorseNo6 = new string[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalHorseNo7 = new string[temp_cnt + 1];
			WinHorseF.gWHSGiftFinalHorseNo8 = new string[temp_cnt + 1];
			if (temp_cnt > 0)
			{
				// Records start at payload index 1, and each record reads 42 consecutive fields in
				// a fixed order. Record k therefore begins at 1 + 42 * (k - 1), so record 2 begins
				// at index 43.
				temp_idx = 1L;
				aryLen = 1;
				for (; aryLen <= temp_cnt; aryLen++)
				{
					// The bounds check runs only at the start of a record. A record that starts
					// past the end keeps its default values: 0 in number arrays and null in string
					// arrays, including gWHRegisterName.
					if (temp_idx < PubF.gArr.length)
					{
						WinHorseF.gWHSNo[aryLen] = (int)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSDesc[aryLen] = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, (int)temp_idx, true), typeof(string));
						temp_idx++;
						WinHorseF.gWHSDistance[aryLen] = (int)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSLand[aryLen] = (int)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSClass[aryLen] = (int)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSINT[aryLen] = (int)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						// Each date field is an offset in minutes from the current time. A value
						// of 90 gives now plus 1 hour 30 minutes.
						temp_raceDate = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						// A 0 offset leaves the preset current time in place, so every date slot
						// always holds a formatted time and never an empty one.
						WinHorseF.gWHSRegisterDate[aryLen] = PubF.DateToStr(System.DateTime.Now);
						if (temp_raceDate != 0)
						{
							temp_regDate = System.DateTime.Now;
							temp_regDate = temp_regDate.AddMinutes((double)temp_raceDate);
							WinHorseF.gWHSRegisterDate[aryLen] = PubF.DateToStr(temp_regDate);
						}
						temp_idx++;
						temp_raceDate = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						WinHorseF.gWHSBeginRaceCard[aryLen] = PubF.DateToStr(System.DateTime.Now);
						if (temp_raceDate != 0)
						{
							temp_regDate = System.DateTime.Now;
							temp_regDate = temp_regDate.AddMinutes((double)temp_raceDate);
							WinHorseF.gWHSBeginRaceCard[aryLen] = PubF.DateToStr(temp_regDate);
						}
						temp_idx++;
						temp_raceDate = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						WinHorseF.gWHSBeginRaceDate[aryLen] = PubF.DateToStr(System.DateTime.Now);
						if (temp_raceDate != 0)
						{
							temp_regDate = System.DateTime.Now;
							temp_regDate = temp_regDate.AddMinutes((double)temp_raceDate);
							WinHorseF.gWHSBeginRaceDate[aryLen] = PubF.DateToStr(temp_regDate);
						}
						temp_idx++;
						temp_raceDate = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						WinHorseF.gWHSSemiRaceCard1[aryLen] = PubF.DateToStr(System.DateTime.Now);
						if (temp_raceDate != 0)
						{
							temp_regDate = System.DateTime.Now;
							temp_regDate = temp_regDate.AddMinutes((double)temp_raceDate);
							WinHorseF.gWHSSemiRaceCard1[aryLen] = PubF.DateToStr(temp_regDate);
						}
						temp_idx++;
						temp_raceDate = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						WinHorseF.gWHSSemiRaceDate1[aryLen] = PubF.DateToStr(System.DateTime.Now);
						if (temp_raceDate != 0)
						{
							temp_regDate = System.DateTime.Now;
							temp_regDate = temp_regDate.AddMinutes((double)temp_raceDate);
							WinHorseF.gWHSSemiRaceDate1[aryLen] = PubF.DateToStr(temp_regDate);
						}
						temp_idx++;
						temp_raceDate = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						WinHorseF.gWHSSemiRaceCard2[aryLen] = PubF.DateToStr(System.DateTime.Now);
						if (temp_raceDate != 0)
						{
							temp_regDate = System.DateTime.Now;
							temp_regDate = temp_regDate.AddMinutes((double)temp_raceDate);
							WinHorseF.gWHSSemiRaceCard2[aryLen] = PubF.DateToStr(temp_regDate);
						}
						temp_idx++;
						temp_raceDate = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						WinHorseF.gWHSSemiRaceDate2[aryLen] = PubF.DateToStr(System.DateTime.Now);
						if (temp_raceDate != 0)
						{
							temp_regDate = System.DateTime.Now;
							temp_regDate = temp_regDate.AddMinutes((double)temp_raceDate);
							WinHorseF.gWHSSemiRaceDate2[aryLen] = PubF.DateToStr(temp_regDate);
						}
						temp_idx++;
						temp_raceDate = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						WinHorseF.gWHSFinalRaceCard[aryLen] = PubF.DateToStr(System.DateTime.Now);
						if (temp_raceDate != 0)
						{
							temp_regDate = System.DateTime.Now;
							temp_regDate = temp_regDate.AddMinutes((double)temp_raceDate);
							WinHorseF.gWHSFinalRaceCard[aryLen] = PubF.DateToStr(temp_regDate);
						}
						temp_idx++;
						temp_raceDate = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						WinHorseF.gWHSFinalDate[aryLen] = PubF.DateToStr(System.DateTime.Now);
						if (temp_raceDate != 0)
						{
							temp_regDate = System.DateTime.Now;
							temp_regDate = temp_regDate.AddMinutes((double)temp_raceDate);
							WinHorseF.gWHSFinalDate[aryLen] = PubF.DateToStr(temp_regDate);
						}
						temp_idx++;
						temp_raceDate = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						WinHorseF.gWHSPayGiftDate[aryLen] = PubF.DateToStr(System.DateTime.Now);
						if (temp_raceDate != 0)
						{
							temp_regDate = System.DateTime.Now;
							temp_regDate = temp_regDate.AddMinutes((double)temp_raceDate);
							WinHorseF.gWHSPayGiftDate[aryLen] = PubF.DateToStr(temp_regDate);
						}
						temp_idx++;
						// After the ten date fields come two semi credit values, eight final
						// credit values, eight final coin values and eight final horse strings,
						// read in that order.
						WinHorseF.gWHSGiftSemi1CreditsNo1[aryLen] = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftSemi2CreditsNo1[aryLen] = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCreditsNo1[aryLen] = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCreditsNo2[aryLen] = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCreditsNo3[aryLen] = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCreditsNo4[aryLen] = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCreditsNo5[aryLen] = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCreditsNo6[aryLen] = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCreditsNo7[aryLen] = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCreditsNo8[aryLen] = (long)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCoinNo1[aryLen] = (int)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCoinNo2[aryLen] = (int)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCoinNo3[aryLen] = (int)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCoinNo4[aryLen] = (int)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCoinNo5[aryLen] = (int)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCoinNo6[aryLen] = (int)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCoinNo7[aryLen] = (int)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalCoinNo8[aryLen] = (int)PubF.ArrayNum(PubF.gArr, (int)temp_idx);
						temp_idx++;
						WinHorseF.gWHSGiftFinalHorseNo1[aryLen] = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, (int)temp_idx, false), typeof(string));
						temp_idx++;
						WinHorseF.gWHSGiftFinalHorseNo2[aryLen] = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, (int)temp_idx, false), typeof(string));
						temp_idx++;
						WinHorseF.gWHSGiftFinalHorseNo3[aryLen] = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, (int)temp_idx, false), typeof(string));
						temp_idx++;
						WinHorseF.gWHSGiftFinalHorseNo4[aryLen] = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, (int)temp_idx, false), typeof(string));
						temp_idx++;
						WinHorseF.gWHSGiftFinalHorseNo5[aryLen] = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, (int)temp_idx, false), typeof(string));
						temp_idx++;
						WinHorseF.gWHSGiftFinalHorseNo6[aryLen] = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, (int)temp_idx, false), typeof(string));
						temp_idx++;
						WinHorseF.gWHSGiftFinalHorseNo7[aryLen] = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, (int)temp_idx, false), typeof(string));
						temp_idx++;
						WinHorseF.gWHSGiftFinalHorseNo8[aryLen] = (string)RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, (int)temp_idx, false), typeof(string));
						temp_idx++;
						// Runs after all 42 fields of the record are stored, so
						// WinHorseF.getRegisterHorseName(aryLen) can read this record's freshly
						// written values.
						WinHorseF.gWHRegisterName[aryLen] = WinHorseF.getRegisterHorseName(aryLen);
					}
				}
			}
		}
		else if (strCode == "C")
		{
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
		}
	}

	/// <summary>
	/// Sends a registration for the selected schedule entry. It needs WinHorseF.gSelectWinHorse to
	/// point at a slot filled by Result_WinHorseSch, from 1 to the record count, because index 0 is
	/// never filled.
	/// </summary>
	public static void WinHorseRegister()
	{
		string strTmp = string.Empty;
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(System.DateTime.Now);
		strTmp = string.Empty;
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.CStr(WinHorseF.gWHSNo[WinHorseF.gSelectWinHorse])), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.CStr(HorseInfoF.gUserID)), PubF.gSep);
		// The string from HorseInfoF.getOnlineHorseStr fills a single positional slot, so it
		// should not contain PubF.gSep, or it would shift the fields after it.
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, HorseInfoF.getOnlineHorseStr()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, gConnectCheckKey), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, gConnectTime), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		// Logs the joined fields before PubF.EncodeStr runs, so the log shows the readable
		// payload.
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("W02 = ", strTmp));
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("W02", PubF.gSep), PubF.EncodeStr(strTmp)), PubF.gInd);
		if (gRecordPort == 0)
		{
			gRecordPort = (int)(LangF.gDefaultRecordPort + PubF.Int(PubF.Rnd() * 5f));
		}
		NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, strTmp, 30);
	}

	/// <summary>
	/// Handles the registration reply. On success it updates the local credit and horse data and
	/// saves it. On an error it sets WinHorseF.gRegisterError and shows a message.
	/// </summary>
	public static void Result_WinHorseRegister(string lData)
	{
		string strCode = string.Empty;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		strCode = PubF.gGDArr[0];
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("W02=", lData));
		if (strCode == string.Empty)
		{
			UnityEngine.Debug.Log("W02 Success");
			// On success the selected entry's register name becomes the current horse's name,
			// taken from HorseInfoF.gHORName at HorseInfoF.gCurHORNo.
			WinHorseF.gWHRegisterName[WinHorseF.gSelectWinHorse] = HorseInfoF.gHORName[HorseInfoF.gCurHORNo];
			HorseInfoF.getUserCredits();
			// HorseInfoF.getUserCredits is called right before WinHorseF.gRegisterCredits is
			// deducted, and HorseInfoF.SaveUserInfo comes after the deduction so the saved user
			// info includes it.
			HorseInfoF.ReduceCredit(WinHorseF.gRegisterCredits);
			HorseInfoF.SaveUserInfo();
			HorseInfoF.getHorseFromCheckStr(HorseInfoF.gCurHORNo);
			// Links the current horse to the selected entry's number. HorseInfoF.SaveHorseInfo is
			// called afterwards for the same horse so the link is included in what is saved.
			HorseInfoF.gHORWHSNo[HorseInfoF.gCurHORNo] = WinHorseF.gWHSNo[WinHorseF.gSelectWinHorse];
			HorseInfoF.SaveHorseInfo(HorseInfoF.gCurHORNo);
			// HorseInfoF.ReEncodeData runs after all user and horse changes and before the
			// security, system and final saves.
			HorseInfoF.ReEncodeData();
			HorseInfoF.SaveSecurityInfo();
			HorseInfoF.SaveSystemInfo();
			HorseInfoF.DataSave();
		}
		else if (strCode == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			object gString = PubF.ArrayStr(PubF.gArr, 0, false);
			// Codes "1" and "2" only set the error flag and show a fixed message, without changing
			// any stored name.
			if (RuntimeServices.EqualityOperator(gString, "1"))
			{
				WinHorseF.gRegisterError = true;
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
			}
			else if (RuntimeServices.EqualityOperator(gString, "2"))
			{
				WinHorseF.gRegisterError = true;
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_RegisterTimeup;
			}
			else if (RuntimeServices.EqualityOperator(gString, "3"))
			{
				// Code "3" carries a name in the second payload field. It is stored as the
				// selected entry's register name, and the message shows it without its first
				// character.
				object temp_str = PubF.ArrayStr(PubF.gArr, 1, true);
				string strName = (string)RuntimeServices.Coerce(temp_str, typeof(string));
				WinHorseF.gWHRegisterName[WinHorseF.gSelectWinHorse] = strName;
				WinHorseF.gRegisterError = true;
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				// PubF.Right with PubF.Len(strName) - 1 keeps everything after the first
				// character, so a name "Xabc" adds "abc" to TxtF.MSG_Registered.
				MsgBoxF.gMessage[1] = RuntimeServices.op_Addition(TxtF.MSG_Registered, PubF.Right(strName, PubF.Len(strName) - 1));
			}
		}
		else if (strCode == "C")
		{
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
		}
	}

	/// <summary>
	/// Sends a race request for the selected schedule entry. It relies on the same
	/// WinHorseF.gSelectWinHorse precondition as WinHorseRegister and has no reply handler in this
	/// file.
	/// </summary>
	public static void WinHorseRace()
	{
		string strTmp = string.Empty;
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(System.DateTime.Now);
		strTmp = string.Empty;
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.CStr(WinHorseF.gWHSNo[WinHorseF.gSelectWinHorse])), PubF.gSep);
		// The race type and race group are sent in the order read from WinHorseF, as separate
		// positional fields between the entry number and a padding field.
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.CStr(WinHorseF.gSelectRaceType)), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.CStr(WinHorseF.gSelectRaceGroup)), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.CStr(HorseInfoF.gUserID)), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, gConnectCheckKey), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, gConnectTime), PubF.gSep);
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(strTmp, PubF.RndShortStrNo()), PubF.gSep);
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("W03 = ", strTmp));
		strTmp = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("W03", PubF.gSep), PubF.EncodeStr(strTmp)), PubF.gInd);
		if (gRecordPort == 0)
		{
			gRecordPort = (int)(LangF.gDefaultRecordPort + PubF.Int(PubF.Rnd() * 5f));
		}
		NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, strTmp, 30);
	}
}
