/*
 * Settles a finished race for the player's current horse and turns mouse presses on race screens
 * into button flags. RaceFinishProc finds the user-controlled horse's place in the result arrays
 * and uses getAddPoint to get its new rating. It then ages the horse, applies random stat changes
 * chosen by its status, may grant a special-train code and tallies place counters. Finally it
 * works out credit winnings, saves everything and publishes result fields. All state is shared
 * through the static HorseInfoF and RunV tables, indexed by HorseInfoF.gCurHORNo for the horse and
 * by place or race horse number for race data. MouseDown reads the pointer once per call and sets
 * press fields according to race status and whether the result screen is showing.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class MainF : MonoBehaviour
{
	/// <summary>
	/// Expects RunV.gRacRunResult to hold, for each 1-based place, the racing horse number that
	/// finished there, and HorseInfoF.gCurHORNo to name the player's horse. It loads that horse
	/// first, then mutates the HorseInfoF arrays, then saves. Only after the saves does it build
	/// lHorseChange from the old and new values.
	/// </summary>
	public virtual void RaceFinishProc()
	{
		var lYes = true;
		var lResult = default(int);
		var lWinRun = default(int);
		var lGetINT = 0;
		var lGetG1 = 0;
		var lGetG2 = 0;
		var lGetG3 = 0;
		var lGetFirst = 0;
		var lGetSecond = 0;
		var lGetThird = 0;
		var lGetLost = 0;
		var lOldHORAge = default(int);
		var lOldHORWeight = default(int);
		var lOldHORStarting = default(int);
		var lOldHORTurnRound = default(int);
		var lOldHORControl = default(int);
		var lOldHORSpeed = default(int);
		var lOldHORPower = default(int);
		var lOldHORAddMaxSpeed = default(int);
		var lOldHORAddTopPower = default(int);
		var lOldHORAllowTrain = default(int);
		var lHORCheckStatus = default(int);
		var lRanStarting = default(int);
		var lRanTurnRound = default(int);
		var lRanControl = default(int);
		var lRanSpeed = default(int);
		var lRanPower = default(int);
		var lRanAllowTrain = default(int);
		var lRanHORPoint = default(int);
		var lRanHORControl = default(int);
		var lOKBuySpecialTrain = default(bool);
		PubF.gRndSeed = string.Empty;
		gHaveCreditsX2 = 0;
		// These loads must come before anything reads the HorseInfoF arrays, because the old-value
		// snapshots taken below are what the stat updates and lHorseChange compare against.
		HorseInfoF.getUserRecordStr();
		HorseInfoF.getHorseFromCheckStr(HorseInfoF.gCurHORNo);
		lSaveRecordTime = 0;
		// Scans places 1 to gNoofRacingHorse for the user's horse. If it is not found, lResult
		// stays 0, which counts as a loss below and takes getAddPoint's default penalty.
		for (lWinRun = 1; lWinRun <= RunV.gNoofRacingHorse; lWinRun++)
		{
			if (RunV.gRacRunResult[lWinRun] == RunV.gRacUserControlHorse)
			{
				lResult = lWinRun;
				break;
			}
		}
		// A dead heat moves the user's horse up one place, and only one step. Times 70.2 and 70.2
		// for places 1 and 2 turn a second place into a first. A tie of places 2 and 3 turns a
		// third into a second, never into a first.
		if (lResult == 2 && RunV.gRacRunTime[RunV.gRacRunResult[1]] == RunV.gRacRunTime[RunV.gRacRunResult[2]])
		{
			lResult = 1;
		}
		else if (lResult == 3 && RunV.gRacRunTime[RunV.gRacRunResult[2]] == RunV.gRacRunTime[RunV.gRacRunResult[3]])
		{
			lResult = 2;
		}
		{
			var lPlace = lResult;
			switch (lPlace)
			{
			// A win adds the INT counter when gRacINT is 1 and exactly one grade counter chosen by
			// class: 8 or 9 give G1, 7 gives G2 and any other class gives G3.
			case 1:
				if (RunV.gRacINT == 1)
				{
					lGetINT = 1;
				}
				{
					var lRaceClass = RunV.gRacClass;
					switch (lRaceClass)
					{
					case 8:
					case 9:
						lGetG1 = 1;
						break;
					case 7:
						lGetG2 = 1;
						break;
					default:
						lGetG3 = 1;
						break;
					}
				}
				lGetFirst = 1;
				break;
			case 2:
				lGetSecond = 1;
				break;
			case 3:
				lGetThird = 1;
				break;
			default:
				lGetLost = 1;
				break;
			}
		}
		// Only a win can qualify. Class 8 needs a non-INT race, rating above 130 and at least two
		// G1 wins. Class 7 needs above 99 and two G2 wins. Every other class, class 9 included,
		// needs above 79 and two G3 wins. The grade counts read here do not yet include this race,
		// since they are added later.
		lOKBuySpecialTrain = false;
		if (lResult == 1)
		{
			if (RunV.gRacClass == 8)
			{
				if (RunV.gRacINT != 1 && HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] > 130 && HorseInfoF.gHORG1[HorseInfoF.gCurHORNo] >= 2)
				{
					lOKBuySpecialTrain = true;
				}
			}
			else if (RunV.gRacClass == 7)
			{
				if (HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] > 99 && HorseInfoF.gHORG2[HorseInfoF.gCurHORNo] >= 2)
				{
					lOKBuySpecialTrain = true;
				}
			}
			else
			{
				if (HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] > 79 && HorseInfoF.gHORG3[HorseInfoF.gCurHORNo] >= 2)
				{
					lOKBuySpecialTrain = true;
				}
			}
		}
		// Snapshots of the pre-race values; the TrainF updates take them as the base and the
		// lHorseChange comparison at the end uses them as the "before" side.
		lOldHORPoint = HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo];
		lOldHORAge = HorseInfoF.gHORAge[HorseInfoF.gCurHORNo];
		lOldHORWeight = HorseInfoF.gHORWeight[HorseInfoF.gCurHORNo];
		lOldHORStarting = HorseInfoF.gHORStarting[HorseInfoF.gCurHORNo];
		lOldHORTurnRound = HorseInfoF.gHORTurnRound[HorseInfoF.gCurHORNo];
		lOldHORControl = HorseInfoF.gHORControl[HorseInfoF.gCurHORNo];
		lOldHORSpeed = HorseInfoF.gHORMaxSpeed[HorseInfoF.gCurHORNo];
		lOldHORPower = HorseInfoF.gHORTopPower[HorseInfoF.gCurHORNo];
		lOldHORAddMaxSpeed = HorseInfoF.gHORAddMaxSpeed[HorseInfoF.gCurHORNo];
		lOldHORAddTopPower = HorseInfoF.gHORAddTopPower[HorseInfoF.gCurHORNo];
		lOldHORAllowTrain = HorseInfoF.gHORAllowTrain[HorseInfoF.gCurHORNo];
		// The status is computed before gHORAgeRace is incremented, so it reflects the horse as it
		// entered this race.
		lHORCheckStatus = RunF.CheckHorseStatus(HorseInfoF.gHORAgeRace[HorseInfoF.gCurHORNo], HorseInfoF.gHORPeriod[HorseInfoF.gCurHORNo], HorseInfoF.gHORAge[HorseInfoF.gCurHORNo]);
		// The winner's margin comes from the place-1 horse's gRacRunWinDistance, whatever place
		// the user got. The power ratio uses the user horse's current and top power.
		HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] = getAddPoint(lResult, lOldHORPoint, HorseInfoF.gHORG1[HorseInfoF.gCurHORNo], HorseInfoF.gHORG2[HorseInfoF.gCurHORNo], HorseInfoF.gHORG3[HorseInfoF.gCurHORNo], RunV.gRacRunWinDistance[RunV.gRacRunResult[1]], RunV.gRacRunCurTopPower[RunV.gRacUserControlHorse], RunV.gRacRunTopPower[RunV.gRacUserControlHorse]);
		HorseInfoF.gHORAgeRace[HorseInfoF.gCurHORNo] = HorseInfoF.gHORAgeRace[HorseInfoF.gCurHORNo] + 1;
		// Each race adds 6 to gHORAgeTrain and each 60 rolls over into one year of age, capped at
		// 10. Example: 57 + 6 = 63, which becomes 3 and adds a year.
		HorseInfoF.gHORAgeTrain[HorseInfoF.gCurHORNo] = HorseInfoF.gHORAgeTrain[HorseInfoF.gCurHORNo] + 6;
		if (HorseInfoF.gHORAgeTrain[HorseInfoF.gCurHORNo] >= 60)
		{
			HorseInfoF.gHORAgeTrain[HorseInfoF.gCurHORNo] = HorseInfoF.gHORAgeTrain[HorseInfoF.gCurHORNo] - 60;
			lOldHORAge++;
			if (lOldHORAge >= 10)
			{
				lOldHORAge = 10;
			}
		}
		HorseInfoF.gHORAge[HorseInfoF.gCurHORNo] = lOldHORAge;
		{
			// Picks stat deltas by status: case 1 is mildest, case 2 harsher, and any other status
			// gives fixed negative deltas for every stat. In cases 1 and 2 the three control-type
			// deltas are non-negative rolls. Example: if PubF.Int(PubF.Rnd()*3) returns 1 on a
			// special-train win, lRanSpeed is -(1+12) = -13.
			var lStatus = lHORCheckStatus;
			switch (lStatus)
			{
			case 1:
				lRanStarting = -6;
				lRanTurnRound = -3;
				if (lResult == 1)
				{
					if (lOKBuySpecialTrain == lYes)
					{
						lRanSpeed = (int) ((PubF.Int(PubF.Rnd()*3)+12)*-1);
						lRanPower = (int) ((PubF.Int(PubF.Rnd()*30)+60)*-1);
					}
					else if (RunV.gRacClass == 8)
					{
						lRanSpeed = (int) ((PubF.Int(PubF.Rnd()*3)+10)*-1);
						lRanPower = (int) ((PubF.Int(PubF.Rnd()*30)+50)*-1);
					}
					else if (RunV.gRacClass == 7)
					{
						lRanSpeed = (int) ((PubF.Int(PubF.Rnd()*3)+6)*-1);
						lRanPower = (int) ((PubF.Int(PubF.Rnd()*30)+40)*-1);
					}
					else
					{
						lRanSpeed = (int) ((PubF.Int(PubF.Rnd()*3)+3)*-1);
						lRanPower = (int) ((PubF.Int(PubF.Rnd()*20)+20)*-1);
					}
					lRanAllowTrain = -5;
				}
				else
				{
					lRanSpeed = (int) ((PubF.Int(PubF.Rnd()*3)+2)*-1);
					lRanPower = (int) ((PubF.Int(PubF.Rnd()*15)+15)*-1);
					lRanAllowTrain = -3;
				}
				lRanControl = (int) PubF.Int(PubF.Rnd()*5);
				lRanHORPoint = (int) PubF.Int(PubF.Rnd()*5);
				lRanHORControl = (int) PubF.Int(PubF.Rnd()*5);
				break;
			case 2:
				lRanStarting = -8;
				lRanTurnRound = -5;
				if (lResult == 1)
				{
					if (lOKBuySpecialTrain == lYes)
					{
						lRanSpeed = (int) ((PubF.Int(PubF.Rnd()*3)+10)*-1);
						lRanPower = (int) ((PubF.Int(PubF.Rnd()*30)+50)*-1);
					}
					else if (RunV.gRacClass == 8)
					{
						lRanSpeed = (int) ((PubF.Int(PubF.Rnd()*3)+8)*-1);
						lRanPower = (int) ((PubF.Int(PubF.Rnd()*25)+40)*-1);
					}
					else if (RunV.gRacClass == 7)
					{
						lRanSpeed = (int) ((PubF.Int(PubF.Rnd()*3)+5)*-1);
						lRanPower = (int) ((PubF.Int(PubF.Rnd()*20)+30)*-1);
					}
					else
					{
						lRanSpeed = (int) ((PubF.Int(PubF.Rnd()*3)+2)*-1);
						lRanPower = (int) ((PubF.Int(PubF.Rnd()*15)+15)*-1);
					}
					lRanAllowTrain = -4;
				}
				else
				{
					lRanSpeed = (int) ((PubF.Int(PubF.Rnd()*3)+2)*-1);
					lRanPower = (int) ((PubF.Int(PubF.Rnd()*10)+12)*-1);
					lRanAllowTrain = -2;
				}
				lRanControl = (int) PubF.Int(PubF.Rnd()*3);
				lRanHORPoint = (int) PubF.Int(PubF.Rnd()*3);
				lRanHORControl = (int) PubF.Int(PubF.Rnd()*3);
				break;
			default:
				lRanStarting = -15;
				lRanTurnRound = -10;
				lRanControl = (int) ((PubF.Int(PubF.Rnd()*4)+2)*-1);
				lRanHORPoint = (int) ((PubF.Int(PubF.Rnd()*4)+2)*-1);
				lRanHORControl = (int) ((PubF.Int(PubF.Rnd()*4)+2)*-1);
				lRanSpeed = (int) ((PubF.Int(PubF.Rnd()*10)+11)*-1);
				lRanPower = (int) ((PubF.Int(PubF.Rnd()*51)+50)*-1);
				lRanAllowTrain = -8;
				break;
			}
		}
		// A horse whose allow-train value was already below zero gets extra losses on top of the
		// status deltas. Example: status 1 with a class 7 win goes from lRanStarting -6 and
		// lRanAllowTrain -5 to -56 and -10.
		if (lOldHORAllowTrain < 0)
		{
			lRanStarting = lRanStarting - 50;
			lRanTurnRound = lRanTurnRound - 30;
			lRanControl = (int) (lRanControl - 		(PubF.Int(PubF.Rnd()*10)+5));
			lRanHORPoint = (int) (lRanHORPoint - 		(PubF.Int(PubF.Rnd()*10)+5));
			lRanHORControl = (int) (lRanHORControl - 		(PubF.Int(PubF.Rnd()*10)+5));
			lRanSpeed = (int) (lRanSpeed - 		(PubF.Int(PubF.Rnd()*10)+20));
			lRanPower = (int) (lRanPower - 		(PubF.Int(PubF.Rnd()*51)+50));
			lRanAllowTrain = lRanAllowTrain - 5;
		}
		// lRanStarting and lRanTurnRound feed the weight change. lRanControl updates Starting,
		// lRanHORPoint updates TurnRound and lRanHORControl updates Control, so the delta names do
		// not match the stats they change.
		HorseInfoF.gHORWeight[HorseInfoF.gCurHORNo] = TrainF.AddWeight(lOldHORWeight, lRanStarting, lRanTurnRound);
		HorseInfoF.gHORStarting[HorseInfoF.gCurHORNo] = TrainF.AddControl(lOldHORStarting, lRanControl);
		HorseInfoF.gHORTurnRound[HorseInfoF.gCurHORNo] = TrainF.AddControl(lOldHORTurnRound, lRanHORPoint);
		HorseInfoF.gHORControl[HorseInfoF.gCurHORNo] = TrainF.AddControl(lOldHORControl, lRanHORControl);
		// The race count passed to both calls is the value already incremented above, plus one.
		HorseInfoF.gHORMaxSpeed[HorseInfoF.gCurHORNo] = TrainF.AddHorseSpeed(HorseInfoF.gHORPeriod[HorseInfoF.gCurHORNo], HorseInfoF.gHORAgeRace[HorseInfoF.gCurHORNo]+1, lOldHORSpeed, HorseInfoF.gHORBMaxSpeed[HorseInfoF.gCurHORNo], lRanSpeed);
		HorseInfoF.gHORTopPower[HorseInfoF.gCurHORNo] = TrainF.AddTopPower(HorseInfoF.gHORPeriod[HorseInfoF.gCurHORNo], HorseInfoF.gHORAgeRace[HorseInfoF.gCurHORNo]+1, lOldHORPower, HorseInfoF.gHORBTopPower[HorseInfoF.gCurHORNo], lRanPower);
		HorseInfoF.gHORAllowTrain[HorseInfoF.gCurHORNo] = TrainF.AddAllowTrain(lOldHORAllowTrain, HorseInfoF.gHORBAllowTrain[HorseInfoF.gCurHORNo], lRanAllowTrain);
		// The added max-speed and top-power bonuses are cleared after every race, win or lose.
		HorseInfoF.gHORAddMaxSpeed[HorseInfoF.gCurHORNo] = 0;
		HorseInfoF.gHORAddTopPower[HorseInfoF.gCurHORNo] = 0;
		// Each of the four item levels rises by one when its own PubF.Int(PubF.Rnd()*2) roll is 1,
		// and none goes past 5.
		if (PubF.Int(PubF.Rnd()*2) == 1 && HorseInfoF.gHORItemALevel[HorseInfoF.gCurHORNo] < 5)
		{
			HorseInfoF.gHORItemALevel[HorseInfoF.gCurHORNo] = HorseInfoF.gHORItemALevel[HorseInfoF.gCurHORNo] + 1;
		}
		if (PubF.Int(PubF.Rnd()*2) == 1 && HorseInfoF.gHORItemBLevel[HorseInfoF.gCurHORNo] < 5)
		{
			HorseInfoF.gHORItemBLevel[HorseInfoF.gCurHORNo] = HorseInfoF.gHORItemBLevel[HorseInfoF.gCurHORNo] + 1;
		}
		if (PubF.Int(PubF.Rnd()*2) == 1 && HorseInfoF.gHORItemCLevel[HorseInfoF.gCurHORNo] < 5)
		{
			HorseInfoF.gHORItemCLevel[HorseInfoF.gCurHORNo] = HorseInfoF.gHORItemCLevel[HorseInfoF.gCurHORNo] + 1;
		}
		if (PubF.Int(PubF.Rnd()*2) == 1 && HorseInfoF.gHORItemDLevel[HorseInfoF.gCurHORNo] < 5)
		{
			HorseInfoF.gHORItemDLevel[HorseInfoF.gCurHORNo] = HorseInfoF.gHORItemDLevel[HorseInfoF.gCurHORNo] + 1;
		}
		// The special-train code is cleared every race. Only a winner that did not meet the
		// lOKBuySpecialTrain test can get a new one, and only on a roll of 1 from
		// PubF.Int(PubF.Rnd()*3).
		HorseInfoF.gHORSpecialTrain[HorseInfoF.gCurHORNo] = string.Empty;
		if (lResult == 1 && lOKBuySpecialTrain == false && 		PubF.Int(PubF.Rnd()*3) == 1)
		{
			var lRanSpecialTrain = default(int);
			// A roll of 8 gives code "1", 2–3 give "3" and 4–5 give "2". Any other value rolls
			// again from 1 to 3 to pick "5", "18" or "13". Each code is stored through
			// PubF.EncodeStr.
			lRanSpecialTrain = (int) PubF.Int(PubF.Rnd()*20);
			if (lRanSpecialTrain == 8)
			{
				HorseInfoF.gHORSpecialTrain[HorseInfoF.gCurHORNo] = PubF.EncodeStr("1");
			}
			else if (lRanSpecialTrain >= 2 && lRanSpecialTrain <= 3)
			{
				HorseInfoF.gHORSpecialTrain[HorseInfoF.gCurHORNo] = PubF.EncodeStr("3");
			}
			else if (lRanSpecialTrain >= 4 && lRanSpecialTrain <= 5)
			{
				HorseInfoF.gHORSpecialTrain[HorseInfoF.gCurHORNo] = PubF.EncodeStr("2");
			}
			else
			{
				lRanSpecialTrain = (int) (PubF.Int(PubF.Rnd()*3)+1);
				if (lRanSpecialTrain == 1)
				{
					HorseInfoF.gHORSpecialTrain[HorseInfoF.gCurHORNo] = PubF.EncodeStr("5");
				}
				else if (lRanSpecialTrain == 2)
				{
					HorseInfoF.gHORSpecialTrain[HorseInfoF.gCurHORNo] = PubF.EncodeStr("18");
				}
				else
				{
					HorseInfoF.gHORSpecialTrain[HorseInfoF.gCurHORNo] = PubF.EncodeStr("13");
				}
			}
		}
		// Adds this race's 0/1 flags to the horse's career counters; exactly one of First, Second,
		// Third and Lost is 1.
		HorseInfoF.gHORINT[HorseInfoF.gCurHORNo] = HorseInfoF.gHORINT[HorseInfoF.gCurHORNo] + lGetINT;
		HorseInfoF.gHORG1[HorseInfoF.gCurHORNo] = HorseInfoF.gHORG1[HorseInfoF.gCurHORNo] + lGetG1;
		HorseInfoF.gHORG2[HorseInfoF.gCurHORNo] = HorseInfoF.gHORG2[HorseInfoF.gCurHORNo] + lGetG2;
		HorseInfoF.gHORG3[HorseInfoF.gCurHORNo] = HorseInfoF.gHORG3[HorseInfoF.gCurHORNo] + lGetG3;
		HorseInfoF.gHORFirst[HorseInfoF.gCurHORNo] = HorseInfoF.gHORFirst[HorseInfoF.gCurHORNo] + lGetFirst;
		HorseInfoF.gHORSecond[HorseInfoF.gCurHORNo] = HorseInfoF.gHORSecond[HorseInfoF.gCurHORNo] + lGetSecond;
		HorseInfoF.gHORThird[HorseInfoF.gCurHORNo] = HorseInfoF.gHORThird[HorseInfoF.gCurHORNo] + lGetThird;
		HorseInfoF.gHORLost[HorseInfoF.gCurHORNo] = HorseInfoF.gHORLost[HorseInfoF.gCurHORNo] + lGetLost;
		if (lResult == 1)
		{
			// Appends the race number as two characters: it is prefixed with "0" and the last two
			// kept, so 7 gives "07" and 45 gives "45". The list is trimmed to its last 200
			// characters, which is 100 wins.
			HorseInfoF.gHORWinCupRace[HorseInfoF.gCurHORNo] = RuntimeServices.op_Addition(HorseInfoF.gHORWinCupRace[HorseInfoF.gCurHORNo], PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(RunV.gRacNo)), 2));
			if (PubF.Len(HorseInfoF.gHORWinCupRace[HorseInfoF.gCurHORNo]) > 200)
			{
				HorseInfoF.gHORWinCupRace[HorseInfoF.gCurHORNo] = PubF.Right(HorseInfoF.gHORWinCupRace[HorseInfoF.gCurHORNo], 200);
			}
		}
		// Race number 45 sets gHORRunDerby whatever the finishing place.
		if (RunV.gRacNo == 45)
		{
			HorseInfoF.gHORRunDerby[HorseInfoF.gCurHORNo] = 1;
		}
		HorseInfoF.gHORisRacing[HorseInfoF.gCurHORNo] = 0;
		HorseInfoF.gHORBuyFireOK[HorseInfoF.gCurHORNo] = string.Empty;
		HorseInfoF.gHORBuyFireSecrityCode[HorseInfoF.gCurHORNo] = string.Empty;
		// When the user's horse was not computer controlled, tallies and best time go to the
		// gUserJ set with jockey ID 0. Otherwise they go to the gUser set with the hired jockey's
		// ID. lSaveRecordTime records which set got a new best time (1 or 2) for the save and
		// result steps below.
		if (RunV.gRacComputerControl[RunV.gRacUserControlHorse] == false)
		{
			HorseInfoF.gUserJINT = HorseInfoF.gUserJINT + lGetINT;
			HorseInfoF.gUserJG1 = HorseInfoF.gUserJG1 + lGetG1;
			HorseInfoF.gUserJG2 = HorseInfoF.gUserJG2 + lGetG2;
			HorseInfoF.gUserJG3 = HorseInfoF.gUserJG3 + lGetG3;
			HorseInfoF.gUserJFirst = HorseInfoF.gUserJFirst + lGetFirst;
			HorseInfoF.gUserJSecond = HorseInfoF.gUserJSecond + lGetSecond;
			HorseInfoF.gUserJThird = HorseInfoF.gUserJThird + lGetThird;
			HorseInfoF.gUserJLost = HorseInfoF.gUserJLost + lGetLost;
			if (lResult == 1)
			{
				// Reloads the stored entry for this race so the comparison uses the saved best
				// time. A stored 0 means no time yet, and any finish time then becomes the record.
				HorseInfoF.getUserJRecord(RunV.gRacNo);
				if (HorseInfoF.gUserJRaceTime[RunV.gRacNo] == 0 || RunV.gRacRunTime[RunV.gRacRunResult[lResult]] < HorseInfoF.gUserJRaceTime[RunV.gRacNo])
				{
					HorseInfoF.gUserJRaceTime[RunV.gRacNo] = RunV.gRacRunTime[RunV.gRacRunResult[lResult]];
					HorseInfoF.gUserJJockeyID[RunV.gRacNo] = 0;
					HorseInfoF.gUserJHORID[RunV.gRacNo] = HorseInfoF.gHORID[HorseInfoF.gCurHORNo];
					HorseInfoF.gUserJRaceTimeUpdate[RunV.gRacNo] = 1;
					lSaveRecordTime = 1;
				}
			}
		}
		else
		{
			HorseInfoF.gUserINT = HorseInfoF.gUserINT + lGetINT;
			HorseInfoF.gUserG1 = HorseInfoF.gUserG1 + lGetG1;
			HorseInfoF.gUserG2 = HorseInfoF.gUserG2 + lGetG2;
			HorseInfoF.gUserG3 = HorseInfoF.gUserG3 + lGetG3;
			HorseInfoF.gUserFirst = HorseInfoF.gUserFirst + lGetFirst;
			HorseInfoF.gUserSecond = HorseInfoF.gUserSecond + lGetSecond;
			HorseInfoF.gUserThird = HorseInfoF.gUserThird + lGetThird;
			HorseInfoF.gUserLost = HorseInfoF.gUserLost + lGetLost;
			if (lResult == 1)
			{
				HorseInfoF.getUserRecord(RunV.gRacNo);
				if (HorseInfoF.gUserRaceTime[RunV.gRacNo] == 0 || RunV.gRacRunTime[RunV.gRacRunResult[lResult]] < HorseInfoF.gUserRaceTime[RunV.gRacNo])
				{
					HorseInfoF.gUserRaceTime[RunV.gRacNo] = RunV.gRacRunTime[RunV.gRacRunResult[lResult]];
					HorseInfoF.gUserJockeyID[RunV.gRacNo] = (int) RunV.gRacUserJockeyID[RunV.gRacUserControlHorse];
					HorseInfoF.gUserHORID[RunV.gRacNo] = HorseInfoF.gHORID[HorseInfoF.gCurHORNo];
					HorseInfoF.gUserRaceTimeUpdate[RunV.gRacNo] = 1;
					lSaveRecordTime = 2;
				}
			}
		}
		HorseInfoF.SaveUserRecordStr();
		// Winnings by place: a win reads race-list column 8, second reads column 9 doubled, third
		// reads column 9 once and any other place earns 0. Example: column 9 "150" pays 300 for
		// second and 150 for third.
		lWinCredits = 0;
		if (lResult == 1)
		{
			MainF lMain = this;
			System.Object lRaceValue = ComHorseF.getRaceListValue(RunV.gRacNo, 8);
			if (!(lRaceValue is string))
			{
				lRaceValue = RuntimeServices.Coerce(lRaceValue, typeof(string));
			}
			lMain.lWinCredits = (int) PubF.Val(((string) lRaceValue));
		}
		else if (lResult == 2)
		{
			MainF lMain = this;
			System.Object lRaceValue = ComHorseF.getRaceListValue(RunV.gRacNo, 9);
			if (!(lRaceValue is string))
			{
				lRaceValue = RuntimeServices.Coerce(lRaceValue, typeof(string));
			}
			lMain.lWinCredits = (int) (PubF.Val(((string) lRaceValue))*2);
		}
		else if (lResult == 3)
		{
			MainF lMain = this;
			System.Object lRaceValue = ComHorseF.getRaceListValue(RunV.gRacNo, 9);
			if (!(lRaceValue is string))
			{
				lRaceValue = RuntimeServices.Coerce(lRaceValue, typeof(string));
			}
			lMain.lWinCredits = (int) PubF.Val(((string) lRaceValue));
		}
		// With a jockey hired, jockey column 5 is taken off as a percentage. Example: 1000 credits
		// and a value of "20" give Int(1000*(100-20)/100) = 800.
		if (RunV.gRacUserJockeyID[RunV.gRacUserControlHorse] > 0)
		{
			double lCredits = lWinCredits;
			double lPercent = 100;
			System.Object lJockeyValue = ComHorseF.getJockeyValue((int) RunV.gRacUserJockeyID[RunV.gRacUserControlHorse], 5);
			if (!(lJockeyValue is string))
			{
				lJockeyValue = RuntimeServices.Coerce(lJockeyValue, typeof(string));
			}
			gWinActualCredits = (int) PubF.Int(lCredits*(lPercent-PubF.Val(((string) lJockeyValue)))/100);
		}
		else
		{
			gWinActualCredits = lWinCredits;
		}
		// Saves the horse, adds gWinActualCredits and saves the user. It writes only the record
		// set marked by lSaveRecordTime, then re-encodes and finishes with the security, system
		// and DataSave writes.
		HorseInfoF.getUserCredits();
		HorseInfoF.SaveHorseInfo(HorseInfoF.gCurHORNo);
		HorseInfoF.AddCredit(gWinActualCredits);
		HorseInfoF.SaveUserInfo();
		if (lSaveRecordTime == 1)
		{
			HorseInfoF.SaveUserJRecord(RunV.gRacNo, false);
		}
		else if (lSaveRecordTime == 2)
		{
			HorseInfoF.SaveUserRecord(RunV.gRacNo, false);
		}
		HorseInfoF.ReEncodeData();
		HorseInfoF.SaveSecurityInfo();
		HorseInfoF.SaveSystemInfo();
		HorseInfoF.DataSave();
		lHorseChange = string.Empty;
		// lHorseChange joins seven CheckUpDown results in a fixed order: speed, power, starting,
		// turn round, control, allow train, weight.
		lHorseChange = RuntimeServices.op_Addition(lHorseChange, TrainF.CheckUpDown(lOldHORSpeed, HorseInfoF.gHORMaxSpeed[HorseInfoF.gCurHORNo]));
		lHorseChange = RuntimeServices.op_Addition(lHorseChange, TrainF.CheckUpDown(lOldHORPower, HorseInfoF.gHORTopPower[HorseInfoF.gCurHORNo]));
		lHorseChange = RuntimeServices.op_Addition(lHorseChange, TrainF.CheckUpDown(lOldHORStarting, HorseInfoF.gHORStarting[HorseInfoF.gCurHORNo]));
		lHorseChange = RuntimeServices.op_Addition(lHorseChange, TrainF.CheckUpDown(lOldHORTurnRound, HorseInfoF.gHORTurnRound[HorseInfoF.gCurHORNo]));
		lHorseChange = RuntimeServices.op_Addition(lHorseChange, TrainF.CheckUpDown(lOldHORControl, HorseInfoF.gHORControl[HorseInfoF.gCurHORNo]));
		lHorseChange = RuntimeServices.op_Addition(lHorseChange, TrainF.CheckUpDown(lOldHORAllowTrain, HorseInfoF.gHORAllowTrain[HorseInfoF.gCurHORNo]));
		lHorseChange = RuntimeServices.op_Addition(lHorseChange, TrainF.CheckUpDown(lOldHORWeight, HorseInfoF.gHORWeight[HorseInfoF.gCurHORNo]));
		// Needs a win and a backup counter above 100 that equals gPostFBGetCreditsTime plus 100. A
		// grant decrements both, so the offset of 100 is kept. Example: 103 and 3 pass, and become
		// 102 and 2.
		if (lResult == 1 && HorseInfoF.gPostFBGetCreditsTimeBK > 100 && HorseInfoF.gPostFBGetCreditsTimeBK-100 == HorseInfoF.gPostFBGetCreditsTime)
		{
			var lToday = default(bool);
			lToday = false;
			// INT races and classes 8 and 9 always grant. Class 7 grants when
			// PubF.Int(PubF.Rnd()*2) is 1, and any other class when PubF.Int(PubF.Rnd()*3) is 1.
			if (RunV.gRacINT == 1)
			{
				lToday = true;
			}
			else
			{
				switch (RunV.gRacClass)
				{
				case 8:
				case 9:
					lToday = true;
					break;
				case 7:
					if (PubF.Int(PubF.Rnd()*2) == 1)
					{
						lToday = true;
					}
					break;
				default:
					if (PubF.Int(PubF.Rnd()*3) == 1)
					{
						lToday = true;
					}
					break;
				}
			}
			if (lToday == lYes)
			{
				HorseInfoF.gPostFBGetCredits = true;
				HorseInfoF.gPostFBGetCreditsTimeBK--;
				HorseInfoF.gPostFBGetCreditsTime--;
			}
		}
		// The result time is filled only when this race set a new best time. The jockey ID is
		// filled only for the gUser record set; both stay 0 otherwise.
		RunV.gResultRunNo = lResult;
		RunV.gResultRaceTime = 0;
		RunV.gResultJockeyID = 0;
		RunV.gResultHORID = HorseInfoF.gHORID[HorseInfoF.gCurHORNo];
		if (lSaveRecordTime == 1)
		{
			RunV.gResultRaceTime = RunV.gRacRunTime[RunV.gRacRunResult[lResult]];
		}
		else if (lSaveRecordTime == 2)
		{
			RunV.gResultRaceTime = RunV.gRacRunTime[RunV.gRacRunResult[lResult]];
			RunV.gResultJockeyID = (int) RunV.gRacUserJockeyID[RunV.gRacUserControlHorse];
		}
	}
	/// <summary>
	/// Returns the new rating, not the change. It builds a change from place, then adds win-margin
	/// and power bonuses for a win, or a class-based penalty for a non-win. The change is clamped
	/// to -7..16, added to lHOROldPoint and the total clamped to 60..200. Example: a win by 900
	/// earns 7+4 = 11, and with a ratio of 0.65 a bonus roll of 4 gives 15. An old rating of 195
	/// then gives 210, which is clamped to 200. A place of 0 or above 7 takes the default branch.
	/// </summary>
	public static int getAddPoint(int lRunNo, int lHOROldPoint, int lHORG1, int lHORG2, int lHORG3, long lWinDistance, float lCurTopPower, float lTopPower)
	{
		var lAddPoint = default(int);
		var lHORPoint = default(int);
		lAddPoint = 0;
		{
			var lPlace = lRunNo;
			switch (lPlace)
			{
			case 1:
				lAddPoint = 7;
				break;
			case 2:
				lAddPoint = (int) (2+PubF.Int(PubF.Rnd()*3));
				break;
			case 3:
				lAddPoint = (int) (1+PubF.Int(PubF.Rnd()*2));
				break;
			case 4:
				lAddPoint = (int) (-1*PubF.Int(PubF.Rnd()*2));
				break;
			case 5:
				lAddPoint = (int) (-1*PubF.Int(PubF.Rnd()*2));
				break;
			case 6:
				lAddPoint = (int) (-1*(2+PubF.Int(PubF.Rnd()*3)));
				break;
			case 7:
				lAddPoint = (int) (-1*(3+PubF.Int(PubF.Rnd()*3)));
				break;
			default:
				lAddPoint = (int) (-1*(4+PubF.Int(PubF.Rnd()*3)));
				break;
			}
		}
		// Margins between 50 and 400 inclusive change nothing. A margin below 50 costs one plus
		// another PubF.Int(PubF.Rnd()*2).
		if (lRunNo == 1)
		{
			if (lWinDistance > 1100)
			{
				lAddPoint = lAddPoint + 5;
			}
			else if (lWinDistance > 850)
			{
				lAddPoint = lAddPoint + 4;
			}
			else if (lWinDistance > 700)
			{
				lAddPoint = lAddPoint + 3;
			}
			else if (lWinDistance > 550)
			{
				lAddPoint = lAddPoint + 2;
			}
			else if (lWinDistance > 400)
			{
				lAddPoint = lAddPoint + 1;
			}
			else if (lWinDistance < 50)
			{
				lAddPoint = (int) (lAddPoint - (1+PubF.Int(PubF.Rnd()*2)));
			}
			// The ratio bands are 0.6, 0.5, 0.4 and 0.3, and a ratio of 0.3 or less gets nothing.
			// Each test is written as !(ratio <= limit), so a zero lTopPower yields infinity or
			// NaN and takes the top bonus.
			if (!(lCurTopPower/lTopPower <= 0.6f))
			{
				lAddPoint = (int) (lAddPoint + (3+PubF.Int(PubF.Rnd()*3)));
			}
			else
			{
				if (!(lCurTopPower/lTopPower <= 0.5f))
				{
					lAddPoint = (int) (lAddPoint + (2+PubF.Int(PubF.Rnd()*3)));
				}
				else
				{
					if (!(lCurTopPower/lTopPower <= 0.4f))
					{
						lAddPoint = (int) (lAddPoint + (1+PubF.Int(PubF.Rnd()*3)));
					}
					else
					{
						if (!(lCurTopPower/lTopPower <= 0.3f))
						{
							lAddPoint = (int) (lAddPoint + PubF.Int(PubF.Rnd()*2));
						}
					}
				}
			}
		}
		else if (RunV.gRacClass == 6 && lHORG3 == 0)
		{
			// Only a non-winner reaches these branches, and at most one applies, chosen by the
			// global RunV.gRacClass. The penalty hits class 6 with no G3 wins, class 7 with at
			// most one G2 win or class 8 with no G1 wins.
			lAddPoint = (int) (lAddPoint - (1+PubF.Int(PubF.Rnd()*2)));
		}
		else if (RunV.gRacClass == 7 && lHORG2 <= 1)
		{
			lAddPoint = (int) (lAddPoint - (1+PubF.Int(PubF.Rnd()*2)));
		}
		else if (RunV.gRacClass == 8 && lHORG1 == 0)
		{
			lAddPoint = (int) (lAddPoint - (1+PubF.Int(PubF.Rnd()*2)));
		}
		if (lAddPoint > 16)
		{
			lAddPoint = 16;
		}
		else if (lAddPoint < -7)
		{
			lAddPoint = -7;
		}
		lHORPoint = (lHOROldPoint+lAddPoint);
		if (lHORPoint < 60)
		{
			lHORPoint = 60;
		}
		else if (lHORPoint > 200)
		{
			lHORPoint = 200;
		}
		return lHORPoint;
	}
	/// <summary>
	/// Event.current is only set while Unity is processing GUI events, so this reads the position
	/// correctly only when called from OnGUI. The return value is true only when this call
	/// registered a gate press.
	/// </summary>
	public virtual bool MouseDown()
	{
		var lYes = true;
		// Without a held button the position stays at (-100, -100), left of and above the GUI
		// origin, for every hit test below.
		lPressPos.x = -100;
		lPressPos.y = -100;
		if (Input.GetMouseButton(0))
		{
			lPressPos.x = Event.current.mousePosition.x;
			lPressPos.y = Event.current.mousePosition.y;
		}
		else
		{
			// Releasing the button clears PubF.gButLastStr and PubF.gButInterval.
			PubF.gButLastStr = string.Empty;
			PubF.gButInterval = 0;
		}
		isPress = false;
		if (RunV.gRacStatus == 6 && RunV.gRacMode == 1)
		{
			// The gate press is taken once: lGateDelateOK latches it, and the gate's current
			// lGateMovePosX is stored as the hit position.
			if (lGateDelateOK == false && PubF.isButtonDown(ButGateControl, lPressPos.x, lPressPos.y))
			{
				lGateHitPosX = lGateMovePosX;
				lGateDelateOK = true;
				isPress = lYes;
			}
		}
		if (RunV.gRacControlView == false && lLast400 == false)
		{
			// The Last400 button works only while the horse ranked first by gRacRunSortHor has a
			// positive gRacRunHor value below gRacLastDistance[4].
			if (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0)
			{
				if (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacLastDistance[4])
				{
					if (PubF.isButtonDown(ButLast400, lPressPos.x, lPressPos.y))
					{
						lSHKLast400 = 50;
					}
				}
			}
		}
		if (lResultScreen == lYes)
		{
			if (PubF.isButtonDown(ButCloseResult, lPressPos.x, lPressPos.y))
			{
				lSHKCloseResult = 100;
			}
			// The Change button on the result screen works only when gRaceListSelectJockeyAI is 1
			// and WinHorseF.gWinHorseRun is false.
			if (RunV.gRaceListSelectJockeyAI == 1 && WinHorseF.gWinHorseRun == false)
			{
				if (PubF.isButtonDown(ButChange, lPressPos.x, lPressPos.y))
				{
					lSHKChange = 100;
				}
			}
		}
		return isPress;
	}
}
