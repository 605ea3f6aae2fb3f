/*
 * Saves and restores horse, race-record and security data in Unity PlayerPrefs, or in
 * PreviewLabs.NewPlayerPrefs when PubF.gNewSave is true. Each record is a string of fields joined
 * by PubF.gSep, passed through PubF.EncodeStr when written and PubF.DecodeStr when read, then
 * split into the shared PubF.gArr and read by position. Horse and security records are written
 * through SaveKeyData, which may move a record to a fresh key, so the key it returns must replace
 * the stored key. SaveHorseInfo puts each horse's checksum into gSecHorseCheckSum;
 * SaveSecurityInfo writes those checksums with the credits, and getSecurityInfo and
 * getSecurityCredits read them back.
 */
using UnityEngine;

public partial class HorseInfoF : MonoBehaviour
{
	/// <summary>
	/// Loads the user's stored record for one race, or for every race when lRacNo is 0, into the
	/// gUserRace* arrays at the race's index.
	/// </summary>
	public static void getUserRecord(int lRacNo)
	{
		bool B_TRUE = true;
		string lTmpStr = "";
		int lRNo;
		int x;
		
		if (lRacNo == 0)
		{
			lRNo = 1;
			// Slot 0 is skipped, and gSaveUserRecKey is indexed with the same race number, so it
			// needs at least as many entries as gUserRaceTime.
			for (lRNo=1; lRNo < HorseInfoF.gUserRaceTime.Length; lRNo++)
			{
				if (PubF.gNewSave == B_TRUE)
					lTmpStr = PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString(gSaveUserRecKey[lRNo], ""));
				else
					lTmpStr = PubF.DecodeStr(PlayerPrefs.GetString(gSaveUserRecKey[lRNo], ""));
				// PubF.gArr is shared static state, so each parse overwrites whatever an earlier
				// call left there.
				PubF.gArr = PubF.getData2(lTmpStr, PubF.gSep);
				x = (int)PubF.ArrayNum(PubF.gArr, 2);
				// A record counts only when its field 2 holds the race number it was stored for.
				// For example, if race 3's key holds a record whose field 2 reads 5, or holds
				// nothing at all, all four values for race 3 are set to 0.
				if (x == lRNo)
				{
					gUserRaceTime[lRNo] = (long)PubF.ArrayNum(PubF.gArr, 3);
					gUserJockeyID[lRNo] = (int)PubF.ArrayNum(PubF.gArr, 7);
					gUserHORID[lRNo] = (int)PubF.ArrayNum(PubF.gArr, 8);
					gUserRaceTimeUpdate[lRNo] = (int)PubF.ArrayNum(PubF.gArr, 11);
				}
				else 
				{
					gUserRaceTime[lRNo] = 0;
					gUserJockeyID[lRNo] = 0;
					gUserHORID[lRNo] = 0;
					gUserRaceTimeUpdate[lRNo] = 0;
				}
			}	
		}
		else
		{
			// The single-race branch repeats the loop body for lRacNo alone, with no bounds check
			// on the key or data arrays.
			lRNo = lRacNo;
			if (PubF.gNewSave == B_TRUE)
				lTmpStr = PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString(gSaveUserRecKey[lRNo], ""));
			else
				lTmpStr = PubF.DecodeStr(PlayerPrefs.GetString(gSaveUserRecKey[lRNo], ""));
			PubF.gArr = PubF.getData2(lTmpStr, PubF.gSep);
			x = (int)PubF.ArrayNum(PubF.gArr, 2);
			if (x == lRNo)
			{
				gUserRaceTime[lRNo] = (long)PubF.ArrayNum(PubF.gArr, 3);
				gUserJockeyID[lRNo] = (int)PubF.ArrayNum(PubF.gArr, 7);
				gUserHORID[lRNo] = (int)PubF.ArrayNum(PubF.gArr, 8);
				gUserRaceTimeUpdate[lRNo] = (int)PubF.ArrayNum(PubF.gArr, 11);
			}
			else 
			{
				gUserRaceTime[lRNo] = 0;
				gUserJockeyID[lRNo] = 0;
				gUserHORID[lRNo] = 0;
				gUserRaceTimeUpdate[lRNo] = 0;
			}
		}
	}

	/// <summary>
	/// Works like getUserRecord on the gUserJ* arrays and gSaveUserJRecKey, but these records use a
	/// different layout.
	/// </summary>
	public static void getUserJRecord(int lRacNo)
	{
		bool B_TRUE = true;
		string lTmpStr = "";
		int lRNo;
		int x;
		
		if (lRacNo == 0)
		{
			lRNo = 1;
			for (lRNo=1; lRNo < HorseInfoF.gUserJRaceTime.Length; lRNo++)
			{
				if (PubF.gNewSave == B_TRUE)
					lTmpStr = PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString(gSaveUserJRecKey[lRNo], ""));
				else
					lTmpStr = PubF.DecodeStr(PlayerPrefs.GetString(gSaveUserJRecKey[lRNo], ""));
					
				PubF.gArr = PubF.getData2(lTmpStr, PubF.gSep);
				// Here the race number sits in field 3, and time, horse ID and update value come
				// from fields 4, 7 and 10.
				x = (int)PubF.ArrayNum(PubF.gArr, 3);
				if (x == lRNo)
				{
					gUserJRaceTime[lRNo] = (long)PubF.ArrayNum(PubF.gArr, 4);
					// The jockey ID is always set to 0 for these records, even when the record
					// matches.
					gUserJJockeyID[lRNo] = 0;
					gUserJHORID[lRNo] = (int)PubF.ArrayNum(PubF.gArr, 7);
					gUserJRaceTimeUpdate[lRNo] = (int)PubF.ArrayNum(PubF.gArr, 10);
				}
				else 
				{
					gUserJRaceTime[lRNo] = 0;
					gUserJJockeyID[lRNo] = 0;
					gUserJHORID[lRNo] = 0;
					gUserJRaceTimeUpdate[lRNo] = 0;
				}
			}	
		}
		else
		{
			lRNo = lRacNo;
			if (PubF.gNewSave == B_TRUE)
				lTmpStr = PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString(gSaveUserJRecKey[lRNo], ""));
			else
				lTmpStr = PubF.DecodeStr(PlayerPrefs.GetString(gSaveUserJRecKey[lRNo], ""));
			PubF.gArr = PubF.getData2(lTmpStr, PubF.gSep);
			x = (int)PubF.ArrayNum(PubF.gArr, 3);
			if (x == lRNo)
			{
				gUserJRaceTime[lRNo] = (long)PubF.ArrayNum(PubF.gArr, 4);
				gUserJJockeyID[lRNo] = 0;
				gUserJHORID[lRNo] = (int)PubF.ArrayNum(PubF.gArr, 7);
				gUserJRaceTimeUpdate[lRNo] = (int)PubF.ArrayNum(PubF.gArr, 10);
			}
			else 
			{
				gUserJRaceTime[lRNo] = 0;
				gUserJJockeyID[lRNo] = 0;
				gUserJHORID[lRNo] = 0;
				gUserJRaceTimeUpdate[lRNo] = 0;
			}
		}
	}	
	
	
	/// <summary>
	/// Writes every stored attribute of one horse slot as a single record, then refreshes its
	/// checksum and storage key.
	/// </summary>
	public static void SaveHorseInfo(int lHORID)
	{
		string lSaveStr = default(string);

		// The record starts with a random token. Every later field's position is fixed by this
		// order, so inserting or reordering a field shifts every later index.
		lSaveStr = PubF.RndShortStrNo() + PubF.gSep;
		
		// Names are passed through gStrToUTF8 before joining, as are the father and mother names
		// below.
		lSaveStr = lSaveStr + PubF.gStrToUTF8(gHORName[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORGrade[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORPoint[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORAge[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORAgeRace[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + gHORSex[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + gHORPeriod[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORWeight[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORBWeight1[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORBWeight2[lHORID])+ PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORStarting[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORTurnRound[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORControl[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORBMaxSpeed[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORMaxSpeed[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORBTopPower[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORTopPower[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORAddMaxSpeed[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORAddTopPower[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORDistance[lHORID])+ PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORMinDistance[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORMaxDistance[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORRunningMethod[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + gHORGoodRM[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORRMPos[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORHR[lHORID])+ PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORHair[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORHA[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORHB[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORHC[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORHD[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORItemALevel[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORItemBLevel[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORItemCLevel[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORItemDLevel[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORG1[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORG2[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORG3[lHORID])+ PubF.gSep;
		lSaveStr = lSaveStr + PubF.gStrToUTF8(gHORFather[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.gStrToUTF8(gHORMother[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORAllowTrain[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORBAllowTrain[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORCurTrain[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + gHORSpecialTrain[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + gHORTrainFinishTime[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORTrainSecond[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + gHORWinCupRace[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORStatus[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORAgeTrain[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORINT[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORFirst[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORSecond[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORThird[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORFourth[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORLost[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORRunDerby[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORisRacing[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORID[lHORID]) + PubF.gSep;
		// Two more random tokens sit between the horse ID and the birth date.
		lSaveStr = lSaveStr + PubF.RndShortStrNo() + PubF.gSep;
		lSaveStr = lSaveStr + PubF.RndShortStrNo() + PubF.gSep;
		lSaveStr = lSaveStr + gHORBornDate[lHORID]+ PubF.gSep;
		lSaveStr = lSaveStr + gHORHorseChampStr1[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + gHORHorseChampStr2[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + gHORHorseChampStr3[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + gHORHorseChampStr4[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + gHORHorseChampJStr1[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + gHORHorseChampJStr2[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + gHORHorseChampJStr3[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + gHORHorseChampJStr4[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORHorseChampType[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + gHORHorseChampRndNo[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORFoot[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORWHSNo[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + gHORBuyTrainRndNo[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + gHORBuyExtendRndNo[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gHORBuyExtendReady[lHORID]) + PubF.gSep;
		lSaveStr = lSaveStr + gHORBuyFireRndNo[lHORID] + PubF.gSep;
		lSaveStr = lSaveStr + gHORBuyFireOK[lHORID] + PubF.gSep;
		// The last field is also followed by a separator, like every other field.
		lSaveStr = lSaveStr + gHORBuyFireSecrityCode[lHORID] + PubF.gSep;
		
		// The checksum covers the whole string, random tokens included. It is kept only in memory
		// here; SaveSecurityInfo is what writes this array to storage.
		gSecHorseCheckSum[lHORID] = PubF.StrToAsc(lSaveStr);
		
		// The key is reassigned because SaveKeyData may have moved the record to a new key and
		// deleted the old one.
		gSaveHorseKey[lHORID] = SaveKeyData(gSaveHorseKey[lHORID], lSaveStr);
		
		SaveCheckHorseStr(lHORID);
	}

	/// <summary>
	/// Writes the security record: two random tokens, the credits, one checksum for each horse slot
	/// from 1 upward, and then two more random tokens.
	/// </summary>
	public static void SaveSecurityInfo()
	{
		string lSaveStr = default(string);
		int i;

		lSaveStr = PubF.RndShortStrNo() + PubF.gSep;
		lSaveStr = lSaveStr + PubF.RndShortStrNo() + PubF.gSep;
		lSaveStr = lSaveStr + PubF.CStr(gCredits) + PubF.gSep;
		
		// The index starts at 1 to match the slot numbering used by SaveHorseInfo; checksum slot 0
		// is never written.
		for (i=1; i < HorseInfoF.gSecHorseCheckSum.Length; i++)
			lSaveStr = lSaveStr + PubF.CStr(gSecHorseCheckSum[i]) + PubF.gSep;
		
		lSaveStr = lSaveStr + PubF.RndShortStrNo() + PubF.gSep;
		lSaveStr = lSaveStr + PubF.RndShortStrNo() + PubF.gSep;
		
		gSaveSecurityKey = SaveKeyData(gSaveSecurityKey, lSaveStr);
		
	}

	/// <summary>
	/// Reloads gSecHorseCheckSum from the security record. The positions match SaveSecurityInfo's
	/// order: indexes 0 and 1 hold the tokens and index 2 holds the credits.
	/// </summary>
	public static void getSecurityInfo()
	{
		bool B_TRUE = true;
		string lTmpStr = "";
		int i;
		
		if (PubF.gNewSave == B_TRUE)
			lTmpStr = PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString(gSaveSecurityKey, ""));
		else
			lTmpStr = PubF.DecodeStr(PlayerPrefs.GetString(gSaveSecurityKey, ""));
			
		PubF.gArr = PubF.getData2(lTmpStr, PubF.gSep);
		
		// Horse i's checksum is read from index 2+i; for example, horse 1 comes from index 3 and
		// horse 4 from index 6.
		for (i=1; i<HorseInfoF.gSecHorseCheckSum.Length; i++)
			gSecHorseCheckSum[i] = (long)PubF.ArrayNum(PubF.gArr, 3+(i-1));

	}

	/// <summary>
	/// Returns the credits stored at index 2 of the security record and leaves gSecHorseCheckSum
	/// unchanged, though PubF.gArr is still overwritten.
	/// </summary>
	public static long getSecurityCredits()
	{
		bool B_TRUE = true;
		string lTmpStr = "";
		long lCredits;
		
		if (PubF.gNewSave == B_TRUE)
			lTmpStr = PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString(gSaveSecurityKey, ""));
		else
			lTmpStr = PubF.DecodeStr(PlayerPrefs.GetString(gSaveSecurityKey, ""));
			
		PubF.gArr = PubF.getData2(lTmpStr, PubF.gSep);
		lCredits = (long)PubF.ArrayNum(PubF.gArr, 2);
		return lCredits;
	}
	
	/// <summary>
	/// Stores lSaveStr, encoded, and returns the key it now lives under. Callers must keep that
	/// key, or later reads look up the old key and find nothing.
	/// </summary>
	public static string SaveKeyData(string lKey, string lSaveStr)
	{
		bool B_TRUE = true;
		string lTmpStr = "";
		// When PubF.Int(PubF.Rnd()*2) yields 1, the record moves to a freshly generated key;
		// otherwise it overwrites the existing key.
		if (PubF.Int(PubF.Rnd()*2) == 1)
		{
			lTmpStr = lKey;
			lKey = genSaveKey();
			if (PubF.gNewSave == B_TRUE)
			{
				// The new key is written before the old one is deleted.
				PreviewLabs.NewPlayerPrefs.SetString(lKey, PubF.EncodeStr(lSaveStr));
				PreviewLabs.NewPlayerPrefs.DeleteKey(lTmpStr);
			}
			else
			{
				PlayerPrefs.SetString(lKey, PubF.EncodeStr(lSaveStr));
				PlayerPrefs.DeleteKey(lTmpStr);
			}
		}
		else
		{
			if (PubF.gNewSave == B_TRUE)
				PreviewLabs.NewPlayerPrefs.SetString(lKey, PubF.EncodeStr(lSaveStr));
			else
				PlayerPrefs.SetString(lKey, PubF.EncodeStr(lSaveStr));
		}
		return lKey;	
	}
	
	/// <summary>
	/// Loads all of the user's horses, retires slots that loaded as blank, and then makes sure the
	/// current horse and list start point are valid.
	/// </summary>
	public static void getAllHorse()
	{
		bool B_TRUE = true;
		int lHORNo;
		bool bContinue = false;
		
		bContinue = true;

		if (gUserNoofHorse > 0)
		{
			for (lHORNo = 1; lHORNo <= gUserNoofHorse;lHORNo++)
			{
				// Slots beyond the bounds of gHORName are skipped instead of loaded.
				if ((lHORNo>0) && (lHORNo<gHORName.Length))
					getHorseInfo(lHORNo);
			}
			while (bContinue == B_TRUE)
			{
				bContinue = false;
				// A slot whose ID, age, BAllowTrain and both BWeight values are all 0 is made
				// current and retired. The scan then restarts from slot 1 and rereads
				// gUserNoofHorse, so the loop stops only after a full pass finds no such slot.
				for (lHORNo = 1; lHORNo <= gUserNoofHorse;lHORNo++)
				{
					if ((lHORNo>0) && (lHORNo<gHORName.Length))
						if (gHORID[lHORNo] == 0 && gHORAge[lHORNo] == 0 && gHORBAllowTrain[lHORNo] == 0 && gHORBWeight1[lHORNo] == 0 && gHORBWeight2[lHORNo] == 0)
						{
							ChangeCurHORNo(lHORNo);
							RetireHorse();
							bContinue = true;
							break;
						}
				}
			}
			
			// Falls back to horse 1 if retirements or stale state left gCurHORNo outside 1 to
			// gUserNoofHorse.
			if (gCurHORNo < 1 || gCurHORNo > gUserNoofHorse)
				ChangeCurHORNo(1);
			
			// Runs only after the horse count and current horse are final.
			CalHorseListStartNo();
		}
	}
		
}
