/*
 * Sets up the runners for an online race or a "win horse" race by copying each entrant's horse,
 * silks and jockey from a "/"-separated string into the per-stand arrays in RunV. Both start
 * methods follow the same order: set the race conditions, fill every stand with a computer horse,
 * and overwrite the stands that belong to players. Each player horse is then adjusted for class
 * penalties, its stats are capped, and it is handed to computer control. Afterwards the methods
 * mark the player's own stand, call getRaceComputerHorse, give each horse a chance band through
 * getHorseChance, and call SaveCheckRacingHorseStr, in that order.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class MainF : MonoBehaviour
{
	/// <summary>
	/// Builds an online race from race list entry RunV.gRacNo. The stand times and computer horses
	/// use RunV.gRacClass, and the penalty rules use RunV.gRacINT, but this method never sets
	/// either one, so the caller must set both first. Player stands are those with a positive
	/// RaceListF.gOnlineUserID and the local player's stand RaceListF.gServerStandNo.
	/// </summary>
	public static void StartOnlineRun()
	{
		// isTrue is only compared with reducePower further down.
		bool isTrue = true;
		int stand = 0;
		bool reducePower = false;
		int penalty = 0;
		int speedBonus = 0;
		int powerBonus = 0;
		// gOnlineRun stays true through getHorseChance, so that method skips its branch for an
		// offline user horse.
		RunV.gOnlineRun = true;
		WinHorseF.gWinHorseRun = false;
		RunV.gFinishWait18 = false;
		// Column 4 of the race list row may not be a string, so it is coerced to one before
		// PubF.Val turns it into the distance; column 5 below is handled the same way for the
		// land.
		object distanceValue = ComHorseF.getRaceListValue(RunV.gRacNo, 4);
		if (!(distanceValue is string))
		{
			distanceValue = RuntimeServices.Coerce(distanceValue, typeof(string));
		}
		RunV.gRacDistance = (float)PubF.Val((string)distanceValue);
		object landValue = ComHorseF.getRaceListValue(RunV.gRacNo, 5);
		if (!(landValue is string))
		{
			landValue = RuntimeServices.Coerce(landValue, typeof(string));
		}
		RunV.gRacLand = (int)PubF.Val((string)landValue);
		// The fastest record and group are zeroed and the weather is fixed at 3. Stand time and
		// last time are computed from these values, so they have to be assigned first.
		RunV.gRacFastRecord = 0;
		RunV.gRacGroup = 0;
		RunV.gRacWeather = 3;
		RunV.gRacStandTime = MainF.getRacStandTime(RunV.gRacClass, RunV.gRacDistance, RunV.gRacLand);
		RunV.gRacLastTime = RunF.getRacLastTime(RunV.gRacDistance, RunV.gRacWeather);
		// gRacType starts at 0 and is raised to 1 only when a player stand enters the class 8,
		// gRacINT 1 branch.
		RunV.gRacType = 0;
		stand = 1;
		// The first pass puts a computer horse on every stand from 1 to gNoofRacingHorse and
		// clears its user ID. Stands with no player keep that runner, and only player stands carry
		// a non-zero ID afterwards.
		while (stand <= RunV.gNoofRacingHorse)
		{
			RunF.getComputerHorse(stand, RunV.gRacClass, (int)RunV.gRacDistance);
			RunV.gRacUserID[stand] = 0L;
			stand++;
		}
		stand = 1;
		while (stand <= RunV.gNoofRacingHorse)
		{
			// The local player's stand counts even when gOnlineUserID has no entry for it.
			if (RaceListF.gOnlineUserID[stand] > 0L || RaceListF.gServerStandNo == stand)
			{
				// Blue fire starts at 0 on every player stand and is set to 1 only for the local
				// stand below.
				RunV.gRacHORBlueFire[stand] = 0;
				if (RaceListF.gServerStandNo == stand)
				{
					// The local horse string comes straight from HorseInfoF without
					// PubF.DecodeStr. Other players' strings are decoded first.
					PubF.gArr = PubF.getData2(HorseInfoF.getOnlineHorseStr(), "/");
					RunV.gRacUserID[stand] = HorseInfoF.gUserID;
					// Blue fire needs both the buy-fire value and its code to be non-empty for the
					// current horse HorseInfoF.gCurHORNo.
					if (HorseInfoF.gHORBuyFireOK[HorseInfoF.gCurHORNo] != string.Empty && HorseInfoF.gHORBuyFireSecrityCode[HorseInfoF.gCurHORNo] != string.Empty)
					{
						RunV.gRacHORBlueFire[stand] = 1;
					}
				}
				else
				{
					PubF.gArr = PubF.getData2(PubF.DecodeStr(RaceListF.gOnlineHorseStr[stand]), "/");
					RunV.gRacUserID[stand] = RaceListF.gOnlineUserID[stand];
				}
				string[] gRacUserName = RunV.gRacUserName;
				int userNameIndex = stand;
				// Fields 0 to 13 of PubF.gArr hold the user name, the body, sleeve and cap styles
				// with three colours each, and the jockey ID.
				object userNameValue = PubF.ArrayStr(PubF.gArr, 0, true);
				if (!(userNameValue is string))
				{
					userNameValue = RuntimeServices.Coerce(userNameValue, typeof(string));
				}
				gRacUserName[userNameIndex] = (string)userNameValue;
				RunV.gRacUserBodyStyle[stand] = (int)PubF.ArrayNum(PubF.gArr, 1);
				RunV.gRacUserBodyColour0[stand] = (int)PubF.ArrayNum(PubF.gArr, 2);
				RunV.gRacUserBodyColour1[stand] = (int)PubF.ArrayNum(PubF.gArr, 3);
				RunV.gRacUserBodyColour2[stand] = (int)PubF.ArrayNum(PubF.gArr, 4);
				RunV.gRacUserSleeveStyle[stand] = (int)PubF.ArrayNum(PubF.gArr, 5);
				RunV.gRacUserSleeveColour0[stand] = (int)PubF.ArrayNum(PubF.gArr, 6);
				RunV.gRacUserSleeveColour1[stand] = (int)PubF.ArrayNum(PubF.gArr, 7);
				RunV.gRacUserSleeveColour2[stand] = (int)PubF.ArrayNum(PubF.gArr, 8);
				RunV.gRacUserCapStyle[stand] = (int)PubF.ArrayNum(PubF.gArr, 9);
				RunV.gRacUserCapColour0[stand] = (int)PubF.ArrayNum(PubF.gArr, 10);
				RunV.gRacUserCapColour1[stand] = (int)PubF.ArrayNum(PubF.gArr, 11);
				RunV.gRacUserCapColour2[stand] = (int)PubF.ArrayNum(PubF.gArr, 12);
				// The jockey ID from field 13 is used later to look up the jockey's name, grade
				// and running-method values.
				RunV.gRacUserJockeyID[stand] = (long)PubF.ArrayNum(PubF.gArr, 13);
				string[] gRacHORName = RunV.gRacHORName;
				int horseNameIndex = stand;
				object horseNameValue = PubF.ArrayStr(PubF.gArr, 14, true);
				if (!(horseNameValue is string))
				{
					horseNameValue = RuntimeServices.Coerce(horseNameValue, typeof(string));
				}
				gRacHORName[horseNameIndex] = (string)horseNameValue;
				RunV.gRacHORGrade[stand] = (int)PubF.ArrayNum(PubF.gArr, 15);
				RunV.gRacHORPoint[stand] = (int)PubF.ArrayNum(PubF.gArr, 16);
				RunV.gRacHORHR[stand] = (int)PubF.ArrayNum(PubF.gArr, 17);
				RunV.gRacHORHair[stand] = (int)PubF.ArrayNum(PubF.gArr, 18);
				RunV.gRacHORHA[stand] = (int)PubF.ArrayNum(PubF.gArr, 19);
				RunV.gRacHORHB[stand] = (int)PubF.ArrayNum(PubF.gArr, 20);
				RunV.gRacHORHC[stand] = (int)PubF.ArrayNum(PubF.gArr, 21);
				RunV.gRacHORHD[stand] = (int)PubF.ArrayNum(PubF.gArr, 22);
				RunV.gRacHORMaxSpeed[stand] = (int)PubF.ArrayNum(PubF.gArr, 23);
				RunV.gRacHORBMaxSpeed[stand] = (int)PubF.ArrayNum(PubF.gArr, 24);
				// Field 25 is added to the base max speed from field 23. Field 28 is added in the
				// same way to the top power from field 26.
				speedBonus = (int)PubF.ArrayNum(PubF.gArr, 25);
				RunV.gRacHORMaxSpeed[stand] = RunV.gRacHORMaxSpeed[stand] + speedBonus;
				RunV.gRacHORTopPower[stand] = (int)PubF.ArrayNum(PubF.gArr, 26);
				RunV.gRacHORBTopPower[stand] = (int)PubF.ArrayNum(PubF.gArr, 27);
				powerBonus = (int)PubF.ArrayNum(PubF.gArr, 28);
				RunV.gRacHORTopPower[stand] = RunV.gRacHORTopPower[stand] + powerBonus;
				// Starting, control and turn-round are raw values here. After the penalty is
				// chosen they are raised by the HA to HD fields, capped at 100, then reduced by
				// the penalty.
				RunV.gRacHORStarting[stand] = (int)PubF.ArrayNum(PubF.gArr, 29);
				RunV.gRacHORControl[stand] = (int)PubF.ArrayNum(PubF.gArr, 30);
				RunV.gRacHORTurnRound[stand] = (int)PubF.ArrayNum(PubF.gArr, 31);
				string[] gRacHORPeriod = RunV.gRacHORPeriod;
				int periodIndex = stand;
				object periodValue = PubF.ArrayStr(PubF.gArr, 32, false);
				if (!(periodValue is string))
				{
					periodValue = RuntimeServices.Coerce(periodValue, typeof(string));
				}
				gRacHORPeriod[periodIndex] = (string)periodValue;
				RunV.gRacHORAge[stand] = (int)PubF.ArrayNum(PubF.gArr, 33);
				RunV.gRacHORNoofRace[stand] = (int)PubF.ArrayNum(PubF.gArr, 34);
				RunV.gRacHORWeight[stand] = (int)PubF.ArrayNum(PubF.gArr, 35);
				RunV.gRacHORBWeight1[stand] = (int)PubF.ArrayNum(PubF.gArr, 36);
				RunV.gRacHORBWeight2[stand] = (int)PubF.ArrayNum(PubF.gArr, 37);
				// CalHorseWT works from the stand number alone, so it has to run after the weights
				// in fields 35 to 37 are stored for this stand.
				RunV.gRacHORWT[stand] = RunF.CalHorseWT(stand);
				RunV.gRacHORDistance[stand] = (float)PubF.ArrayNum(PubF.gArr, 38);
				RunV.gRacHORMinDistance[stand] = (int)PubF.ArrayNum(PubF.gArr, 39);
				RunV.gRacHORMaxDistance[stand] = (int)PubF.ArrayNum(PubF.gArr, 40);
				RunV.gRacHORG1[stand] = (int)PubF.ArrayNum(PubF.gArr, 41);
				RunV.gRacHORG2[stand] = (int)PubF.ArrayNum(PubF.gArr, 42);
				RunV.gRacHORG3[stand] = (int)PubF.ArrayNum(PubF.gArr, 43);
				// Good-distance strings, green, dirt and rain do not come from the string. They
				// get fixed values: empty, 0, 3 and 3.
				RunV.gRacHORGoodGreenDistance[stand] = string.Empty;
				RunV.gRacHORGoodDirtDistance[stand] = string.Empty;
				RunV.gRacHORGoodRaceNo[stand] = string.Empty;
				RunV.gRacHORGreen[stand] = 0;
				RunV.gRacHORDirt[stand] = 3;
				RunV.gRacHORRain[stand] = 3;
				string[] gRacHORBRunningMethod = RunV.gRacHORBRunningMethod;
				int runningMethodIndex = stand;
				object runningMethodValue = PubF.ArrayStr(PubF.gArr, 44, false);
				if (!(runningMethodValue is string))
				{
					runningMethodValue = RuntimeServices.Coerce(runningMethodValue, typeof(string));
				}
				gRacHORBRunningMethod[runningMethodIndex] = (string)runningMethodValue;
				RunV.gRacHORRunningMethod[stand] = (int)PubF.ArrayNum(PubF.gArr, 45);
				RunV.gRacHORRMPos[stand] = (int)PubF.ArrayNum(PubF.gArr, 46);
				RunV.gRacHORFoot[stand] = (int)PubF.ArrayNum(PubF.gArr, 47);
				// Max power is derived from the preferred distance in field 38, not from the
				// string.
				RunV.gRacHORMaxPower[stand] = RunF.getDefaultMaxPower(RunV.gRacHORDistance[stand]);
				// reducePower and penalty are declared outside the loop, so they must be cleared
				// for each stand. Otherwise the previous horse's values would carry over.
				reducePower = false;
				penalty = 0;
				// When class is 8 and gRacINT is 1, the points thresholds are 160 and 150 and the
				// grade cut-off is 6, and no top power is removed. Each penalty is a base of 20,
				// 15, 10 or 5 plus PubF.Int(PubF.Rnd() * 11). For example, a horse with 155 points
				// fails the >160 test and passes >150, so its base is 15.
				if (RunV.gRacClass == 8 && RunV.gRacINT == 1)
				{
					RunV.gRacType = 1;
					if (RunV.gRacHORPoint[stand] > 160)
					{
						penalty = (int)(20 + PubF.Int(PubF.Rnd() * 11));
					}
					else if (RunV.gRacHORPoint[stand] > 150)
					{
						penalty = (int)(15 + PubF.Int(PubF.Rnd() * 11));
					}
					else if (RunV.gRacHORGrade[stand] < 6)
					{
						penalty = (int)(10 + PubF.Int(PubF.Rnd() * 11));
					}
					else
					{
						penalty = (int)(5 + PubF.Int(PubF.Rnd() * 11));
					}
				}
				else if (RunV.gRacClass == 8)
				{
					if (RunV.gRacHORPoint[stand] > 140)
					{
						reducePower = true;
						penalty = (int)(20 + PubF.Int(PubF.Rnd() * 11));
					}
					else if (RunV.gRacHORPoint[stand] > 130)
					{
						penalty = (int)(15 + PubF.Int(PubF.Rnd() * 11));
					}
					else if (RunV.gRacHORGrade[stand] < 5)
					{
						penalty = (int)(10 + PubF.Int(PubF.Rnd() * 11));
					}
					else
					{
						penalty = (int)(5 + PubF.Int(PubF.Rnd() * 11));
					}
				}
				else if (RunV.gRacClass == 7)
				{
					if (RunV.gRacHORPoint[stand] > 110)
					{
						reducePower = true;
						penalty = (int)(20 + PubF.Int(PubF.Rnd() * 11));
					}
					else if (RunV.gRacHORPoint[stand] > 100)
					{
						penalty = (int)(15 + PubF.Int(PubF.Rnd() * 11));
					}
					else
					{
						penalty = (int)(5 + PubF.Int(PubF.Rnd() * 11));
					}
				}
				// The jockey name is built with RuntimeServices.op_Addition from PubF.gLang as a
				// string and the jockey table value in column PubF.gJockeyArrID.
				RunV.gRacUserJockeyName[stand] = RuntimeServices.op_Addition(PubF.CStr(PubF.gLang), ComHorseF.getJockeyValue((int)RunV.gRacUserJockeyID[stand], PubF.gJockeyArrID));
				int[] gRacUserJockeyGrade = RunV.gRacUserJockeyGrade;
				int jockeyGradeIndex = stand;
				// The jockey grade comes from column 0 and running-method values RM1 to RM4 from
				// columns 6 to 9. Each is coerced to a string and passed through PubF.Val.
				object jockeyGradeValue = ComHorseF.getJockeyValue((int)RunV.gRacUserJockeyID[stand], 0);
				if (!(jockeyGradeValue is string))
				{
					jockeyGradeValue = RuntimeServices.Coerce(jockeyGradeValue, typeof(string));
				}
				gRacUserJockeyGrade[jockeyGradeIndex] = (int)PubF.Val((string)jockeyGradeValue);
				int[] gRacUserJockeyRM = RunV.gRacUserJockeyRM1;
				int jockeyRM1Index = stand;
				object jockeyRM1Value = ComHorseF.getJockeyValue((int)RunV.gRacUserJockeyID[stand], 6);
				if (!(jockeyRM1Value is string))
				{
					jockeyRM1Value = RuntimeServices.Coerce(jockeyRM1Value, typeof(string));
				}
				gRacUserJockeyRM[jockeyRM1Index] = (int)PubF.Val((string)jockeyRM1Value);
				int[] gRacUserJockeyRM2 = RunV.gRacUserJockeyRM2;
				int jockeyRM2Index = stand;
				object jockeyRM2Value = ComHorseF.getJockeyValue((int)RunV.gRacUserJockeyID[stand], 7);
				if (!(jockeyRM2Value is string))
				{
					jockeyRM2Value = RuntimeServices.Coerce(jockeyRM2Value, typeof(string));
				}
				gRacUserJockeyRM2[jockeyRM2Index] = (int)PubF.Val((string)jockeyRM2Value);
				int[] gRacUserJockeyRM3 = RunV.gRacUserJockeyRM3;
				int jockeyRM3Index = stand;
				object jockeyRM3Value = ComHorseF.getJockeyValue((int)RunV.gRacUserJockeyID[stand], 8);
				if (!(jockeyRM3Value is string))
				{
					jockeyRM3Value = RuntimeServices.Coerce(jockeyRM3Value, typeof(string));
				}
				gRacUserJockeyRM3[jockeyRM3Index] = (int)PubF.Val((string)jockeyRM3Value);
				int[] gRacUserJockeyRM4 = RunV.gRacUserJockeyRM4;
				int jockeyRM4Index = stand;
				object jockeyRM4Value = ComHorseF.getJockeyValue((int)RunV.gRacUserJockeyID[stand], 9);
				if (!(jockeyRM4Value is string))
				{
					jockeyRM4Value = RuntimeServices.Coerce(jockeyRM4Value, typeof(string));
				}
				gRacUserJockeyRM4[jockeyRM4Index] = (int)PubF.Val((string)jockeyRM4Value);
				// Every player horse, the local one included, is set to computer control, and the
				// control view is turned off.
				RunV.gRacComputerControl[stand] = true;
				RunV.gRacControlView = false;
				RunV.gRacRunStandNo[stand] = stand;
				// The 10-point top power cut comes before the copy into gRacRunTopPower, so the
				// running value already includes it.
				if (reducePower == isTrue)
				{
					RunV.gRacHORTopPower[stand] -= 10;
				}
				RunV.gRacRunTopPower[stand] = RunV.gRacHORTopPower[stand];
				// Starting becomes starting + HB + 3 × HD, capped at 100. For example, 70 + 5 + 3
				// × 10 = 105 gives 100. Control uses HC and turn-round uses HA in the same way.
				RunV.gRacHORStarting[stand] = RunV.gRacHORStarting[stand] + RunV.gRacHORHB[stand] + RunV.gRacHORHD[stand] * 3;
				if (RunV.gRacHORStarting[stand] > 100)
				{
					RunV.gRacHORStarting[stand] = 100;
				}
				RunV.gRacHORControl[stand] = RunV.gRacHORControl[stand] + RunV.gRacHORHB[stand] + RunV.gRacHORHC[stand] * 3;
				if (RunV.gRacHORControl[stand] > 100)
				{
					RunV.gRacHORControl[stand] = 100;
				}
				RunV.gRacHORTurnRound[stand] = RunV.gRacHORTurnRound[stand] + RunV.gRacHORHB[stand] + RunV.gRacHORHA[stand] * 3;
				if (RunV.gRacHORTurnRound[stand] > 100)
				{
					RunV.gRacHORTurnRound[stand] = 100;
				}
				// The penalty is taken after the cap, so it is subtracted from at most 100. Each
				// stat then has a floor of 10. For example, 100 − 25 = 75, and 12 − 20 = −8, which
				// becomes 10.
				if (penalty > 0)
				{
					RunV.gRacHORStarting[stand] -= penalty;
					RunV.gRacHORControl[stand] -= penalty;
					RunV.gRacHORTurnRound[stand] -= penalty;
					if (RunV.gRacHORStarting[stand] < 10)
					{
						RunV.gRacHORStarting[stand] = 10;
					}
					if (RunV.gRacHORControl[stand] < 10)
					{
						RunV.gRacHORControl[stand] = 10;
					}
					if (RunV.gRacHORTurnRound[stand] < 10)
					{
						RunV.gRacHORTurnRound[stand] = 10;
					}
				}
			}
			stand++;
		}
		// getHorseChance reads gRacUserControlHorse and gOnlineRun, so both are set before the
		// three closing calls.
		RunV.gRacUserControlHorse = RaceListF.gServerStandNo;
		MainF.getRaceComputerHorse();
		MainF.getHorseChance();
		MainF.SaveCheckRacingHorseStr();
	}

	/// <summary>
	/// Builds a win-horse race from entry WinHorseF.gSelectWinHorse. Unlike StartOnlineRun, it sets
	/// class, gRacINT, distance and land itself, decodes every player string, finds the local stand
	/// by user ID, and gives no blue fire. The per-stand parsing, penalties and caps are the same
	/// as in StartOnlineRun.
	/// </summary>
	public static void StartWinHorse()
	{
		bool isTrue = true;
		int stand = 0;
		bool reducePower = false;
		int penalty = 0;
		int speedBonus = 0;
		int powerBonus = 0;
		RunV.gOnlineRun = true;
		WinHorseF.gWinHorseRun = true;
		RunV.gFinishWait18 = false;
		// Class and gRacINT have to be set before getRacStandTime and the computer-horse pass,
		// because both read RunV.gRacClass.
		RunV.gRacClass = WinHorseF.gWHSClass[WinHorseF.gSelectWinHorse];
		RunV.gRacINT = WinHorseF.gWHSINT[WinHorseF.gSelectWinHorse];
		RunV.gRacDistance = WinHorseF.gWHSDistance[WinHorseF.gSelectWinHorse];
		RunV.gRacLand = WinHorseF.gWHSLand[WinHorseF.gSelectWinHorse];
		RunV.gRacFastRecord = 0;
		RunV.gRacGroup = 0;
		RunV.gRacWeather = 3;
		RunV.gRacStandTime = MainF.getRacStandTime(RunV.gRacClass, RunV.gRacDistance, RunV.gRacLand);
		RunV.gRacLastTime = RunF.getRacLastTime(RunV.gRacDistance, RunV.gRacWeather);
		RunV.gRacType = 0;
		// The server stand is cleared and then set to whichever stand holds HorseInfoF.gUserID. If
		// no stand matches, it stays 0, and so does gRacUserControlHorse.
		RaceListF.gServerStandNo = 0;
		stand = 1;
		while (stand <= RunV.gNoofRacingHorse)
		{
			RunF.getComputerHorse(stand, RunV.gRacClass, (int)RunV.gRacDistance);
			RunV.gRacUserID[stand] = 0L;
			stand++;
		}
		stand = 1;
		while (stand <= RunV.gNoofRacingHorse)
		{
			// Only stands with a positive online user ID are overwritten. Unlike the online run,
			// there is no extra test for the local stand.
			if (RaceListF.gOnlineUserID[stand] > 0L)
			{
				if (RaceListF.gOnlineUserID[stand] == HorseInfoF.gUserID)
				{
					RaceListF.gServerStandNo = stand;
				}
				// Every entry, the local player's included, is read from the decoded RaceListF
				// string.
				PubF.gArr = PubF.getData2(PubF.DecodeStr(RaceListF.gOnlineHorseStr[stand]), "/");
				RunV.gRacUserID[stand] = RaceListF.gOnlineUserID[stand];
				string[] gRacUserName = RunV.gRacUserName;
				int userNameIndex = stand;
				object userNameValue = PubF.ArrayStr(PubF.gArr, 0, true);
				if (!(userNameValue is string))
				{
					userNameValue = RuntimeServices.Coerce(userNameValue, typeof(string));
				}
				gRacUserName[userNameIndex] = (string)userNameValue;
				RunV.gRacUserBodyStyle[stand] = (int)PubF.ArrayNum(PubF.gArr, 1);
				RunV.gRacUserBodyColour0[stand] = (int)PubF.ArrayNum(PubF.gArr, 2);
				RunV.gRacUserBodyColour1[stand] = (int)PubF.ArrayNum(PubF.gArr, 3);
				RunV.gRacUserBodyColour2[stand] = (int)PubF.ArrayNum(PubF.gArr, 4);
				RunV.gRacUserSleeveStyle[stand] = (int)PubF.ArrayNum(PubF.gArr, 5);
				RunV.gRacUserSleeveColour0[stand] = (int)PubF.ArrayNum(PubF.gArr, 6);
				RunV.gRacUserSleeveColour1[stand] = (int)PubF.ArrayNum(PubF.gArr, 7);
				RunV.gRacUserSleeveColour2[stand] = (int)PubF.ArrayNum(PubF.gArr, 8);
				RunV.gRacUserCapStyle[stand] = (int)PubF.ArrayNum(PubF.gArr, 9);
				RunV.gRacUserCapColour0[stand] = (int)PubF.ArrayNum(PubF.gArr, 10);
				RunV.gRacUserCapColour1[stand] = (int)PubF.ArrayNum(PubF.gArr, 11);
				RunV.gRacUserCapColour2[stand] = (int)PubF.ArrayNum(PubF.gArr, 12);
				RunV.gRacUserJockeyID[stand] = (long)PubF.ArrayNum(PubF.gArr, 13);
				string[] gRacHORName = RunV.gRacHORName;
				int horseNameIndex = stand;
				object horseNameValue = PubF.ArrayStr(PubF.gArr, 14, true);
				if (!(horseNameValue is string))
				{
					horseNameValue = RuntimeServices.Coerce(horseNameValue, typeof(string));
				}
				gRacHORName[horseNameIndex] = (string)horseNameValue;
				RunV.gRacHORGrade[stand] = (int)PubF.ArrayNum(PubF.gArr, 15);
				RunV.gRacHORPoint[stand] = (int)PubF.ArrayNum(PubF.gArr, 16);
				RunV.gRacHORHR[stand] = (int)PubF.ArrayNum(PubF.gArr, 17);
				RunV.gRacHORHair[stand] = (int)PubF.ArrayNum(PubF.gArr, 18);
				RunV.gRacHORHA[stand] = (int)PubF.ArrayNum(PubF.gArr, 19);
				RunV.gRacHORHB[stand] = (int)PubF.ArrayNum(PubF.gArr, 20);
				RunV.gRacHORHC[stand] = (int)PubF.ArrayNum(PubF.gArr, 21);
				RunV.gRacHORHD[stand] = (int)PubF.ArrayNum(PubF.gArr, 22);
				RunV.gRacHORMaxSpeed[stand] = (int)PubF.ArrayNum(PubF.gArr, 23);
				RunV.gRacHORBMaxSpeed[stand] = (int)PubF.ArrayNum(PubF.gArr, 24);
				speedBonus = (int)PubF.ArrayNum(PubF.gArr, 25);
				RunV.gRacHORMaxSpeed[stand] = RunV.gRacHORMaxSpeed[stand] + speedBonus;
				RunV.gRacHORTopPower[stand] = (int)PubF.ArrayNum(PubF.gArr, 26);
				RunV.gRacHORBTopPower[stand] = (int)PubF.ArrayNum(PubF.gArr, 27);
				powerBonus = (int)PubF.ArrayNum(PubF.gArr, 28);
				RunV.gRacHORTopPower[stand] = RunV.gRacHORTopPower[stand] + powerBonus;
				RunV.gRacHORStarting[stand] = (int)PubF.ArrayNum(PubF.gArr, 29);
				RunV.gRacHORControl[stand] = (int)PubF.ArrayNum(PubF.gArr, 30);
				RunV.gRacHORTurnRound[stand] = (int)PubF.ArrayNum(PubF.gArr, 31);
				string[] gRacHORPeriod = RunV.gRacHORPeriod;
				int periodIndex = stand;
				object periodValue = PubF.ArrayStr(PubF.gArr, 32, false);
				if (!(periodValue is string))
				{
					periodValue = RuntimeServices.Coerce(periodValue, typeof(string));
				}
				gRacHORPeriod[periodIndex] = (string)periodValue;
				RunV.gRacHORAge[stand] = (int)PubF.ArrayNum(PubF.gArr, 33);
				RunV.gRacHORNoofRace[stand] = (int)PubF.ArrayNum(PubF.gArr, 34);
				RunV.gRacHORWeight[stand] = (int)PubF.ArrayNum(PubF.gArr, 35);
				RunV.gRacHORBWeight1[stand] = (int)PubF.ArrayNum(PubF.gArr, 36);
				RunV.gRacHORBWeight2[stand] = (int)PubF.ArrayNum(PubF.gArr, 37);
				RunV.gRacHORWT[stand] = RunF.CalHorseWT(stand);
				RunV.gRacHORDistance[stand] = (float)PubF.ArrayNum(PubF.gArr, 38);
				RunV.gRacHORMinDistance[stand] = (int)PubF.ArrayNum(PubF.gArr, 39);
				RunV.gRacHORMaxDistance[stand] = (int)PubF.ArrayNum(PubF.gArr, 40);
				RunV.gRacHORG1[stand] = (int)PubF.ArrayNum(PubF.gArr, 41);
				RunV.gRacHORG2[stand] = (int)PubF.ArrayNum(PubF.gArr, 42);
				RunV.gRacHORG3[stand] = (int)PubF.ArrayNum(PubF.gArr, 43);
				RunV.gRacHORGoodGreenDistance[stand] = string.Empty;
				RunV.gRacHORGoodDirtDistance[stand] = string.Empty;
				RunV.gRacHORGoodRaceNo[stand] = string.Empty;
				RunV.gRacHORGreen[stand] = 0;
				RunV.gRacHORDirt[stand] = 3;
				RunV.gRacHORRain[stand] = 3;
				string[] gRacHORBRunningMethod = RunV.gRacHORBRunningMethod;
				int runningMethodIndex = stand;
				object runningMethodValue = PubF.ArrayStr(PubF.gArr, 44, false);
				if (!(runningMethodValue is string))
				{
					runningMethodValue = RuntimeServices.Coerce(runningMethodValue, typeof(string));
				}
				gRacHORBRunningMethod[runningMethodIndex] = (string)runningMethodValue;
				RunV.gRacHORRunningMethod[stand] = (int)PubF.ArrayNum(PubF.gArr, 45);
				RunV.gRacHORRMPos[stand] = (int)PubF.ArrayNum(PubF.gArr, 46);
				RunV.gRacHORFoot[stand] = (int)PubF.ArrayNum(PubF.gArr, 47);
				// Blue fire is always 0 in this mode, whatever HorseInfoF holds.
				RunV.gRacHORBlueFire[stand] = 0;
				RunV.gRacHORMaxPower[stand] = RunF.getDefaultMaxPower(RunV.gRacHORDistance[stand]);
				reducePower = false;
				penalty = 0;
				// The penalty tiers, top power cut, stat caps and floor of 10 below are the same
				// as in StartOnlineRun.
				if (RunV.gRacClass == 8 && RunV.gRacINT == 1)
				{
					RunV.gRacType = 1;
					if (RunV.gRacHORPoint[stand] > 160)
					{
						penalty = (int)(20 + PubF.Int(PubF.Rnd() * 11));
					}
					else if (RunV.gRacHORPoint[stand] > 150)
					{
						penalty = (int)(15 + PubF.Int(PubF.Rnd() * 11));
					}
					else if (RunV.gRacHORGrade[stand] < 6)
					{
						penalty = (int)(10 + PubF.Int(PubF.Rnd() * 11));
					}
					else
					{
						penalty = (int)(5 + PubF.Int(PubF.Rnd() * 11));
					}
				}
				else if (RunV.gRacClass == 8)
				{
					if (RunV.gRacHORPoint[stand] > 140)
					{
						reducePower = true;
						penalty = (int)(20 + PubF.Int(PubF.Rnd() * 11));
					}
					else if (RunV.gRacHORPoint[stand] > 130)
					{
						penalty = (int)(15 + PubF.Int(PubF.Rnd() * 11));
					}
					else if (RunV.gRacHORGrade[stand] < 5)
					{
						penalty = (int)(10 + PubF.Int(PubF.Rnd() * 11));
					}
					else
					{
						penalty = (int)(5 + PubF.Int(PubF.Rnd() * 11));
					}
				}
				else if (RunV.gRacClass == 7)
				{
					if (RunV.gRacHORPoint[stand] > 110)
					{
						reducePower = true;
						penalty = (int)(20 + PubF.Int(PubF.Rnd() * 11));
					}
					else if (RunV.gRacHORPoint[stand] > 100)
					{
						penalty = (int)(15 + PubF.Int(PubF.Rnd() * 11));
					}
					else
					{
						penalty = (int)(5 + PubF.Int(PubF.Rnd() * 11));
					}
				}
				RunV.gRacUserJockeyName[stand] = RuntimeServices.op_Addition(PubF.CStr(PubF.gLang), ComHorseF.getJockeyValue((int)RunV.gRacUserJockeyID[stand], PubF.gJockeyArrID));
				int[] gRacUserJockeyGrade = RunV.gRacUserJockeyGrade;
				int jockeyGradeIndex = stand;
				object jockeyGradeValue = ComHorseF.getJockeyValue((int)RunV.gRacUserJockeyID[stand], 0);
				if (!(jockeyGradeValue is string))
				{
					jockeyGradeValue = RuntimeServices.Coerce(jockeyGradeValue, typeof(string));
				}
				gRacUserJockeyGrade[jockeyGradeIndex] = (int)PubF.Val((string)jockeyGradeValue);
				int[] gRacUserJockeyRM = RunV.gRacUserJockeyRM1;
				int jockeyRM1Index = stand;
				object jockeyRM1Value = ComHorseF.getJockeyValue((int)RunV.gRacUserJockeyID[stand], 6);
				if (!(jockeyRM1Value is string))
				{
					jockeyRM1Value = RuntimeServices.Coerce(jockeyRM1Value, typeof(string));
				}
				gRacUserJockeyRM[jockeyRM1Index] = (int)PubF.Val((string)jockeyRM1Value);
				int[] gRacUserJockeyRM2 = RunV.gRacUserJockeyRM2;
				int jockeyRM2Index = stand;
				object jockeyRM2Value = ComHorseF.getJockeyValue((int)RunV.gRacUserJockeyID[stand], 7);
				if (!(jockeyRM2Value is string))
				{
					jockeyRM2Value = RuntimeServices.Coerce(jockeyRM2Value, typeof(string));
				}
				gRacUserJockeyRM2[jockeyRM2Index] = (int)PubF.Val((string)jockeyRM2Value);
				int[] gRacUserJockeyRM3 = RunV.gRacUserJockeyRM3;
				int jockeyRM3Index = stand;
				object jockeyRM3Value = ComHorseF.getJockeyValue((int)RunV.gRacUserJockeyID[stand], 8);
				if (!(jockeyRM3Value is string))
				{
					jockeyRM3Value = RuntimeServices.Coerce(jockeyRM3Value, typeof(string));
				}
				gRacUserJockeyRM3[jockeyRM3Index] = (int)PubF.Val((string)jockeyRM3Value);
				int[] gRacUserJockeyRM4 = RunV.gRacUserJockeyRM4;
				int jockeyRM4Index = stand;
				object jockeyRM4Value = ComHorseF.getJockeyValue((int)RunV.gRacUserJockeyID[stand], 9);
				if (!(jockeyRM4Value is string))
				{
					jockeyRM4Value = RuntimeServices.Coerce(jockeyRM4Value, typeof(string));
				}
				gRacUserJockeyRM4[jockeyRM4Index] = (int)PubF.Val((string)jockeyRM4Value);
				RunV.gRacComputerControl[stand] = true;
				RunV.gRacControlView = false;
				RunV.gRacRunStandNo[stand] = stand;
				if (reducePower == isTrue)
				{
					RunV.gRacHORTopPower[stand] -= 10;
				}
				RunV.gRacRunTopPower[stand] = RunV.gRacHORTopPower[stand];
				RunV.gRacHORStarting[stand] = RunV.gRacHORStarting[stand] + RunV.gRacHORHB[stand] + RunV.gRacHORHD[stand] * 3;
				if (RunV.gRacHORStarting[stand] > 100)
				{
					RunV.gRacHORStarting[stand] = 100;
				}
				RunV.gRacHORControl[stand] = RunV.gRacHORControl[stand] + RunV.gRacHORHB[stand] + RunV.gRacHORHC[stand] * 3;
				if (RunV.gRacHORControl[stand] > 100)
				{
					RunV.gRacHORControl[stand] = 100;
				}
				RunV.gRacHORTurnRound[stand] = RunV.gRacHORTurnRound[stand] + RunV.gRacHORHB[stand] + RunV.gRacHORHA[stand] * 3;
				if (RunV.gRacHORTurnRound[stand] > 100)
				{
					RunV.gRacHORTurnRound[stand] = 100;
				}
				if (penalty > 0)
				{
					RunV.gRacHORStarting[stand] -= penalty;
					RunV.gRacHORControl[stand] -= penalty;
					RunV.gRacHORTurnRound[stand] -= penalty;
					if (RunV.gRacHORStarting[stand] < 10)
					{
						RunV.gRacHORStarting[stand] = 10;
					}
					if (RunV.gRacHORControl[stand] < 10)
					{
						RunV.gRacHORControl[stand] = 10;
					}
					if (RunV.gRacHORTurnRound[stand] < 10)
					{
						RunV.gRacHORTurnRound[stand] = 10;
					}
				}
			}
			stand++;
		}
		// If the local user was not found, this is 0, so getHorseChance's user-horse branch can
		// match no stand.
		RunV.gRacUserControlHorse = RaceListF.gServerStandNo;
		MainF.getRaceComputerHorse();
		MainF.getHorseChance();
		MainF.SaveCheckRacingHorseStr();
	}

	/// <summary>
	/// Gives every stand a chance band in gRacHORChance from its rank in MainF.SortHorseChance. A
	/// lower rank gives a lower band, from 1 up to 5, and PubF.Rnd decides between two neighbouring
	/// bands.
	/// </summary>
	public static void getHorseChance()
	{
		int stand = 0;
		stand = 1;
		while (stand <= RunV.gNoofRacingHorse)
		{
			// rank is the value SortHorseChance returns for this stand, and the tests below treat
			// 1 and 2 as the top pair.
			int rank = MainF.SortHorseChance(stand);
			if (rank == 1 || rank == 2)
			{
				RunV.gRacHORChance[stand] = 1;
			}
			else if (rank == 3 || rank == 4)
			{
				// Ranks 3 and 4 get band 1 when PubF.Int(PubF.Rnd() * 3) equals 1, and band 2
				// otherwise.
				if (PubF.Int(PubF.Rnd() * 3) == 1)
				{
					RunV.gRacHORChance[stand] = 1;
				}
				else
				{
					RunV.gRacHORChance[stand] = 2;
				}
			}
			else if (rank == 5 || rank == 6)
			{
				// Ranks 5 and 6 get band 2 when PubF.Int(PubF.Rnd() * 4) equals 1, and band 3
				// otherwise.
				if (PubF.Int(PubF.Rnd() * 4) == 1)
				{
					RunV.gRacHORChance[stand] = 2;
				}
				else
				{
					RunV.gRacHORChance[stand] = 3;
				}
			}
			else if (stand == RunV.gRacUserControlHorse && !RunV.gOnlineRun)
			{
				if (PubF.Int(PubF.Rnd() * 4) == 1)
				{
					RunV.gRacHORChance[stand] = 2;
				}
				else
				{
					RunV.gRacHORChance[stand] = 3;
				}
			}
			else if (PubF.Int(PubF.Rnd() * 3) == 1)
			{
				RunV.gRacHORChance[stand] = 4;
			}
			else
			{
				RunV.gRacHORChance[stand] = 5;
			}
			stand++;
		}
	}
}
