public partial class HorseInfoF : UnityEngine.MonoBehaviour
{
	private static string CoerceToString (object value)
	{
		if (!(value is string)) value = Boo.Lang.Runtime.RuntimeServices.Coerce(value, typeof(string));
		return (string)value;
	}
	
	/// <summary>
	/// Loads one horse's saved record into the static per-horse arrays at index lHORID, repairs
	/// out-of-range values, and settles a horse that was saved while still marked as racing. If the
	/// id is out of range, the stored text is empty, or its checksum does not match, the method
	/// returns and the arrays keep whatever they held before.
	/// </summary>
	public static void getHorseInfo (int lHORID)
	{
		// Slot 0 is never loaded. The upper bound comes from gHORName alone, so every other gHOR
		// array must be at least as long.
		if (lHORID > 0 && lHORID < gHORName.Length) {
			string data = string.Empty;
			bool invalid = false;
			// PubF.gNewSave selects which preference store is read. A missing key yields the empty
			// default, which is then passed through PubF.DecodeStr.
			if (PubF.gNewSave) data = PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString(gSaveHorseKey[lHORID], string.Empty)); else data = PubF.DecodeStr(UnityEngine.PlayerPrefs.GetString(gSaveHorseKey[lHORID], string.Empty));
			// An empty record or a PubF.StrToAsc value that differs from the stored
			// gSecHorseCheckSum for this slot marks the record invalid. An invalid record skips
			// every assignment and save below.
			if (data == string.Empty) invalid = true; else if (PubF.StrToAsc(data) != gSecHorseCheckSum[lHORID]) invalid = true;
			if (!invalid) {
				// The split fields are kept in the shared static PubF.gArr. Every read from it
				// finishes before CheckHorseValid and the save calls run, so nothing after that
				// point depends on it still holding this record.
				PubF.gArr = PubF.getData2(data, PubF.gSep);
				gHORName[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 1, true));
				gHORGrade[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 2);
				gHORPoint[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 3);
				gHORAge[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 4);
				gHORAgeRace[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 5);
				gHORSex[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 6, false));
				gHORPeriod[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 7, false));
				gHORWeight[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 8);
				gHORBWeight1[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 9);
				gHORBWeight2[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 10);
				gHORStarting[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 11);
				gHORTurnRound[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 12);
				gHORControl[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 13);
				gHORBMaxSpeed[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 14);
				gHORMaxSpeed[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 15);
				gHORBTopPower[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 16);
				gHORTopPower[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 17);
				gHORAddMaxSpeed[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 18);
				gHORAddTopPower[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 19);
				gHORDistance[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 20);
				gHORMinDistance[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 21);
				gHORMaxDistance[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 22);
				gHORRunningMethod[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 23);
				gHORGoodRM[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 24, false));
				gHORRMPos[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 25);
				gHORHR[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 26);
				// The value from field 26 only counts if it is in 1..12; otherwise it becomes 6.
				// For example, 0 or 13 both load as 6.
				if (gHORHR[lHORID] < 1 || gHORHR[lHORID] > 12) gHORHR[lHORID] = 6;
				gHORHair[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 27);
				// The value from field 27 only counts if it is in 1..6; otherwise it becomes 5.
				if (gHORHair[lHORID] < 1 || gHORHair[lHORID] > 6) gHORHair[lHORID] = 5;
				gHORHA[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 28);
				gHORHB[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 29);
				gHORHC[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 30);
				gHORHD[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 31);
				gHORItemALevel[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 32);
				gHORItemBLevel[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 33);
				gHORItemCLevel[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 34);
				gHORItemDLevel[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 35);
				gHORG1[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 36);
				gHORG2[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 37);
				gHORG3[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 38);
				gHORFather[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 39, true));
				gHORMother[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 40, true));
				gHORAllowTrain[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 41);
				gHORBAllowTrain[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 42);
				gHORCurTrain[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 43);
				gHORSpecialTrain[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 44, false));
				gHORTrainFinishTime[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 45, false));
				gHORTrainSecond[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 46);
				gHORWinCupRace[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 47, false));
				gHORStatus[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 48);
				gHORAgeTrain[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 49);
				gHORINT[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 50);
				gHORFirst[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 51);
				gHORSecond[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 52);
				gHORThird[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 53);
				gHORFourth[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 54);
				gHORLost[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 55);
				gHORRunDerby[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 56);
				gHORisRacing[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 57);
				gHORID[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 58);
				// Field reading resumes at index 61 after field 58.
				gHORBornDate[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 61, false));
				gHORHorseChampStr1[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 62, false));
				gHORHorseChampStr2[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 63, false));
				gHORHorseChampStr3[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 64, false));
				gHORHorseChampStr4[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 65, false));
				gHORHorseChampJStr1[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 66, false));
				gHORHorseChampJStr2[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 67, false));
				gHORHorseChampJStr3[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 68, false));
				gHORHorseChampJStr4[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 69, false));
				gHORHorseChampType[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 70);
				gHORHorseChampRndNo[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 71, false));
				gHORFoot[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 72);
				gHORWHSNo[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 73);
				gHORBuyTrainRndNo[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 74, false));
				gHORBuyExtendRndNo[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 75, false));
				gHORBuyExtendReady[lHORID] = (int)PubF.ArrayNum(PubF.gArr, 76);
				gHORBuyFireRndNo[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 77, false));
				gHORBuyFireOK[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 78, false));
				gHORBuyFireSecrityCode[lHORID] = CoerceToString(PubF.ArrayStr(PubF.gArr, 79, false));
				// Clamping runs before the racing settlement, so the penalties below start from
				// values that are already within range.
				CheckHorseValid(lHORID);
				// A record saved with gHORisRacing at 1 is settled as a lost race. The horse gains
				// a race, six training-age units and a loss, and takes stat penalties. The flag is
				// then cleared, the user loss count rises, and everything is saved. Any other
				// record is passed to SaveCheckHorseStr instead.
				if (gHORisRacing[lHORID] == 1) {
					getUserCredits();
					gHORAgeRace[lHORID] = gHORAgeRace[lHORID] + 1;
					gHORAgeTrain[lHORID] = gHORAgeTrain[lHORID] + 6;
					// Training age rolls over at 60 into one year of age. For example, 57 + 6 = 63
					// becomes 3, and age goes up by one but never past 10.
					if (gHORAgeTrain[lHORID] >= 60) {
						gHORAgeTrain[lHORID] = gHORAgeTrain[lHORID] - 60;
						gHORAge[lHORID] = gHORAge[lHORID] + 1;
						if (gHORAge[lHORID] >= 10) gHORAge[lHORID] = 10;
					}
					// Each call to a TrainF helper receives the current value and a negative
					// amount. The helpers for speed and top power also receive the period, race
					// age and base value. Each helper's return value replaces the stored stat.
					gHORStarting[lHORID] = TrainF.AddControl(gHORStarting[lHORID], -15);
					gHORTurnRound[lHORID] = TrainF.AddControl(gHORTurnRound[lHORID], -15);
					gHORControl[lHORID] = TrainF.AddControl(gHORControl[lHORID], -15);
					gHORMaxSpeed[lHORID] = TrainF.AddHorseSpeed(gHORPeriod[lHORID], gHORAgeRace[lHORID], gHORMaxSpeed[lHORID], gHORBMaxSpeed[lHORID], -8);
					gHORTopPower[lHORID] = TrainF.AddTopPower(gHORPeriod[lHORID], gHORAgeRace[lHORID], gHORTopPower[lHORID], gHORBTopPower[lHORID], -30);
					gHORAllowTrain[lHORID] = TrainF.AddAllowTrain(gHORAllowTrain[lHORID], gHORBAllowTrain[lHORID], -5);
					gHORLost[lHORID] = gHORLost[lHORID] + 1;
					gHORisRacing[lHORID] = 0;
					// Both gHORBuyFire text fields are emptied when the race is settled.
					gHORBuyFireOK[lHORID] = string.Empty;
					gHORBuyFireSecrityCode[lHORID] = string.Empty;
					gUserLost++;
					// The user record, horse, user, security and system data are saved in this
					// order, with ReEncodeData between the user and security saves and DataSave
					// last.
					SaveUserRecordStr();
					SaveHorseInfo (lHORID);
					SaveUserInfo();
					ReEncodeData();
					SaveSecurityInfo();
					SaveSystemInfo();
					DataSave();
				}
				else SaveCheckHorseStr (lHORID);
			}
		}
	}
	
	/// <summary>
	/// Forces one horse's loaded values into allowed ranges and keeps dependent values consistent
	/// with each other. It changes only the arrays at index lHORID and returns nothing.
	/// </summary>
	public static void CheckHorseValid (int lHORID)
	{
		// A grade outside 3..6 becomes 3. The grade is fixed first because the speed and power
		// limits below depend on it.
		if (gHORGrade[lHORID] < 3 || gHORGrade[lHORID] > 6) gHORGrade[lHORID] = 3;
		if (gHORStarting[lHORID] > 80) gHORStarting[lHORID] = 80;
		if (gHORTurnRound[lHORID] > 80) gHORTurnRound[lHORID] = 80;
		if (gHORControl[lHORID] > 80) gHORControl[lHORID] = 80;
		if (gHORGrade[lHORID] == 3) {
			// A base value over the grade's limit is reset to a figure below that limit, not to
			// the limit itself. For example, at grade 3 a base max speed of 990 becomes 979. The
			// current value is then capped at the base value.
			if (gHORBMaxSpeed[lHORID] > 984) gHORBMaxSpeed[lHORID] = 979;
			if (gHORMaxSpeed[lHORID] > gHORBMaxSpeed[lHORID]) gHORMaxSpeed[lHORID] = gHORBMaxSpeed[lHORID];
			if (gHORBTopPower[lHORID] > 375) gHORBTopPower[lHORID] = 345;
			if (gHORTopPower[lHORID] > gHORBTopPower[lHORID]) gHORTopPower[lHORID] = gHORBTopPower[lHORID];
		}
		if (gHORGrade[lHORID] == 4) {
			if (gHORBMaxSpeed[lHORID] > 987) gHORBMaxSpeed[lHORID] = 982;
			if (gHORMaxSpeed[lHORID] > gHORBMaxSpeed[lHORID]) gHORMaxSpeed[lHORID] = gHORBMaxSpeed[lHORID];
			if (gHORBTopPower[lHORID] > 375) gHORBTopPower[lHORID] = 345;
			if (gHORTopPower[lHORID] > gHORBTopPower[lHORID]) gHORTopPower[lHORID] = gHORBTopPower[lHORID];
		}
		if (gHORGrade[lHORID] == 5) {
			if (gHORBMaxSpeed[lHORID] > 987) gHORBMaxSpeed[lHORID] = 982;
			if (gHORMaxSpeed[lHORID] > gHORBMaxSpeed[lHORID]) gHORMaxSpeed[lHORID] = gHORBMaxSpeed[lHORID];
			if (gHORBTopPower[lHORID] > 380) gHORBTopPower[lHORID] = 350;
			if (gHORTopPower[lHORID] > gHORBTopPower[lHORID]) gHORTopPower[lHORID] = gHORBTopPower[lHORID];
		}
		if (gHORGrade[lHORID] == 6) {
			if (gHORBMaxSpeed[lHORID] > 990) gHORBMaxSpeed[lHORID] = 983;
			if (gHORMaxSpeed[lHORID] > gHORBMaxSpeed[lHORID]) gHORMaxSpeed[lHORID] = gHORBMaxSpeed[lHORID];
			if (gHORBTopPower[lHORID] > 382) gHORBTopPower[lHORID] = 352;
			if (gHORTopPower[lHORID] > gHORBTopPower[lHORID]) gHORTopPower[lHORID] = gHORBTopPower[lHORID];
		}
		// Values over these limits are reset to 0 rather than capped.
		if (gHORAddMaxSpeed[lHORID] > 2) gHORAddMaxSpeed[lHORID] = 0;
		if (gHORAddTopPower[lHORID] > 50) gHORAddTopPower[lHORID] = 0;
		// Minimum distance must be 1000 to 1800 in steps of 200, and any other value becomes 0.
		// The maximum below may also be 2000 to 2400.
		switch (gHORMinDistance[lHORID]) {
			case 1000:
			case 1200:
			case 1400:
			case 1600:
			case 1800:
				break;
			default:
				gHORMinDistance[lHORID] = 0;
				break;
		}
		switch (gHORMaxDistance[lHORID]) {
			case 1000:
			case 1200:
			case 1400:
			case 1600:
			case 1800:
			case 2000:
			case 2200:
			case 2400:
				break;
			default:
				gHORMaxDistance[lHORID] = 0;
				break;
		}
		// A 0 means the saved value was rejected. If both ends are 0, the range becomes
		// 1000..1200. If only one end is 0, it copies the other end. gHORDistance is reset to the
		// minimum only when one of these repairs happens.
		if (gHORMinDistance[lHORID] == 0 && gHORMaxDistance[lHORID] == 0) {
			gHORMinDistance[lHORID] = 1000;
			gHORMaxDistance[lHORID] = 1200;
			gHORDistance[lHORID] = gHORMinDistance[lHORID];
		}
		else {
			if (gHORMinDistance[lHORID] == 0) {
				gHORMinDistance[lHORID] = gHORMaxDistance[lHORID];
				gHORDistance[lHORID] = gHORMinDistance[lHORID];
			}
			else {
				if (gHORMaxDistance[lHORID] == 0) {
					gHORMaxDistance[lHORID] = gHORMinDistance[lHORID];
					gHORDistance[lHORID] = gHORMinDistance[lHORID];
				}
			}
		}
		// An inverted range collapses to the maximum. For example, min 1800 and max 1200 become
		// 1200..1200, and distance also becomes 1200.
		if (gHORMinDistance[lHORID] > gHORMaxDistance[lHORID]) {
			gHORMinDistance[lHORID] = gHORMaxDistance[lHORID];
			gHORDistance[lHORID] = gHORMinDistance[lHORID];
		}
		// Running method must be 1..4; anything else becomes 1.
		switch (gHORRunningMethod[lHORID]) {
			case 1:
			case 2:
			case 3:
			case 4:
				break;
			default:
				gHORRunningMethod[lHORID] = 1;
				break;
		}
		string goodRM = gHORGoodRM[lHORID];
		// The accepted strings are the ten ascending runs of consecutive digits from 1 to 4.
		// Anything else is replaced by PubF.CStr of the running method, which at this point is
		// already in 1..4.
		if (!(goodRM == "1" || goodRM == "12" || goodRM == "123" || goodRM == "1234" || goodRM == "2" || goodRM == "23" || goodRM == "234" || goodRM == "3" || goodRM == "34" || goodRM == "4")) gHORGoodRM[lHORID] = PubF.CStr(gHORRunningMethod[lHORID]);
		// Each running method has a minimum position. If the position is below it, it is raised
		// one step past that minimum. For example, method 3 with position 2 becomes 5.
		int runningMethod = gHORRunningMethod[lHORID];
		if (runningMethod == 1) {
			if (gHORRMPos[lHORID] < 1) gHORRMPos[lHORID] = 2;
		}
		else if (runningMethod == 2) {
			if (gHORRMPos[lHORID] < 2) gHORRMPos[lHORID] = 3;
		}
		else if (runningMethod == 3) {
			if (gHORRMPos[lHORID] < 4) gHORRMPos[lHORID] = 5;
		}
		else if (runningMethod == 4) if (gHORRMPos[lHORID] < 6) gHORRMPos[lHORID] = 7;
		// Base allowed training is capped at 15, and the current value is capped at the base.
		if (gHORBAllowTrain[lHORID] > 15) gHORBAllowTrain[lHORID] = 15;
		if (gHORAllowTrain[lHORID] > gHORBAllowTrain[lHORID]) gHORAllowTrain[lHORID] = gHORBAllowTrain[lHORID];
		// Item levels are capped at 5 before gHORHA..gHORHD are capped. That order keeps each of
		// gHORHA..gHORHD at or below the matching final item level.
		if (gHORItemALevel[lHORID] > 5) gHORItemALevel[lHORID] = 5;
		if (gHORItemBLevel[lHORID] > 5) gHORItemBLevel[lHORID] = 5;
		if (gHORItemCLevel[lHORID] > 5) gHORItemCLevel[lHORID] = 5;
		if (gHORItemDLevel[lHORID] > 5) gHORItemDLevel[lHORID] = 5;
		if (gHORHA[lHORID] > gHORItemALevel[lHORID]) gHORHA[lHORID] = gHORItemALevel[lHORID];
		if (gHORHB[lHORID] > gHORItemBLevel[lHORID]) gHORHB[lHORID] = gHORItemBLevel[lHORID];
		if (gHORHC[lHORID] > gHORItemCLevel[lHORID]) gHORHC[lHORID] = gHORItemCLevel[lHORID];
		if (gHORHD[lHORID] > gHORItemDLevel[lHORID]) gHORHD[lHORID] = gHORItemDLevel[lHORID];
	}
}
