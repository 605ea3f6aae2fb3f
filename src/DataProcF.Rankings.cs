/*
 * Builds and sends the champion-history, cup-champion-history, horse-champion-ranking and
 * trainer/jockey ranking requests, then parses the server's replies into the shared UserInfoF
 * arrays. Each get method joins several fields with PubF.gSep, encodes them, puts a command header
 * in front and sends the result through NetF.NetConnect. The matching Result method splits the
 * reply into a status code and a payload. An empty code means success, and the payload is read
 * field by field into 1-based arrays. A code of "C" shows the disconnect message instead.
 */
using System;
using Boo.Lang.Runtime;using UnityScript.Lang;
using UnityEngine;

public partial class DataProcF : MonoBehaviour
{
	/// <summary>
	/// Sends the champion-history request. The payload is four random short tokens, the user's
	/// location id, a fresh check key and the current time, each followed by PubF.gSep.
	/// </summary>
	public static  void getChampHistory()
	{
		var lSendData = string.Empty;
		// The check key and time go into class-level fields rather than locals, so they stay
		// available after this method returns.
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr( System.DateTime.Now );
		
		lSendData = string.Empty;
		// The four PubF.RndShortStrNo tokens fill the leading positions of the payload ahead of
		// the fields that carry meaning.
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.RndShortStrNo()), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.RndShortStrNo()), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.RndShortStrNo()), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.RndShortStrNo()), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(HorseInfoF.gUserLOCID)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectCheckKey), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectTime), PubF.gSep);
		Debug.Log(RuntimeServices.op_Addition("Champ History Send Data = ", lSendData));
		
		// Only the payload is passed through PubF.EncodeStr. The "R05" command and its separator
		// stay unencoded in front, and PubF.gInd is appended after the encoded part.
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("R05", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
		// A port is picked only while gRecordPort is still 0. It is LangF.gDefaultRecordPort plus
		// PubF.Int(PubF.Rnd() * 5), and the choice is kept for all later calls in this file.
		if ( gRecordPort==0) gRecordPort = (int) (LangF.gDefaultRecordPort + PubF.Int(PubF.Rnd() * 5));
		NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, lSendData, 30);
	}

	/// <summary>
	/// Parses the champion-history reply into two parallel sets of 1-based arrays: the
	/// gChampHistory* set first, then the gJChampHistory* set. The reply is read with a running
	/// index i.
	/// </summary>
	public static  void Result_ChampHistory(string lData)
	{
		string lCode;
		int lNoofHorse ;
		long i ;
		int j ;
		System.DateTime lRefTime = default( System.DateTime )	;
		// PubF.getData gives the status code at index 0 and the payload at index 1. lData is then
		// replaced by the payload.
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lCode = PubF.gGDArr[0];
		
		Debug.Log(lData);
		
		// Only an empty code is treated as success. "C" shows the disconnect message, and any
		// other code leaves every array as it was.
		if (lCode == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			
			i = 0;
			
			// Index 0 of the split payload holds the number of entries in the first list.
			lNoofHorse = (int) PubF.ArrayNum(PubF.gArr, (int) i);
			
			// Each array gets count+1 slots so entries can sit at 1..count with slot 0 unused. A
			// count of 0 gives one-slot arrays and clears the previous list.
			UserInfoF.gChampHistoryDate = new string[lNoofHorse+1];
			UserInfoF.gChampHistoryUserID = new long[lNoofHorse+1];
			UserInfoF.gChampHistoryName = new string[lNoofHorse+1];
			UserInfoF.gChampHistoryG1 = new int[lNoofHorse+1];
			UserInfoF.gChampHistoryG2 = new int[lNoofHorse+1];
			UserInfoF.gChampHistoryG3 = new int[lNoofHorse+1];
			UserInfoF.gChampHistoryRace = new int[lNoofHorse+1];
			
			i++;
			
			// Each entry takes seven consecutive fields: date, user id, name, G1, G2, G3 and race.
			// With a count of 2, the fields sit at indices 1–7 and 8–14, and i ends at 15.
			for ( j = 1; j <= lNoofHorse; j++)
			{
				UserInfoF.gChampHistoryDate[j] = (string) PubF.ArrayStr(PubF.gArr, (int) i, false);
				i++;
				UserInfoF.gChampHistoryUserID[j] = (long) PubF.ArrayNum(PubF.gArr, (int) i);
				i++;
				
				UserInfoF.gChampHistoryName[j] = (string) PubF.ArrayStr(PubF.gArr, (int) i, true);
				i++;
				UserInfoF.gChampHistoryG1[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
				i++;
				UserInfoF.gChampHistoryG2[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
				i++;
				UserInfoF.gChampHistoryG3[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
				i++;
				UserInfoF.gChampHistoryRace[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
				i++;
			}
			
			// The field right after the last entry holds the count for the second list. i is not
			// advanced past it until the range check passes.
			lNoofHorse = (int) PubF.ArrayNum(PubF.gArr, (int) i);
			Debug.Log( RuntimeServices.op_Addition( "JChamp History OK" , lNoofHorse.ToString()) );
			// The second list is read only for counts from 1 to 100. For any other count the
			// gJChampHistory* arrays keep their previous contents and are not resized.
			if ( (lNoofHorse>=1) && (lNoofHorse<=100))
			{
				UserInfoF.gJChampHistoryDate = new string[lNoofHorse+1];
				UserInfoF.gJChampHistoryUserID = new long[lNoofHorse+1];
				UserInfoF.gJChampHistoryName = new string[lNoofHorse+1];
				UserInfoF.gJChampHistoryG1 = new int[lNoofHorse+1];
				UserInfoF.gJChampHistoryG2 = new int[lNoofHorse+1];
				UserInfoF.gJChampHistoryG3 = new int[lNoofHorse+1];
				UserInfoF.gJChampHistoryRace = new int[lNoofHorse+1];
				
				// Steps i past the second count, so the first of its entries starts at the
				// following field.
				i++;
				
				for ( j = 1; j <= lNoofHorse; j++)
				{
					UserInfoF.gJChampHistoryDate[j] = (string) PubF.ArrayStr(PubF.gArr, (int) i, false);
					i++;
					UserInfoF.gJChampHistoryUserID[j] = (long) PubF.ArrayNum(PubF.gArr, (int) i);
					i++;
					
					UserInfoF.gJChampHistoryName[j] = (string) PubF.ArrayStr(PubF.gArr, (int) i, true);
					i++;
					UserInfoF.gJChampHistoryG1[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
					i++;
					UserInfoF.gJChampHistoryG2[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
					i++;
					UserInfoF.gJChampHistoryG3[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
					i++;
					UserInfoF.gJChampHistoryRace[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
					i++;
				}
			}
			
			Debug.Log(RuntimeServices.op_Addition( "Champ History OK" , ((System.Array)UserInfoF.gChampHistoryDate).Length.ToString()) );
			// After a successful parse, the time one hour from now is stored as a string in
			// gChampHistoryRefreshTime.
			lRefTime = System.DateTime.Now;
			lRefTime = lRefTime.AddHours(1);
			UserInfoF.gChampHistoryRefreshTime = PubF.DateToStr(lRefTime);
		}
		else if (lCode == "C")
		{
			Debug.Log("Buy Item Connecting Time out");
			// A "C" code sets up a one-person message box showing TxtF.MSG_Disconnect. No arrays
			// are touched.
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] =TxtF.MSG_Disconnect;
		}
	}

	/// <summary>
	/// Builds exactly the same payload as getChampHistory but sends it under the "R08" command, so
	/// it reuses the same check-key, time and port handling.
	/// </summary>
	public static  void getCupChampHistory()
	{
		var lSendData = string.Empty;
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr( System.DateTime.Now );
		
		lSendData = string.Empty;
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.RndShortStrNo()), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.RndShortStrNo()), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.RndShortStrNo()), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.RndShortStrNo()), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(HorseInfoF.gUserLOCID)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectCheckKey), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectTime), PubF.gSep);
		Debug.Log(RuntimeServices.op_Addition("Cup Champ History Send Data = ", lSendData));
		
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("R08", PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
		if ( gRecordPort==0) gRecordPort = (int) (LangF.gDefaultRecordPort + PubF.Int(PubF.Rnd() * 5));
		NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, lSendData, 30);
	}

	/// <summary>
	/// Parses the cup-champion reply with the same layout as Result_ChampHistory. Entries carry
	/// eight fields instead of seven, adding Total and INT ahead of G1–G3.
	/// </summary>
	public static  void Result_CupChampHistory(string lData)
	{
		string lCode;
		int lNoofHorse ;
		long i ;
		int j ;
		System.DateTime lRefTime = default( System.DateTime )	;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lCode = PubF.gGDArr[0];
		
		Debug.Log(lData);
		
		if (lCode == string.Empty)
		{
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			
			i = 0;
			
			// Index 0 holds the first list's count. The gCupChampHistory* arrays are reallocated
			// to count+1 with no range check.
			lNoofHorse = (int) PubF.ArrayNum(PubF.gArr, (int) i);
			
			UserInfoF.gCupChampHistoryDate = new string[lNoofHorse+1];
			UserInfoF.gCupChampHistoryUserID = new long[lNoofHorse+1];
			UserInfoF.gCupChampHistoryName = new string[lNoofHorse+1];
			UserInfoF.gCupChampHistoryTotal = new int[lNoofHorse+1];
			UserInfoF.gCupChampHistoryINT = new int[lNoofHorse+1];
			UserInfoF.gCupChampHistoryG1 = new int[lNoofHorse+1];
			UserInfoF.gCupChampHistoryG2 = new int[lNoofHorse+1];
			UserInfoF.gCupChampHistoryG3 = new int[lNoofHorse+1];
			
			i++;
			
			// Each entry spans eight fields: date, user id, name, total, INT, G1, G2 and G3. With
			// a count of 2, they sit at 1–8 and 9–16, and the second count is read at 17.
			for ( j = 1; j <= lNoofHorse; j++)
			{
				UserInfoF.gCupChampHistoryDate[j] = (string) PubF.ArrayStr(PubF.gArr, (int) i, false);
				i++;
				UserInfoF.gCupChampHistoryUserID[j] = (long) PubF.ArrayNum(PubF.gArr, (int) i);
				i++;
				
				UserInfoF.gCupChampHistoryName[j] = (string) PubF.ArrayStr(PubF.gArr, (int) i, true);
				i++;
				UserInfoF.gCupChampHistoryTotal[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
				i++;
				UserInfoF.gCupChampHistoryINT[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
				i++;
				UserInfoF.gCupChampHistoryG1[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
				i++;
				UserInfoF.gCupChampHistoryG2[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
				i++;
				UserInfoF.gCupChampHistoryG3[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
				i++;
			}
			
			lNoofHorse = (int) PubF.ArrayNum(PubF.gArr, (int) i);
			Debug.Log( RuntimeServices.op_Addition( "Cup J Champ History OK" , lNoofHorse.ToString()) );
			// Like the plain champion history, the second list is accepted only for counts from 1
			// to 100. Otherwise the gJCupChampHistory* arrays are left unchanged.
			if ( (lNoofHorse>=1) && (lNoofHorse<=100))
			{
				UserInfoF.gJCupChampHistoryDate = new string[lNoofHorse+1];
				UserInfoF.gJCupChampHistoryUserID = new long[lNoofHorse+1];
				UserInfoF.gJCupChampHistoryName = new string[lNoofHorse+1];
				UserInfoF.gJCupChampHistoryTotal = new int[lNoofHorse+1];
				UserInfoF.gJCupChampHistoryINT = new int[lNoofHorse+1];
				UserInfoF.gJCupChampHistoryG1 = new int[lNoofHorse+1];
				UserInfoF.gJCupChampHistoryG2 = new int[lNoofHorse+1];
				UserInfoF.gJCupChampHistoryG3 = new int[lNoofHorse+1];
				i++;
				
				for ( j = 1; j <= lNoofHorse; j++)
				{
					UserInfoF.gJCupChampHistoryDate[j] = (string) PubF.ArrayStr(PubF.gArr, (int) i, false);
					i++;
					UserInfoF.gJCupChampHistoryUserID[j] = (long) PubF.ArrayNum(PubF.gArr, (int) i);
					i++;
					
					UserInfoF.gJCupChampHistoryName[j] = (string) PubF.ArrayStr(PubF.gArr, (int) i, true);
					i++;
					UserInfoF.gJCupChampHistoryTotal[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
					i++;
					UserInfoF.gJCupChampHistoryINT[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
					i++;
					UserInfoF.gJCupChampHistoryG1[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
					i++;
					UserInfoF.gJCupChampHistoryG2[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
					i++;
					UserInfoF.gJCupChampHistoryG3[j] = (int) PubF.ArrayNum(PubF.gArr, (int) i);
					i++;
				}
			}
			
			Debug.Log(RuntimeServices.op_Addition( "Cup Champ History OK" , ((System.Array)UserInfoF.gCupChampHistoryDate).Length.ToString()) );
			// The refresh time is stamped only on success and applies to both cup lists together.
			lRefTime = System.DateTime.Now;
			lRefTime = lRefTime.AddHours(1);
			UserInfoF.gCupChampHistoryRefreshTime = PubF.DateToStr(lRefTime);
		}
		else if (lCode == "C")
		{
			Debug.Log("Buy Item Connecting Time out");
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] =TxtF.MSG_Disconnect;
		}
	}

	/// <summary>
	/// Requests one page of the horse-champion ranking. The payload carries two random tokens,
	/// UserInfoF.gRankingStart, the location id, the check key and the time.
	/// </summary>
	public static  void getHorseChampRanking()
	{
		var lSendData = string.Empty;
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr( System.DateTime.Now );
		
		lSendData = string.Empty;
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.RndShortStrNo()), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.RndShortStrNo()), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(UserInfoF.gRankingStart)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(HorseInfoF.gUserLOCID)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectCheckKey), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectTime), PubF.gSep);
		Debug.Log(RuntimeServices.op_Addition("Horse Champ Ranking Send Data = ", lSendData));
		
		// The command header is gConnectType with "B" appended. Result_HorseChampRanking later
		// chooses its branch by comparing gConnectType itself, without the suffix, so gConnectType
		// must still hold the same value when the reply arrives.
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(gConnectType, "B"), PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
		Debug.Log(RuntimeServices.op_Addition("Horse Champ Ranking Send Data = ", lSendData));

		if ( gRecordPort==0) gRecordPort = (int) (LangF.gDefaultRecordPort + PubF.Int(PubF.Rnd() * 5));
		NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, lSendData, 30);
	}


	/// <summary>
	/// Writes ranking rows into the existing gHorseChamp* or gJHorseChamp* arrays by the rank
	/// number carried in each row. The arrays are not reallocated, so rows not present in this
	/// reply keep their earlier values.
	/// </summary>
	public static  void Result_HorseChampRanking(string lData)
	{
		string lCode = string.Empty;
		int i;
		long j;
		int lPageNo;
		System.DateTime lRefTime = default( System.DateTime )	;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lCode = PubF.gGDArr[0];
		
		Debug.Log("Finish-----");
		
		if (lCode == string.Empty)
		{
			// "R13" fills the gHorseChamp* arrays and "R14" fills the gJHorseChamp* arrays. Any
			// other gConnectType value ignores a successful reply.
			if ( gConnectType=="R13")
			{
				PubF.gArr = PubF.getData2(lData, PubF.gSep);
				// The first three fields form a header: start date, end date and type. Ranking
				// rows begin at index 3.
				UserInfoF.gHorseChampStartDate = (string) PubF.ArrayStr(PubF.gArr, 0, false);
				UserInfoF.gHorseChampEndDate = (string) PubF.ArrayStr(PubF.gArr, 1, false);
				UserInfoF.gHorseChampType = (int) PubF.ArrayNum(PubF.gArr, 2);
				j = 3;
				
				// Each row is a rank number followed by seven fields. The loop runs until the
				// index passes the end of the split payload.
				while (j < PubF.gArr.length)
				{
					i = (int) PubF.ArrayNum(PubF.gArr, (int) j);
					j++;
					
					// A rank of 0, a negative rank or a rank at or beyond the array length is not
					// stored. Its seven fields are skipped with j += 7, so the next rank is still
					// read from the right place.
					if ((i >= 1) && (i < ((System.Array)UserInfoF.gHorseChampUserID).Length))
					{
						UserInfoF.gHorseChampUserID[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gHorseChampUserName[i] = (string) PubF.ArrayStr(PubF.gArr, (int) j, true);
						j++;
						UserInfoF.gHorseChampHorseName[i] = (string) PubF.ArrayStr(PubF.gArr, (int) j, true);
						j++;
						UserInfoF.gHorseChampTotal[i] = (int) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gHorseChampNoofRace[i] = (int) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gHorseChampNoofHorse[i] = (int) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						
						UserInfoF.gHorseChampHorseList[i] = (string) PubF.ArrayStr(PubF.gArr, (int) j, false);
						j++;
					}
					else j += 7;
				}
				
				// Ranking pages hold 50 rows here. A gRankingStart of 1 gives page 1 and 51 gives
				// page 2, and that page's slot in gHorseChampRefreshTime is set one hour ahead.
				lPageNo=(int)PubF.Int((UserInfoF.gRankingStart-1)/50)+1;
				if ((lPageNo>=1) && (lPageNo<Extensions.get_length(UserInfoF.gHorseChampRefreshTime)))
				{
					lRefTime = System.DateTime.Now;
					lRefTime = lRefTime.AddHours(1);
					UserInfoF.gHorseChampRefreshTime[lPageNo] = PubF.DateToStr(lRefTime);
				}
			}
			else if ( gConnectType=="R14")
			{
				// Same header and row layout as the "R13" branch, read into the J arrays.
				PubF.gArr = PubF.getData2(lData, PubF.gSep);
				UserInfoF.gHorseChampStartDate = (string) PubF.ArrayStr(PubF.gArr, 0, false);
				UserInfoF.gHorseChampEndDate = (string) PubF.ArrayStr(PubF.gArr, 1, false);
				UserInfoF.gHorseChampType = (int) PubF.ArrayNum(PubF.gArr, 2);
				j = 3;
				
				while (j < PubF.gArr.length)
				{
					i = (int) PubF.ArrayNum(PubF.gArr, (int) j);
					j++;
					
					// The rank is checked against the length of gJHorseChampUserID, which decides
					// which rows are stored.
					if (( i >= 1) && ( i < ((System.Array)UserInfoF.gJHorseChampUserID).Length))
					{
						UserInfoF.gJHorseChampUserID[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gJHorseChampUserName[i] = (string) PubF.ArrayStr(PubF.gArr, (int) j, true);
						j++;
						UserInfoF.gJHorseChampHorseName[i] = (string) PubF.ArrayStr(PubF.gArr, (int) j, true);
						j++;
						UserInfoF.gJHorseChampTotal[i] = (int) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gJHorseChampNoofRace[i] = (int) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gJHorseChampNoofHorse[i] = (int) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						
						UserInfoF.gJHorseChampHorseList[i] = (string) PubF.ArrayStr(PubF.gArr, (int) j, false);
						j++;
					}
					else j += 7L;
				}
				
				// Uses the same 50-row page formula, applied to gJHorseChampRefreshTime.
				lPageNo=(int)PubF.Int((UserInfoF.gRankingStart-1)/50)+1;
				if ((lPageNo>=1) && (lPageNo<Extensions.get_length(UserInfoF.gJHorseChampRefreshTime)))
				{
					lRefTime = System.DateTime.Now;
					lRefTime = lRefTime.AddHours(1);
					UserInfoF.gJHorseChampRefreshTime[lPageNo] = PubF.DateToStr(lRefTime);
				}
			}
		}
		else if (lCode == "C")
		{
			Debug.Log("Buy Item Connecting Time out");
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] =TxtF.MSG_Disconnect;
		}
	}




	/// <summary>
	/// Requests one page of the trainer or jockey ranking. The payload has two random tokens,
	/// gRankingStart, the check key and the time, with no location id.
	/// </summary>
	public static  void getRanking()
	{
		var lSendData = string.Empty;
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr( System.DateTime.Now );
		
		lSendData = string.Empty;
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.RndShortStrNo()), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.RndShortStrNo()), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, PubF.CStr(UserInfoF.gRankingStart)), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectCheckKey), PubF.gSep);
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lSendData, gConnectTime), PubF.gSep);
		Debug.Log(RuntimeServices.op_Addition("Ranking Send Data = ", lSendData));
		
		// gConnectType alone is used as the command header here, and Result_Ranking branches on
		// that same value.
		lSendData = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(gConnectType, PubF.gSep), PubF.EncodeStr(lSendData)), PubF.gInd);
		if ( gRecordPort==0) gRecordPort = (int) (LangF.gDefaultRecordPort + PubF.Int(PubF.Rnd() * 5));
		NetF.NetConnect(LangF.gSysIPAddress, gRecordPort, lSendData, 30);
	}

	/// <summary>
	/// Fills the trainer arrays for "R01" or the jockey arrays for "R02" in place, by rank. Rows
	/// missing from the reply keep their old values.
	/// </summary>
	public static  void Result_Ranking(string lData)
	{
		int lPageNo;
		string lCode = string.Empty;
		int i;
		long j;
		System.DateTime lRefTime = default( System.DateTime )	;
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lCode = PubF.gGDArr[0];
		
		Debug.Log(lData);
		
		if (lCode == string.Empty)
		{
			if ( gConnectType == "R01" )
			{
				PubF.gArr = PubF.getData2(lData, PubF.gSep);
				// Unlike the horse-champion reply, there is no header, so the first rank number is
				// at index 0.
				j = 0;
				while (j < PubF.gArr.length)
				{
					i = (int) PubF.ArrayNum(PubF.gArr, (int) j);
					j++;
					
					// Ranks outside 1 to length-1 of gTrainerUserID are skipped by their seven
					// data fields: user id, name, INT, G1, G2, G3 and race.
					if ((i >= 1) && (i < ((System.Array)UserInfoF.gTrainerUserID).Length))
					{
						UserInfoF.gTrainerUserID[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						
						UserInfoF.gTrainerRankName[i] = (string) PubF.ArrayStr(PubF.gArr, (int) j, true);
						j++;
						UserInfoF.gTrainerRankINT[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gTrainerRankG1[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gTrainerRankG2[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gTrainerRankG3[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gTrainerRankRace[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
					}
					else j += 7L;
				}
				
				// Trainer and jockey pages hold 100 rows. A gRankingStart of 1 gives page 1 and
				// 101 gives page 2.
				lPageNo=(int)PubF.Int((UserInfoF.gRankingStart-1)/100)+1;
				if ((lPageNo>=1) && (lPageNo<Extensions.get_length(UserInfoF.gTrainerRefreshTime)))
				{
					lRefTime = System.DateTime.Now;
					lRefTime = lRefTime.AddHours(1);
					UserInfoF.gTrainerRefreshTime[lPageNo] = PubF.DateToStr(lRefTime);
					Debug.Log(UserInfoF.gTrainerRefreshTime[lPageNo]);
				}
			}
			else if ( gConnectType == "R02" )
			{
				// The jockey branch reads the same seven-field rows, bounded by the length of
				// gJockeyUserID.
				PubF.gArr = PubF.getData2(lData, PubF.gSep);
				j = 0;
				
				while (j < PubF.gArr.length)
				{
					i = (int) PubF.ArrayNum(PubF.gArr, (int) j);
					j++;
					
					if ((i >= 1) && (i < ((System.Array)UserInfoF.gJockeyUserID).Length))
					{
						UserInfoF.gJockeyUserID[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gJockeyRankName[i] = (string) PubF.ArrayStr(PubF.gArr, (int) j, true);
						j++;
						UserInfoF.gJockeyRankINT[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gJockeyRankG1[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gJockeyRankG2[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gJockeyRankG3[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
						UserInfoF.gJockeyRankRace[i] = (long) PubF.ArrayNum(PubF.gArr, (int) j);
						j++;
					}
					else j += 7L;
				}
				
				// Marks only the fetched jockey page in gJockeyRefreshTime, using the same 100-row
				// page formula.
				lPageNo=(int)PubF.Int((UserInfoF.gRankingStart-1)/100)+1;
				if ((lPageNo>=1) && (lPageNo<Extensions.get_length(UserInfoF.gJockeyRefreshTime)))
				{
					lRefTime = System.DateTime.Now;
					lRefTime = lRefTime.AddHours(1);
					UserInfoF.gJockeyRefreshTime[lPageNo] = PubF.DateToStr(lRefTime);
					Debug.Log(UserInfoF.gJockeyRefreshTime[lPageNo]);
				}
			}
		}
		else if (lCode == "C")
		{
			// As in the other Result methods, a "C" code raises the disconnect message and leaves
			// both ranking sets unchanged.
			Debug.Log("Buy Item Connecting Time out");
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] =TxtF.MSG_Disconnect;
		}
	}
}
