/*
 * Builds request strings for cup-championship, user-location and message calls, and parses the
 * matching server replies into shared static fields on UserInfoF, HorseInfoF and MsgBoxF. Each
 * request method stores a fresh check key and timestamp in class fields and joins its fields with
 * PubF.gSep. It then encodes the body, puts a command code such as R09, R10, U06A, M01 or M02 in
 * front, and passes the result to NetF.NetConnect. Each Result_ method splits the reply with
 * PubF.getData into a status at index 0 and a payload at index 1. It then splits the payload again
 * with getData2 into PubF.gArr and reads fields by fixed position. An empty status means success,
 * and "C" shows the disconnect message, so callers detect the outcome only through the state these
 * methods leave behind.
 */
using System;
using System.Text;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

public partial class DataProcF : MonoBehaviour
{
	/// <summary>
	/// Parses a ranking reply into one of two parallel table sets, the plain gCupChamp arrays or
	/// the gJCupChamp arrays. Each reply holds the start date at index 0, the end date at index 1,
	/// and a run of per-rank records after that.
	/// </summary>
	public static void Result_CupChampRanking(string lData)
	{
		int tRankIndex = default(int);
		string ErrMsg = string.Empty;
		int UserID = default(int);
		long n = default(long);
		int num = default(int);
		DateTime dateTime = default(DateTime);
		DateTime newTime = dateTime;
		// gGDArr and gArr are shared static buffers, so each parse overwrites the data left by the
		// previous reply.
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		ErrMsg = (string)PubF.gGDArr[0];
		if (ErrMsg == string.Empty)
		{
			// The table set is chosen by gConnectType, not by anything in the reply, so
			// gConnectType must still hold the code of the request that produced this data.
			if (DataProcF.gConnectType == "R06")
			{
				PubF.gArr = PubF.getData2(lData, PubF.gSep);
				object arrayStr = PubF.ArrayStr(PubF.gArr, 0, false);
				UserInfoF.gCupChampStartDate = (string)(object)RuntimeServices.Coerce(arrayStr, typeof(string));
				object arrayStr2 = PubF.ArrayStr(PubF.gArr, 1, false);
				UserInfoF.gCupChampEndDate = (string)(object)RuntimeServices.Coerce(arrayStr2, typeof(string));
				// Each record spans twelve positions: the slot index, then eleven values, of which
				// the last ten are read below, and one further position that the loop's own
				// increment steps over. For example, the first record reads positions 2 through
				// 12, the loop skips 13, and the next record starts at 14.
				for (long i = 2L; i < PubF.gArr.length; i++)
				{
					UserID = (int)PubF.ArrayNum(PubF.gArr, (int)i);
					i++;
					// A slot outside 1 to Length-1 is not stored. Its fields are still stepped
					// over so that later records stay aligned.
					if (UserID >= 1 && UserID < ((System.Array)UserInfoF.gCupChampUserID).Length)
					{
						UserInfoF.gCupChampUserID[UserID] = (long)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						string[] gCupChampRankName = UserInfoF.gCupChampRankName;
						int num2 = UserID;
						object arrayStr3 = PubF.ArrayStr(PubF.gArr, (int)i, true);
						gCupChampRankName[num2] = (string)(object)RuntimeServices.Coerce(arrayStr3, typeof(string));
						i++;
						UserInfoF.gCupChampRankINT[UserID] = (int)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						UserInfoF.gCupChampRankG1[UserID] = (int)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						UserInfoF.gCupChampRankG2[UserID] = (int)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						UserInfoF.gCupChampRankG3[UserID] = (int)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						UserInfoF.gCupChampCredits[UserID] = (long)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						UserInfoF.gCupChampCoin[UserID] = (int)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						UserInfoF.gCupChampNoofHorse[UserID] = (int)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						string[] gCupChampHorseList = UserInfoF.gCupChampHorseList;
						int num3 = UserID;
						object arrayStr4 = PubF.ArrayStr(PubF.gArr, (int)i, false);
						gCupChampHorseList[num3] = (string)(object)RuntimeServices.Coerce(arrayStr4, typeof(string));
						i++;
					}
					else
					{
						// After the slot read and i++, adding 10 plus the loop increment moves i
						// by 12 in total, the same stride as a stored record.
						i += 10;
					}
				}
				// Turns the ranking start position into a page number of 50 entries. A
				// gRankingStart of 1 gives 0/50+1 = 1, and 51 gives 50/50+1 = 2.
				tRankIndex = (int)(PubF.Int((object)((object)((UserInfoF.gRankingStart - 1) / 50))) + 1);
				if (tRankIndex >= 1 && tRankIndex < ((System.Array)UserInfoF.gCupChampRefreshTime).Length)
				{
					// Marks this page's data as due for refresh one hour from now, stored as a
					// string through PubF.DateToStr.
					newTime = DateTime.Now;
					newTime = newTime.AddHours(1.0);
					UserInfoF.gCupChampRefreshTime[tRankIndex] = PubF.DateToStr(newTime);
				}
			}
			else if (DataProcF.gConnectType == "R07")
			{
				// Same layout and stride as the R06 branch, but it writes the gJCupChamp tables
				// and their refresh times.
				PubF.gArr = PubF.getData2(lData, PubF.gSep);
				object arrayStr5 = PubF.ArrayStr(PubF.gArr, 0, false);
				UserInfoF.gCupChampStartDate = (string)(object)RuntimeServices.Coerce(arrayStr5, typeof(string));
				object arrayStr6 = PubF.ArrayStr(PubF.gArr, 1, false);
				UserInfoF.gCupChampEndDate = (string)(object)RuntimeServices.Coerce(arrayStr6, typeof(string));
				for (long i = 2L; i < PubF.gArr.length; i++)
				{
					UserID = (int)PubF.ArrayNum(PubF.gArr, (int)i);
					i++;
					if (UserID >= 1 && UserID < ((System.Array)UserInfoF.gJCupChampUserID).Length)
					{
						UserInfoF.gJCupChampUserID[UserID] = (long)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						string[] gJCupChampRankName = UserInfoF.gJCupChampRankName;
						int num2 = UserID;
						object arrayStr7 = PubF.ArrayStr(PubF.gArr, (int)i, true);
						gJCupChampRankName[num2] = (string)(object)RuntimeServices.Coerce(arrayStr7, typeof(string));
						i++;
						UserInfoF.gJCupChampRankINT[UserID] = (int)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						UserInfoF.gJCupChampRankG1[UserID] = (int)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						UserInfoF.gJCupChampRankG2[UserID] = (int)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						UserInfoF.gJCupChampRankG3[UserID] = (int)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						UserInfoF.gJCupChampCredits[UserID] = (long)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						UserInfoF.gJCupChampCoin[UserID] = (int)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						UserInfoF.gJCupChampNoofHorse[UserID] = (int)PubF.ArrayNum(PubF.gArr, (int)i);
						i++;
						string[] gJCupChampHorseList = UserInfoF.gJCupChampHorseList;
						int num3 = UserID;
						object arrayStr8 = PubF.ArrayStr(PubF.gArr, (int)i, false);
						gJCupChampHorseList[num3] = (string)(object)RuntimeServices.Coerce(arrayStr8, typeof(string));
						i++;
					}
					else
					{
						i += 10;
					}
				}
				tRankIndex = (int)(PubF.Int((object)((object)((UserInfoF.gRankingStart - 1) / 50))) + 1);
				if (tRankIndex >= 1 && tRankIndex < ((System.Array)UserInfoF.gJCupChampRefreshTime).Length)
				{
					newTime = DateTime.Now;
					newTime = newTime.AddHours(1.0);
					UserInfoF.gJCupChampRefreshTime[tRankIndex] = PubF.DateToStr(newTime);
				}
			}
		}
		else if (ErrMsg == "C")
		{
			// On timeout, mode 1, one person and the disconnect text go into message slot 1, and
			// no ranking data is changed.
			Debug.Log((object)"Buy Item Connecting Time out");
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
		}
	}

	/// <summary>
	/// Sends the R09 request. The body holds version, language, device id, device name, user id,
	/// check key and time, with a random short value interleaved at fixed positions, so reordering
	/// any line changes the layout the server reads.
	/// </summary>
	public static void StartCupChamp()
	{
		string tStr = string.Empty;
		// The device identifier is cut to at most 100 characters and the device name to 50 before
		// sending.
		PubF.gDeviceID = PubF.Left(SystemInfo.deviceUniqueIdentifier, 100);
		// The check key and time are kept in class fields as well as sent, so they stay available
		// after the call returns.
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(DateTime.Now);
		tStr = string.Empty;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + PubF.gVersion + PubF.gSep;
		tStr = tStr + PubF.CStr((object)PubF.gLang) + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + PubF.gDeviceID + PubF.gSep;
		tStr = tStr + PubF.Left(PubF.gDevice, 50) + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + PubF.CStr((object)HorseInfoF.gUserID) + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + gConnectCheckKey + PubF.gSep;
		tStr = tStr + gConnectTime + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		// The final frame is the command code, a separator, the encoded body and the PubF.gInd
		// terminator, in that order.
		tStr = new StringBuilder().Append("R09").Append(PubF.gSep).Append(PubF.EncodeStr(tStr)).Append(PubF.gInd)
			.ToString();

		// The record port is picked once, as the default port plus PubF.Int(PubF.Rnd() * 5). Later
		// calls see a nonzero value and reuse it.
		if (gRecordPort == 0)
		{
			gRecordPort = (int)(LangF.gDefaultRecordPort + PubF.Int((object)(PubF.Rnd() * 5)));
		}
		NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, tStr, 30);
	}

	/// <summary>
	/// Handles the R09 reply. On success, index 0 and index 1 are minute offsets from the current
	/// local time, which become the user's start and end dates, and both running totals and their
	/// strings are reset.
	/// </summary>
	public static void Result_StartCupChamp(string lData)
	{
		int tRankIndex = default(int);
		string ErrMsg = string.Empty;
		int UserID = default(int);
		double tDateTime = default(double);
		DateTime dateTime = default(DateTime);
		DateTime newTime = dateTime;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		ErrMsg = (string)PubF.gGDArr[0];
		if (ErrMsg == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			tDateTime = PubF.ArrayNum(PubF.gArr, 0);
			HorseInfoF.gUserCupChampStartDate = string.Empty;
			newTime = DateTime.Now;
			// A zero offset leaves the date at the current time. For example, 90 gives now plus 90
			// minutes.
			if (tDateTime != 0.0)
			{
				newTime = newTime.AddMinutes(tDateTime);
			}
			HorseInfoF.gUserCupChampStartDate = PubF.DateToStr(newTime);
			tDateTime = PubF.ArrayNum(PubF.gArr, 1);
			HorseInfoF.gUserCupChampEndDate = string.Empty;
			newTime = DateTime.Now;
			if (tDateTime != 0.0)
			{
				newTime = newTime.AddMinutes(tDateTime);
			}
			HorseInfoF.gUserCupChampEndDate = PubF.DateToStr(newTime);
			HorseInfoF.gUserCupChampCurTotal = 0;
			HorseInfoF.gUserCupChampStr = string.Empty;
			HorseInfoF.gUserCupChampCurJTotal = 0;
			HorseInfoF.gUserCupChampJStr = string.Empty;
		}
		else if (ErrMsg == "V")
		{
			// On a version status, the message reads as the first field followed by " (ver. " and
			// the second field, and gGetVersion is set.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			object arrayStr = PubF.ArrayStr(PubF.gArr, 0, true);
			object arrayStr2 = PubF.ArrayStr(PubF.gArr, 1, true);
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(arrayStr, " (ver. "), arrayStr2), ")");
			HorseInfoF.gGetVersion = true;
		}
		else if (ErrMsg == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			object arrayStr3 = PubF.ArrayStr(PubF.gArr, 0, false);
			// The error code at index 0 picks the message: B for a blocked account, 1 for a system
			// error, 3 for not started, 4 for finished. Code 2 shows no message.
			if (RuntimeServices.EqualityOperator(arrayStr3, "B"))
			{
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_AccountBlock;
			}
			else if (RuntimeServices.EqualityOperator(arrayStr3, "1"))
			{
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
			}
			else if (RuntimeServices.EqualityOperator(arrayStr3, "3"))
			{
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_CupChampNotStart;
			}
			else if (RuntimeServices.EqualityOperator(arrayStr3, "4"))
			{
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_CupChampFinish;
			}
			else if (RuntimeServices.EqualityOperator(arrayStr3, "2"))
			{
				// Error code 2 restores an entry already in progress. Indices 1 and 2 are start
				// and end minute offsets, 3 to 8 are the main standings and string, and 9 to 14
				// are the J standings and string.
				tDateTime = PubF.ArrayNum(PubF.gArr, 1);
				HorseInfoF.gUserCupChampStartDate = string.Empty;
				newTime = DateTime.Now;
				if (tDateTime != 0.0)
				{
					newTime = newTime.AddMinutes(tDateTime);
				}
				HorseInfoF.gUserCupChampStartDate = PubF.DateToStr(newTime);
				tDateTime = PubF.ArrayNum(PubF.gArr, 2);
				HorseInfoF.gUserCupChampEndDate = string.Empty;
				newTime = DateTime.Now;
				if (tDateTime != 0.0)
				{
					newTime = newTime.AddMinutes(tDateTime);
				}
				HorseInfoF.gUserCupChampEndDate = PubF.DateToStr(newTime);
				HorseInfoF.gUserCupChampINT = (int)PubF.ArrayNum(PubF.gArr, 3);
				HorseInfoF.gUserCupChampG1 = (int)PubF.ArrayNum(PubF.gArr, 4);
				HorseInfoF.gUserCupChampG2 = (int)PubF.ArrayNum(PubF.gArr, 5);
				HorseInfoF.gUserCupChampG3 = (int)PubF.ArrayNum(PubF.gArr, 6);
				HorseInfoF.gUserCupChampCurTotal = (int)PubF.ArrayNum(PubF.gArr, 7);
				object arrayStr4 = PubF.ArrayStr(PubF.gArr, 8, false);
				HorseInfoF.gUserCupChampStr = (string)(object)RuntimeServices.Coerce(arrayStr4, typeof(string));
				HorseInfoF.gUserCupChampJINT = (int)PubF.ArrayNum(PubF.gArr, 9);
				HorseInfoF.gUserCupChampJG1 = (int)PubF.ArrayNum(PubF.gArr, 10);
				HorseInfoF.gUserCupChampJG2 = (int)PubF.ArrayNum(PubF.gArr, 11);
				HorseInfoF.gUserCupChampJG3 = (int)PubF.ArrayNum(PubF.gArr, 12);
				HorseInfoF.gUserCupChampCurJTotal = (int)PubF.ArrayNum(PubF.gArr, 13);
				object arrayStr5 = PubF.ArrayStr(PubF.gArr, 14, false);
				HorseInfoF.gUserCupChampJStr = (string)(object)RuntimeServices.Coerce(arrayStr5, typeof(string));
			}
		}
		else if (ErrMsg == "C")
		{
			Debug.Log((object)"Connecting Time out");
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
		}
	}

	/// <summary>
	/// Sends the R10 request, which has the same shape as R09 but leaves out the device id and
	/// device name fields.
	/// </summary>
	public static void getTempCupChamp()
	{
		string tStr = string.Empty;
		PubF.gDeviceID = PubF.Left(SystemInfo.deviceUniqueIdentifier, 100);
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(DateTime.Now);
		tStr = string.Empty;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + PubF.gVersion + PubF.gSep;
		tStr = tStr + PubF.CStr((object)PubF.gLang) + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + PubF.CStr((object)HorseInfoF.gUserID) + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + gConnectCheckKey + PubF.gSep;
		tStr = tStr + gConnectTime + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = new StringBuilder().Append("R10").Append(PubF.gSep).Append(PubF.EncodeStr(tStr)).Append(PubF.gInd)
			.ToString();

		if (gRecordPort == 0)
		{
			gRecordPort = (int)(LangF.gDefaultRecordPort + PubF.Int((object)(PubF.Rnd() * 5)));
		}
		NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, tStr, 30);
	}

	/// <summary>
	/// Handles the R10 reply. On success, indices 0 to 5 fill the main standings and 6 to 11 the J
	/// standings, in the same order as error code 2 of the R09 reply but without the dates.
	/// </summary>
	public static void Result_getTempCupChamp(string lData)
	{
		int tRankIndex = default(int);
		string ErrMsg = string.Empty;
		int UserID = default(int);
		double tDateTime = default(double);
		DateTime dateTime = default(DateTime);
		DateTime newTime = dateTime;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		ErrMsg = (string)PubF.gGDArr[0];
		if (ErrMsg == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			HorseInfoF.gUserCupChampINT = (int)PubF.ArrayNum(PubF.gArr, 0);
			HorseInfoF.gUserCupChampG1 = (int)PubF.ArrayNum(PubF.gArr, 1);
			HorseInfoF.gUserCupChampG2 = (int)PubF.ArrayNum(PubF.gArr, 2);
			HorseInfoF.gUserCupChampG3 = (int)PubF.ArrayNum(PubF.gArr, 3);
			HorseInfoF.gUserCupChampCurTotal = (int)PubF.ArrayNum(PubF.gArr, 4);
			object arrayStr = PubF.ArrayStr(PubF.gArr, 5, false);
			HorseInfoF.gUserCupChampStr = (string)(object)RuntimeServices.Coerce(arrayStr, typeof(string));
			HorseInfoF.gUserCupChampJINT = (int)PubF.ArrayNum(PubF.gArr, 6);
			HorseInfoF.gUserCupChampJG1 = (int)PubF.ArrayNum(PubF.gArr, 7);
			HorseInfoF.gUserCupChampJG2 = (int)PubF.ArrayNum(PubF.gArr, 8);
			HorseInfoF.gUserCupChampJG3 = (int)PubF.ArrayNum(PubF.gArr, 9);
			HorseInfoF.gUserCupChampCurJTotal = (int)PubF.ArrayNum(PubF.gArr, 10);
			object arrayStr2 = PubF.ArrayStr(PubF.gArr, 11, false);
			HorseInfoF.gUserCupChampJStr = (string)(object)RuntimeServices.Coerce(arrayStr2, typeof(string));
		}
		else if (ErrMsg == "V")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			object arrayStr3 = PubF.ArrayStr(PubF.gArr, 0, true);
			object arrayStr4 = PubF.ArrayStr(PubF.gArr, 1, true);
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(arrayStr3, " (ver. "), arrayStr4), ")");
			HorseInfoF.gGetVersion = true;
		}
		else if (ErrMsg == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			object arrayStr5 = PubF.ArrayStr(PubF.gArr, 0, false);
			// Only error code 1 is handled here. Any other error code leaves state unchanged and
			// shows no message.
			if (RuntimeServices.EqualityOperator(arrayStr5, "1"))
			{
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
			}
		}
		else if (ErrMsg == "C")
		{
			Debug.Log((object)"Connecting Time out");
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
		}
	}

	/// <summary>
	/// Sends the U06A request, which carries the user id and HorseInfoF.gSelectFlagNo along with
	/// the device fields. It connects on gOtherPort.
	/// </summary>
	public static void UpdateUserLocation()
	{
		string tStr = string.Empty;
		PubF.gDeviceID = PubF.Left(SystemInfo.deviceUniqueIdentifier, 100);
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(DateTime.Now);
		tStr = string.Empty;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + PubF.gDeviceID + PubF.gSep;
		tStr = tStr + PubF.Left(PubF.gDevice, 50) + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + PubF.CStr((object)HorseInfoF.gUserID) + PubF.gSep;
		tStr = tStr + PubF.CStr((object)HorseInfoF.gSelectFlagNo) + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + gConnectCheckKey + PubF.gSep;
		tStr = tStr + gConnectTime + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = new StringBuilder().Append("U06A").Append(PubF.gSep).Append(PubF.EncodeStr(tStr)).Append(PubF.gInd)
			.ToString();

		if (gRecordPort == 0)
		{
			gRecordPort = (int)(LangF.gDefaultRecordPort + PubF.Int((object)(PubF.Rnd() * 5)));
		}
		NetF.NetConnect(LangF.gSysIPAddress, gOtherPort, tStr, 30);
	}

	/// <summary>
	/// Handles the U06A reply. On success it refreshes credits, reads the location id at index 0
	/// and then saves.
	/// </summary>
	public static void Result_UpdateUserLocation(string lData)
	{
		int tRankIndex = default(int);
		string ErrMsg = string.Empty;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		ErrMsg = (string)PubF.gGDArr[0];
		if (ErrMsg == string.Empty)
		{
			HorseInfoF.getUserCredits();
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			HorseInfoF.gUserLOCID = (int)PubF.ArrayNum(PubF.gArr, 0);
			// Only a positive location id changes the language. The new gLang is applied with
			// ChangeLang before SaveSetting, so the saved setting holds the new value.
			if (HorseInfoF.gUserLOCID > 0)
			{
				PubF.gLang = HorseInfoF.getLocationLang(HorseInfoF.gUserLOCID);
				HorseInfoF.ChangeLang();
				HorseInfoF.SaveSetting();
			}
			// These save steps run on every success, whether or not the location changed.
			HorseInfoF.SaveUserInfo();
			HorseInfoF.ReEncodeData();
			HorseInfoF.SaveSecurityInfo();
			HorseInfoF.SaveSystemInfo();
			HorseInfoF.DataSave();
		}
		else if (ErrMsg == "C")
		{
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
		}
	}

	/// <summary>
	/// Sends the M01 request, whose minimal body holds only the user id, check key and time with
	/// random fillers.
	/// </summary>
	public static void MsgUserCount()
	{
		string tStr = string.Empty;
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(DateTime.Now);
		tStr = string.Empty;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + PubF.CStr((object)HorseInfoF.gUserID) + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + gConnectCheckKey + PubF.gSep;
		tStr = tStr + gConnectTime + PubF.gSep;
		tStr = new StringBuilder().Append("M01").Append(PubF.gSep).Append(PubF.EncodeStr(tStr)).Append(PubF.gInd)
			.ToString();

		if (gRecordPort == 0)
		{
			gRecordPort = (int)(LangF.gDefaultRecordPort + PubF.Int((object)(PubF.Rnd() * 5)));
		}
		NetF.NetConnect(LangF.gSysIPAddress, gOtherPort, tStr, 30);
	}

	/// <summary>
	/// On success the payload is split into PubF.gArr and left there, and this method reads no
	/// field from it.
	/// </summary>
	public static void Result_MsgUserCount(string lData)
	{
		int i = default(int);
		string ErrMsg = string.Empty;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		ErrMsg = (string)PubF.gGDArr[0];
		if (ErrMsg == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
		}
	}

	/// <summary>
	/// Builds the same body as MsgUserCount and sends it under command code M02 on gOtherPort.
	/// </summary>
	public static void MsgSend()
	{
		string tStr = string.Empty;
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(DateTime.Now);
		tStr = string.Empty;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + PubF.CStr((object)HorseInfoF.gUserID) + PubF.gSep;
		tStr = tStr + PubF.RndShortStrNo() + PubF.gSep;
		tStr = tStr + gConnectCheckKey + PubF.gSep;
		tStr = tStr + gConnectTime + PubF.gSep;
		tStr = new StringBuilder().Append("M02").Append(PubF.gSep).Append(PubF.EncodeStr(tStr)).Append(PubF.gInd)
			.ToString();

		if (gRecordPort == 0)
		{
			gRecordPort = (int)(LangF.gDefaultRecordPort + PubF.Int((object)(PubF.Rnd() * 5)));
		}
		NetF.NetConnect(LangF.gSysIPAddress, gOtherPort, tStr, 30);
	}

	/// <summary>
	/// Like Result_MsgUserCount, it only leaves the split payload in PubF.gArr on success, and any
	/// other status is ignored.
	/// </summary>
	public static void Result_MsgSend(string lData)
	{
		int i = default(int);
		string ErrMsg = string.Empty;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		ErrMsg = (string)PubF.gGDArr[0];
		if (ErrMsg == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
		}
	}
}
