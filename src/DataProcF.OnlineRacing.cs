/*
 * Builds and sends the online racing requests and handles the server replies, all through shared
 * static state. Each request method stamps gConnectCheckKey and gConnectTime, joins its fields
 * with PubF.gSep, wraps the encoded list between a command tag and PubF.gInd, and hands it to
 * NetF.NetConnect with 45 as the last argument. Each Result_ method splits its reply with
 * PubF.getData into a status in element 0 and a payload in element 1; an empty status marks
 * success, and the payload is split again into PubF.gArr. Result_CheckDataSave supplies
 * gRacingRunIP and RunV.gResultRndNo, and Result_OnlineRacingAI supplies RaceListF.gServerRaceNo,
 * which later requests send. Error or disconnect replies either fill MsgBoxF message slot 1 or
 * fall back to a single-player run.
 */
using System;
using Boo.Lang.Builtins;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class DataProcF : MonoBehaviour
{
	/// <summary>
	/// Dispatches on the reply status: empty, "S", "V", "E" or "C"; any other status changes
	/// nothing.
	/// </summary>
	public static void Result_CheckDataSave(string lData)
	{
		string text = string.Empty;
		// PubF.getData puts the status code in element 0 and the rest of the reply in element 1;
		// lData is overwritten with that rest so the later split sees only the payload.
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		text = PubF.gGDArr[0];
		if (text == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			// Field 0 is the result number that UserRaceResult sends later; a value that is not
			// already a string is coerced through the Boo runtime before the cast.
			object obj = PubF.ArrayStr(PubF.gArr, 0, false);
			if (!(obj is string))
			{
				obj = RuntimeServices.Coerce(obj, typeof(string));
			}
			RunV.gResultRndNo = (string)obj;
			object obj2 = PubF.ArrayStr(PubF.gArr, 1, false);
			if (!(obj2 is string))
			{
				obj2 = RuntimeServices.Coerce(obj2, typeof(string));
			}
			// Field 1 becomes the host that OnlineRacingAI, OnlineRaceCardAI, RacingSaveRunAI and
			// RacingGetRunAI connect to.
			gRacingRunIP = (string)obj2;
			Debug.Log(RuntimeServices.op_Addition("RaceListF.ConfirmRegister=", RunV.gResultRndNo));
			// Runs only after both values are stored for this reply.
			RaceListF.ConfirmCheckData();
		}
		else if (text == "S")
		{
			// An "S" reply puts the server's text into message slot 1 with mode 1 and people count
			// 1.
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			object obj3 = PubF.ArrayStr(PubF.gArr, 0, true);
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			// The array and index are captured before the coercion; the result is the same as
			// assigning gMessage[1] directly.
			string[] array = MsgBoxF.gMessage;
			int num = 1;
			object obj4 = obj3;
			if (!(obj3 is string))
			{
				obj4 = RuntimeServices.Coerce(obj4, typeof(string));
			}
			array[num] = (string)obj4;
		}
		else if (text == "V")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			object obj5 = PubF.ArrayStr(PubF.gArr, 0, true);
			object obj6 = PubF.ArrayStr(PubF.gArr, 1, true);
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			// Joins fields 0 and 1 as text, for example "Notice" and "2.1" give "Notice (ver.
			// 2.1)".
			MsgBoxF.gMessage[1] = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(obj5, " (ver. "), obj6), ")");
			HorseInfoF.gGetVersion = true;
		}
		else if (text == "E")
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			object obj7 = PubF.ArrayStr(PubF.gArr, 0, false);
			// Only error codes "1" and "2" set a message; any other code leaves the message box
			// state as it was.
			if (RuntimeServices.EqualityOperator(obj7, "1"))
			{
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
			}
			else if (RuntimeServices.EqualityOperator(obj7, "2"))
			{
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_DataSaveError;
			}
		}
		else if (text == "C")
		{
			// A "C" status shows the disconnect message.
			Debug.Log("Data Save Time out");
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
		}
	}

	/// <summary>
	/// Sends the request tagged "R11A" carrying the race number, user id, location id and the
	/// online horse string; the reply goes to Result_OnlineRacingAI.
	/// </summary>
	public static void OnlineRacingAI()
	{
		string text = string.Empty;
		// The check key and time live in static fields, so they outlast this call and are replaced
		// by the next request.
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(DateTime.Now);
		text = string.Empty;
		// Fields are appended in fixed order, each followed by PubF.gSep, the last one included;
		// random short values fill positions 0, 1, 6 and 9, so inserting or reordering a field
		// shifts every later position.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRacNo)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserID)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserLOCID)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, HorseInfoF.getOnlineHorseStr()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, gConnectCheckKey), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, gConnectTime), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		Debug.Log(RuntimeServices.op_Addition("Online Racing AI = ", gRacingRunIP));
		// Only the field list is passed through PubF.EncodeStr; the tag and PubF.gSep before it
		// and PubF.gInd after it stay plain.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("R11A", PubF.gSep), PubF.EncodeStr(text)), PubF.gInd);
		// The port is picked once, from LangF.gDefaultRacingPort plus PubF.Int of five times
		// PubF.Rnd(); while gRacingPort stays nonzero every request here reuses it.
		if (gRacingPort == 0)
		{
			gRacingPort = (int)(LangF.gDefaultRacingPort + PubF.Int(PubF.Rnd() * 5));
		}
		// Uses gRacingRunIP, so Result_CheckDataSave must have stored it before this call.
		NetF.NetConnect(gRacingRunIP, gRacingPort, text, 45);
	}

	/// <summary>
	/// On success it only stores the server's values and starts no run; "E" and "C" fall back to
	/// single play.
	/// </summary>
	public static void Result_OnlineRacingAI(string lData)
	{
		string text = string.Empty;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		text = PubF.gGDArr[0];
		if (text == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			// Field 0 is not read; fields 1 and 2 are numeric, fields 3 and 4 strings.
			RaceListF.gServerSec = (float)PubF.ArrayNum(PubF.gArr, 1);
			RaceListF.gServerStandNo = (int)PubF.ArrayNum(PubF.gArr, 2);
			object obj = PubF.ArrayStr(PubF.gArr, 3, false);
			if (!(obj is string))
			{
				obj = RuntimeServices.Coerce(obj, typeof(string));
			}
			// OnlineRaceCardAI, RacingSaveRunAI and RacingGetRunAI all send this race number, so
			// this reply must be handled before they are called.
			RaceListF.gServerRaceNo = (string)obj;
			object obj2 = PubF.ArrayStr(PubF.gArr, 4, false);
			if (!(obj2 is string))
			{
				obj2 = RuntimeServices.Coerce(obj2, typeof(string));
			}
			PubF.gRndSeed = (string)obj2;
			// Scaled before logging, for example 2.5 read from field 1 becomes 2500.
			RaceListF.gServerSec *= 1000;
			Debug.Log(RuntimeServices.op_Addition("RaceListF.gServerSec=", RaceListF.gServerSec.ToString()));
			Debug.Log(RuntimeServices.op_Addition("RaceListF.gServerStandNo=", RaceListF.gServerStandNo.ToString()));
			Debug.Log(RuntimeServices.op_Addition("RaceListF.gServerRaceNo=", RaceListF.gServerRaceNo));
			Debug.Log(RuntimeServices.op_Addition("PubF.gRndSeed=", PubF.gRndSeed));
		}
		else if (text == "E")
		{
			// On error the race falls back to a single-player run and the player search flag is
			// cleared.
			MainF.StartSinglePlayRun();
			RaceListF.gStartRaceCard = true;
			RaceListF.gFindPlayer = false;
		}
		else if (text == "C")
		{
			// A "C" status takes the same fallback as "E".
			MainF.StartSinglePlayRun();
			RaceListF.gStartRaceCard = true;
			RaceListF.gFindPlayer = false;
		}
	}

	/// <summary>
	/// Sends the request tagged "R12" for the server race chosen earlier; Result_OnlineRaceCardAI
	/// fills the slots this clears.
	/// </summary>
	public static void OnlineRaceCardAI()
	{
		string text = string.Empty;
		int num = default(int);
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(DateTime.Now);
		// Clears slots from 1 up to the length of gOnlineHorseStr, leaving slot 0 untouched;
		// gOnlineUserID must be at least that long, and after a failed reply the slots stay empty.
		for (num = 1; num < RaceListF.gOnlineHorseStr.Length; num++)
		{
			RaceListF.gOnlineUserID[num] = 0L;
			RaceListF.gOnlineHorseStr[num] = string.Empty;
		}
		text = string.Empty;
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRacNo)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserID)), PubF.gSep);
		// RaceListF.gServerRaceNo comes from Result_OnlineRacingAI.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, RaceListF.gServerRaceNo), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, gConnectCheckKey), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, gConnectTime), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		Debug.Log(RuntimeServices.op_Addition("Online RaceCard = ", gRacingRunIP));
		// Same framing as OnlineRacingAI, with the tag "R12".
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("R12", PubF.gSep), PubF.EncodeStr(text)), PubF.gInd);
		if (gRacingPort == 0)
		{
			gRacingPort = (int)(LangF.gDefaultRacingPort + PubF.Int(PubF.Rnd() * 5));
		}
		NetF.NetConnect(gRacingRunIP, gRacingPort, text, 45);
	}

	/// <summary>
	/// On success fills eight online slots and starts the online run; "E" and "C" fall back to
	/// single play.
	/// </summary>
	public static void Result_OnlineRaceCardAI(string lData)
	{
		string text = string.Empty;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		text = PubF.gGDArr[0];
		if (text == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			// Reply fields come in pairs: for slot k from 1 to 8, field 2k-2 is the user id and
			// field 2k-1 the horse string, so slot 3 reads fields 4 and 5.
			RaceListF.gOnlineUserID[1] = (long)PubF.ArrayNum(PubF.gArr, 0);
			string[] array = RaceListF.gOnlineHorseStr;
			int num = 1;
			object obj = PubF.ArrayStr(PubF.gArr, 1, false);
			if (!(obj is string))
			{
				obj = RuntimeServices.Coerce(obj, typeof(string));
			}
			// Each horse string is passed through PubF.EncodeStr before it is stored.
			array[num] = PubF.EncodeStr((string)obj);
			RaceListF.gOnlineUserID[2] = (long)PubF.ArrayNum(PubF.gArr, 2);
			string[] array2 = RaceListF.gOnlineHorseStr;
			int num2 = 2;
			object obj2 = PubF.ArrayStr(PubF.gArr, 3, false);
			if (!(obj2 is string))
			{
				obj2 = RuntimeServices.Coerce(obj2, typeof(string));
			}
			array2[num2] = PubF.EncodeStr((string)obj2);
			RaceListF.gOnlineUserID[3] = (long)PubF.ArrayNum(PubF.gArr, 4);
			string[] array3 = RaceListF.gOnlineHorseStr;
			int num3 = 3;
			object obj3 = PubF.ArrayStr(PubF.gArr, 5, false);
			if (!(obj3 is string))
			{
				obj3 = RuntimeServices.Coerce(obj3, typeof(string));
			}
			array3[num3] = PubF.EncodeStr((string)obj3);
			RaceListF.gOnlineUserID[4] = (long)PubF.ArrayNum(PubF.gArr, 6);
			string[] array4 = RaceListF.gOnlineHorseStr;
			int num4 = 4;
			object obj4 = PubF.ArrayStr(PubF.gArr, 7, false);
			if (!(obj4 is string))
			{
				obj4 = RuntimeServices.Coerce(obj4, typeof(string));
			}
			array4[num4] = PubF.EncodeStr((string)obj4);
			RaceListF.gOnlineUserID[5] = (long)PubF.ArrayNum(PubF.gArr, 8);
			string[] array5 = RaceListF.gOnlineHorseStr;
			int num5 = 5;
			object obj5 = PubF.ArrayStr(PubF.gArr, 9, false);
			if (!(obj5 is string))
			{
				obj5 = RuntimeServices.Coerce(obj5, typeof(string));
			}
			array5[num5] = PubF.EncodeStr((string)obj5);
			RaceListF.gOnlineUserID[6] = (long)PubF.ArrayNum(PubF.gArr, 10);
			string[] array6 = RaceListF.gOnlineHorseStr;
			int num6 = 6;
			object obj6 = PubF.ArrayStr(PubF.gArr, 11, false);
			if (!(obj6 is string))
			{
				obj6 = RuntimeServices.Coerce(obj6, typeof(string));
			}
			array6[num6] = PubF.EncodeStr((string)obj6);
			RaceListF.gOnlineUserID[7] = (long)PubF.ArrayNum(PubF.gArr, 12);
			string[] array7 = RaceListF.gOnlineHorseStr;
			int num7 = 7;
			object obj7 = PubF.ArrayStr(PubF.gArr, 13, false);
			if (!(obj7 is string))
			{
				obj7 = RuntimeServices.Coerce(obj7, typeof(string));
			}
			array7[num7] = PubF.EncodeStr((string)obj7);
			RaceListF.gOnlineUserID[8] = (long)PubF.ArrayNum(PubF.gArr, 14);
			string[] array8 = RaceListF.gOnlineHorseStr;
			int num8 = 8;
			object obj8 = PubF.ArrayStr(PubF.gArr, 15, false);
			if (!(obj8 is string))
			{
				obj8 = RuntimeServices.Coerce(obj8, typeof(string));
			}
			array8[num8] = PubF.EncodeStr((string)obj8);
			// The online run starts only after all eight slots are written.
			MainF.StartOnlineRun();
			RaceListF.gStartRaceCard = true;
			RaceListF.gFindPlayer = false;
		}
		else if (text == "E")
		{
			// Same fallback as in Result_OnlineRacingAI.
			MainF.StartSinglePlayRun();
			RaceListF.gStartRaceCard = true;
			RaceListF.gFindPlayer = false;
		}
		else if (text == "C")
		{
			MainF.StartSinglePlayRun();
			RaceListF.gStartRaceCard = true;
			RaceListF.gFindPlayer = false;
		}
	}

	/// <summary>
	/// Sends the request tagged "R15" with the race number, user id and server race number.
	/// </summary>
	public static void RacingSaveRunAI()
	{
		string text = string.Empty;
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(DateTime.Now);
		text = string.Empty;
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRacNo)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserID)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, RaceListF.gServerRaceNo), PubF.gSep);
		// Position 5 is sent as an empty field so that the check key and time stay at positions 6
		// and 7.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, string.Empty), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, gConnectCheckKey), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, gConnectTime), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		Debug.Log(RuntimeServices.op_Addition("RacingSaveRunAI = ", gRacingRunIP));
		// Same framing as the other requests, with the tag "R15".
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("R15", PubF.gSep), PubF.EncodeStr(text)), PubF.gInd);
		if (gRacingPort == 0)
		{
			gRacingPort = (int)(LangF.gDefaultRacingPort + PubF.Int(PubF.Rnd() * 5));
		}
		NetF.NetConnect(gRacingRunIP, gRacingPort, text, 45);
	}

	/// <summary>
	/// Splits the reply into the shared PubF.gGDArr and reads status and payload into locals; no
	/// other state changes here.
	/// </summary>
	public static void Result_RacingSaveRunAI(string lData)
	{
		string text = string.Empty;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		text = PubF.gGDArr[0];
	}

	/// <summary>
	/// Sends the request tagged "R16" with the race number and server race number, and without the
	/// user id.
	/// </summary>
	public static void RacingGetRunAI()
	{
		string text = string.Empty;
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(DateTime.Now);
		text = string.Empty;
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRacNo)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, RaceListF.gServerRaceNo), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, gConnectCheckKey), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, gConnectTime), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		Debug.Log(RuntimeServices.op_Addition("RacingGetRunAI = ", gRacingRunIP));
		// Same framing and port choice as the other requests, with the tag "R16".
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("R16", PubF.gSep), PubF.EncodeStr(text)), PubF.gInd);
		if (gRacingPort == 0)
		{
			gRacingPort = (int)(LangF.gDefaultRacingPort + PubF.Int(PubF.Rnd() * 5));
		}
		NetF.NetConnect(gRacingRunIP, gRacingPort, text, 45);
	}

	/// <summary>
	/// Like Result_RacingSaveRunAI, only PubF.gGDArr is updated.
	/// </summary>
	public static void Result_RacingGetRunAI(string lData)
	{
		string text = string.Empty;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		text = PubF.gGDArr[0];
	}

	/// <summary>
	/// Sends the user's race result, tagged "D02C", to gRacingIP instead of gRacingRunIP, while
	/// sharing the same gRacingPort.
	/// </summary>
	public static void UserRaceResult()
	{
		string text = string.Empty;
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(DateTime.Now);
		text = string.Empty;
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		// Version and language come first, then the user id and the current horse's data.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.gVersion), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(PubF.gLang)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserID)), PubF.gSep);
		// Horse data comes from slot HorseInfoF.gCurHORNo; per-runner race data below comes from
		// index RunV.gRacUserControlHorse.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, HorseInfoF.gHORBornDate[HorseInfoF.gCurHORNo]), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, HorseInfoF.gHORHorseChampRndNo[HorseInfoF.gCurHORNo]), PubF.gSep);
		// The horse name is converted with PubF.gStrToUTF8 before joining, unlike the other
		// fields.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.gStrToUTF8(HorseInfoF.gHORName[HorseInfoF.gCurHORNo])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gHORRunningMethod[HorseInfoF.gCurHORNo])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRacNo)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRacINT)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRacClass)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRacLand)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRacDistance)), PubF.gSep);
		// The result number stored by Result_CheckDataSave.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, RunV.gResultRndNo), PubF.gSep);
		// Sends "1" when the user's horse is computer controlled, otherwise "2".
		text = RuntimeServices.op_Addition((!RunV.gRacComputerControl[RunV.gRacUserControlHorse]) ? RuntimeServices.op_Addition(text, "2") : RuntimeServices.op_Addition(text, "1"), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gResultRunNo)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gResultHORID)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gResultJockeyID)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gResultRaceTime)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRacHORMaxSpeed[RunV.gRacUserControlHorse])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRacRunTopPower[RunV.gRacUserControlHorse])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRacRunCurTopPower[RunV.gRacUserControlHorse])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRacRunTime[RunV.gRacUserControlHorse])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, gConnectCheckKey), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, gConnectTime), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		// Same framing as the racing requests: the tag, PubF.gSep, the encoded field list, then
		// PubF.gInd.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("D02C", PubF.gSep), PubF.EncodeStr(text)), PubF.gInd);
		if (gRacingPort == 0)
		{
			gRacingPort = (int)(LangF.gDefaultRacingPort + PubF.Int(PubF.Rnd() * 5));
		}
		NetF.NetConnect(gRacingIP, gRacingPort, text, 45);
	}
}
