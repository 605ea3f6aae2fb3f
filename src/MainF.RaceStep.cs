/*
 * Simulates a horse race over the 1-based per-horse arrays in RunV, along with helpers that set up
 * the field and look up reference times. SinglePlayAdjustComputerHorse randomly weakens or
 * strengthens every horse except the one the user controls. SortHorseChance ranks a horse by
 * MaxSpeed plus a tenth of TopPower, and getRacStandTime returns a reference time chosen by land,
 * distance and class. Each call of StartCalRunning moves the race one step: it decodes each
 * horse's speed and power values, calls getHorsePosition, encodes the values again, and records
 * finishers in order. Once the race is settled it separates tied times and sets gRacStatus to 9.
 */
using UnityEngine;
public partial class MainF : MonoBehaviour {
	/// <summary>
	/// Restores the plain speed and power values of one horse from their encoded copies, using that
	/// horse's two random numbers. Each value is (encoded + gEncodeRacRndNo2) / gEncodeRacRndNo1,
	/// which returns x whenever the encoded value is x * RndNo1 - RndNo2. For example, x = 50,
	/// RndNo1 = 3 and RndNo2 = 7 give an encoded 143, and (143 + 7) / 3 = 50. gEncodeRacRndNo1 must
	/// be nonzero. StartCalRunning calls this right before getHorsePosition and EncodeCurSpeedPower
	/// right after it.
	/// </summary>
	public static void DecodeCurSpeedPower(int lHorseNo) {
		RunV.gRacRunCurTopPower[lHorseNo] = (RunV.gEncodeRacRunCurTopPower[lHorseNo] + RunV.gEncodeRacRndNo2[lHorseNo]) / RunV.gEncodeRacRndNo1[lHorseNo];
		RunV.gRacRunCurSpeed[lHorseNo] = (RunV.gEncodeRacRunCurSpeed[lHorseNo] + RunV.gEncodeRacRndNo2[lHorseNo]) / RunV.gEncodeRacRndNo1[lHorseNo];
		RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gEncodeRacRunCurMaxSpeed[lHorseNo] + RunV.gEncodeRacRndNo2[lHorseNo]) / RunV.gEncodeRacRndNo1[lHorseNo];
		RunV.gRacRunCurPower[lHorseNo] = (RunV.gEncodeRacRunCurPower[lHorseNo] + RunV.gEncodeRacRndNo2[lHorseNo]) / RunV.gEncodeRacRndNo1[lHorseNo];
		RunV.gRacRunTopPower[lHorseNo] = (RunV.gEncodeRacRunTopPower[lHorseNo] + RunV.gEncodeRacRndNo2[lHorseNo]) / RunV.gEncodeRacRndNo1[lHorseNo];
		RunV.gRacHORMaxSpeed[lHorseNo] = (RunV.gEncodeRacHORMaxSpeed[lHorseNo] + RunV.gEncodeRacRndNo2[lHorseNo]) / RunV.gEncodeRacRndNo1[lHorseNo];
		RunV.gRacHORMaxPower[lHorseNo] = (RunV.gEncodeRacHORMaxPower[lHorseNo] + RunV.gEncodeRacRndNo2[lHorseNo]) / RunV.gEncodeRacRndNo1[lHorseNo];
		RunV.gRacHORBMaxSpeed[lHorseNo] = (RunV.gEncodeRacHORBMaxSpeed[lHorseNo] + RunV.gEncodeRacRndNo2[lHorseNo]) / RunV.gEncodeRacRndNo1[lHorseNo];
		RunV.gRacHORBTopPower[lHorseNo] = (RunV.gEncodeRacHORBTopPower[lHorseNo] + RunV.gEncodeRacRndNo2[lHorseNo]) / RunV.gEncodeRacRndNo1[lHorseNo];
	}
	/// <summary>
	/// Adjusts the MaxSpeed and TopPower of every horse other than gRacUserControlHorse, based on
	/// race class and the user horse's points and grade counts. lbound and ubound cap the random
	/// reductions. LHorse1 and LHorse2 are up to two randomly drawn horses that get a small bonus.
	/// </summary>
	public static void SinglePlayAdjustComputerHorse() {
		int _i = 0;
		int lbound = 0;
		int ubound = 0;
		int LHorse1 = 0;
		int LHorse2 = 0;
		// With class 8 and gRacINT 1, both bounds stay 0, so no random reduction happens. Bonus
		// horses are drawn only when the user horse's grade is below 6.
		if (RunV.gRacClass == 8 && RunV.gRacINT == 1) {
			if (RunV.gRacHORGrade[RunV.gRacUserControlHorse] < 6) {
				LHorse1 = (int)(PubF.Int(PubF.Rnd() * 8) + 1);
				LHorse2 = (int)(PubF.Int(PubF.Rnd() * 8) + 1);
			}
		}
		else if (RunV.gRacClass == 8) {
			lbound = 3;
			ubound = 11;
			// For a strong user horse, each G1 count above 1 lowers lbound by 1 and ubound by 2.
			// For example, points 140 and G1 3 give lbound 3 - 2 = 1 and ubound 11 - 4 = 7.
			if (RunV.gRacHORPoint[RunV.gRacUserControlHorse] > 130 && RunV.gRacHORG1[RunV.gRacUserControlHorse] >= 2) {
				lbound -= RunV.gRacHORG1[RunV.gRacUserControlHorse] - 1;
				ubound -= (RunV.gRacHORG1[RunV.gRacUserControlHorse] - 1) * 2;
			}
			if (RunV.gRacHORPoint[RunV.gRacUserControlHorse] >= 135) {
				LHorse1 = (int)(PubF.Int(PubF.Rnd() * 8) + 1);
				LHorse2 = (int)(PubF.Int(PubF.Rnd() * 8) + 1);
			}
			else if (RunV.gRacHORGrade[RunV.gRacUserControlHorse] < 5) {
				LHorse1 = (int)(PubF.Int(PubF.Rnd() * 8) + 1);
				LHorse2 = (int)(PubF.Int(PubF.Rnd() * 8) + 1);
			}
		}
		else if (RunV.gRacClass == 7) {
			lbound = 5;
			ubound = 11;
			// Same scheme as class 8, with a points threshold of 99 and the G2 count. G2 = 4 gives
			// lbound 5 - 3 = 2 and ubound 11 - 6 = 5.
			if (RunV.gRacHORPoint[RunV.gRacUserControlHorse] > 99 && RunV.gRacHORG2[RunV.gRacUserControlHorse] >= 2) {
				lbound -= RunV.gRacHORG2[RunV.gRacUserControlHorse] - 1;
				ubound -= (RunV.gRacHORG2[RunV.gRacUserControlHorse] - 1) * 2;
			}
			if (RunV.gRacHORPoint[RunV.gRacUserControlHorse] >= 105) {
				LHorse1 = (int)(PubF.Int(PubF.Rnd() * 8) + 1);
				LHorse2 = (int)(PubF.Int(PubF.Rnd() * 8) + 1);
			}
		}
		else {
			// Any class other than 7 or 8 uses this branch. Here both bounds drop by one per G3
			// count above 1, so G3 = 3 gives lbound 6 and ubound 9.
			lbound = 8;
			ubound = 11;
			if (RunV.gRacHORPoint[RunV.gRacUserControlHorse] > 79 && RunV.gRacHORG3[RunV.gRacUserControlHorse] >= 2) {
				lbound -= RunV.gRacHORG3[RunV.gRacUserControlHorse] - 1;
				ubound -= RunV.gRacHORG3[RunV.gRacUserControlHorse] - 1;
			}
			// The bonus draws happen only at 100 points or more. Otherwise LHorse1 and LHorse2
			// stay 0, and no horse matches them because the loop below starts at 1.
			if (RunV.gRacHORPoint[RunV.gRacUserControlHorse] >= 100) {
				LHorse1 = (int)(PubF.Int(PubF.Rnd() * 8) + 1);
				LHorse2 = (int)(PubF.Int(PubF.Rnd() * 8) + 1);
			}
		}
		// Large grade counts can push the bounds below zero. They are clamped here so the random
		// subtraction below is skipped rather than turned into an addition.
		if (lbound < 0) lbound = 0;
		if (ubound < 0) ubound = 0;
		for (_i = 1; _i <= RunV.gNoofRacingHorse; _i++) {
			if (_i != RunV.gRacUserControlHorse) {
				// Each bound is a scale for PubF.Rnd(), and a bound of 0 skips its reduction
				// entirely.
				if (lbound > 0) RunV.gRacHORMaxSpeed[_i] = (int)(RunV.gRacHORMaxSpeed[_i] - PubF.Int(PubF.Rnd() * lbound));
				if (ubound > 0) RunV.gRacHORTopPower[_i] = (int)(RunV.gRacHORTopPower[_i] - PubF.Int(PubF.Rnd() * ubound));
				// This penalty takes precedence over the bonus. In class 6 or 7 with gUserFirst
				// below 5, a drawn horse gets the penalty and not the +1/+10 bonus. If both draws
				// name the same horse, only that one horse is boosted.
				if (HorseInfoF.gUserFirst < 5 && (RunV.gRacClass == 6 || RunV.gRacClass == 7)) {
					RunV.gRacHORMaxSpeed[_i] = RunV.gRacHORMaxSpeed[_i] - 3;
					RunV.gRacHORTopPower[_i] = RunV.gRacHORTopPower[_i] - 20;
				}
				else if (_i == LHorse1 || _i == LHorse2) {
					RunV.gRacHORMaxSpeed[_i] = RunV.gRacHORMaxSpeed[_i] + 1;
					RunV.gRacHORTopPower[_i] = RunV.gRacHORTopPower[_i] + 10;
				}
				// The B copies record the values after the per-horse changes but before the class
				// 8 payment boost below. That boost therefore changes only gRacHORMaxSpeed and
				// gRacHORTopPower.
				RunV.gRacHORBMaxSpeed[_i] = RunV.gRacHORMaxSpeed[_i];
				RunV.gRacHORBTopPower[_i] = RunV.gRacHORTopPower[_i];
			}
		}
		if (RunV.gRacClass == 8) {
			// A pay amount strictly between 0 and 10 gives a random boost of +2 speed and +10
			// power to all other horses on one draw of Rnd() * 5. An amount of exactly 0 gets the
			// same boost on one draw of Rnd() * 2. Negative amounts and amounts of 10 or more get
			// no boost.
			if (!(HorseInfoF.gUserPayAmount <= 0) && !(HorseInfoF.gUserPayAmount >= 10)) {
				if (PubF.Int(PubF.Rnd() * 5) == 1) {
					for (_i = 1; _i <= RunV.gNoofRacingHorse; _i++) {
						if (_i != RunV.gRacUserControlHorse) {
							RunV.gRacHORMaxSpeed[_i] = RunV.gRacHORMaxSpeed[_i] + 2;
							RunV.gRacHORTopPower[_i] = RunV.gRacHORTopPower[_i] + 10;
						}
					}
				}
			}
			else if (HorseInfoF.gUserPayAmount == 0 && PubF.Int(PubF.Rnd() * 2) == 1) {
				for (_i = 1; _i <= RunV.gNoofRacingHorse; _i++) {
					if (_i != RunV.gRacUserControlHorse) {
						RunV.gRacHORMaxSpeed[_i] = RunV.gRacHORMaxSpeed[_i] + 2;
						RunV.gRacHORTopPower[_i] = RunV.gRacHORTopPower[_i] + 10;
					}
				}
			}
		}
	}
	/// <summary>
	/// Returns the horse's rank, 1 for the best, by counting the other horses with a strictly
	/// larger MaxSpeed + TopPower / 10. For example, a horse at 60 + 500/10 = 110 facing one at 58
	/// + 600/10 = 118 is ranked 2. Horses with equal scores do not push each other down, so they
	/// share a rank.
	/// </summary>
	public static int SortHorseChance(int lHorseNo) {
		int lOrder = 0;
		int _i = 0;
		lOrder = 1;
		for (_i = 1; _i <= RunV.gNoofRacingHorse; _i++) {
			if (lHorseNo != _i && RunV.gRacHORMaxSpeed[lHorseNo] + RunV.gRacHORTopPower[lHorseNo] / 10 < RunV.gRacHORMaxSpeed[_i] + RunV.gRacHORTopPower[_i] / 10) lOrder++;
		}
		return lOrder;
	}
	/// <summary>
	/// Looks up a reference time string by land (1, 2 or 3), then by exact distance, then by class,
	/// and converts it with PubF.TimeToNumber. Classes 8 and 9 share an entry. If the land or
	/// distance is not listed, the method returns 0 without calling TimeToNumber.
	/// </summary>
	public static long getRacStandTime(int lClass, float lDistance, int lLand) {
		string standTime = string.Empty;
		long returnValue;
		returnValue = 0;
		// When the distance is listed but the class is not (for example class 0 at 1800),
		// standTime stays empty and is still passed to PubF.TimeToNumber.
		switch (lLand) {
			case 1:
				// lDistance is a float compared for exact equality, so only these exact distances
				// select a table.
				if (lDistance == 1000) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "00:57:20.0";
							break;
						case 7:
							standTime = "00:58:40.0";
							break;
						case 6:
							standTime = "00:59:00.0";
							break;
						case 1:
							standTime = "00:59:30.0";
							break;
						case 2:
							standTime = "01:00:00.0";
							break;
						case 3:
							standTime = "01:00:30.0";
							break;
						case 4:
							standTime = "01:01:00.0";
							break;
						case 0:
							standTime = "01:02:00.0";
							break;
						case 5:
							standTime = "01:03:00.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				else if (lDistance == 1200) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "01:10:00.0";
							break;
						case 7:
							standTime = "01:11:20.0";
							break;
						case 6:
							standTime = "01:11:40.0";
							break;
						case 1:
							standTime = "01:12:30.0";
							break;
						case 2:
							standTime = "01:13:00.0";
							break;
						case 3:
							standTime = "01:13:30.0";
							break;
						case 4:
							standTime = "01:15:00.0";
							break;
						case 0:
							standTime = "01:15:50.0";
							break;
						case 5:
							standTime = "01:16:30.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				else if (lDistance == 1400) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "01:24:00.0";
							break;
						case 7:
							standTime = "01:24:30.0";
							break;
						case 6:
							standTime = "01:25:00.0";
							break;
						case 1:
							standTime = "01:25:50.0";
							break;
						case 2:
							standTime = "01:26:50.0";
							break;
						case 3:
							standTime = "01:27:50.0";
							break;
						case 4:
							standTime = "01:28:00.0";
							break;
						case 0:
							standTime = "01:29:00.0";
							break;
						case 5:
							standTime = "01:30:00.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				else if (lDistance == 1600) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "01:37:00.0";
							break;
						case 7:
							standTime = "01:37:40.0";
							break;
						case 6:
							standTime = "01:38:20.0";
							break;
						case 1:
							standTime = "01:39:00.0";
							break;
						case 2:
							standTime = "01:40:00.0";
							break;
						case 3:
							standTime = "01:41:10.0";
							break;
						case 4:
							standTime = "01:42:30.0";
							break;
						case 0:
							standTime = "01:43:50.0";
							break;
						case 5:
							standTime = "01:44:50.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				else if (lDistance == 1800) {
					switch (lClass) {
						case 8:
						case 9:
							standTime ="01:49:00.0";
							break;
						case 7:
							standTime = "01:50:00.0";
							break;
						case 6:
							standTime = "01:51:00.0";
							break;
						case 1:
							standTime = "01:52:20.0";
							break;
						case 2:
							standTime = "01:53:40.0";
							break;
						case 3:
							standTime = "01:55:00.0";
							break;
						case 4:
							standTime = "01:56:40.0";
							break;
						case 5:
							standTime = "01:58:00.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				else if (lDistance == 2000) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "02:03:40.0";
							break;
						case 7:
							standTime = "02:04:40.0";
							break;
						case 6:
							standTime = "02:05:60.0";
							break;
						case 1:
							standTime = "02:06:80.0";
							break;
						case 2:
							standTime = "02:07:70.0";
							break;
						case 3:
							standTime = "02:09:00.0";
							break;
						case 4:
							standTime = "02:11:40.0";
							break;
						case 5:
							standTime = "02:13:80.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				else if (lDistance == 2200) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "02:16:40.0";
							break;
						case 7:
							standTime = "02:17:40.0";
							break;
						case 6:
							standTime = "02:18:60.0";
							break;
						case 1:
							standTime = "02:19:80.0";
							break;
						case 2:
							standTime = "02:20:70.0";
							break;
						case 3:
							standTime = "02:22:00.0";
							break;
						case 4:
							standTime = "02:24:40.0";
							break;
						case 5:
							standTime = "02:26:80.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				else if (lDistance == 2400) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "02:28:80.0";
							break;
						case 7:
							standTime = "02:29:80.0";
							break;
						case 6:
							standTime = "02:30:00.0";
							break;
						case 1:
							standTime = "02:31:00.0";
							break;
						case 2:
							standTime = "02:32:00.0";
							break;
						case 3:
							standTime = "02:34:00.0";
							break;
						case 4:
							standTime = "02:36:00.0";
							break;
						case 5:
							standTime = "02:41:00.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				break;
			case 2:
				// For land 2, the 1650 table matches land 3's 1650 table and the 1800 table
				// matches land 1's. Changing one of them does not change the other.
				if (lDistance == 1000) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "01:11:00.0";
							break;
						case 7:
							standTime = "01:12:20.0";
							break;
						case 6:
							standTime = "01:12:40.0";
							break;
						case 1:
							standTime = "01:13:30.0";
							break;
						case 2:
							standTime = "01:14:00.0";
							break;
						case 3:
							standTime = "01:14:30.0";
							break;
						case 4:
							standTime = "01:16:00.0";
							break;
						case 0:
							standTime = "01:16:50.0";
							break;
						case 5:
							standTime = "01:17:30.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				else if (lDistance == 1200) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "01:11:80.0";
							break;
						case 7:
							standTime = "01:12:80.0";
							break;
						case 6:
							standTime = "01:13:00.0";
							break;
						case 1:
							standTime = "01:14:30.0";
							break;
						case 2:
							standTime = "01:15:00.0";
							break;
						case 3:
							standTime = "01:15:20.0";
							break;
						case 4:
							standTime = "01:16:40.0";
							break;
						case 0:
							standTime = "01:17:70.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				else if (lDistance == 1650) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "01:39:00.0";
							break;
						case 7:
							standTime = "01:39:40.0";
							break;
						case 6:
							standTime = "01:40:20.0";
							break;
						case 1:
							standTime = "01:41:00.0";
							break;
						case 2:
							standTime = "01:42:00.0";
							break;
						case 3:
							standTime = "01:43:10.0";
							break;
						case 4:
							standTime = "01:44:30.0";
							break;
						case 0:
							standTime = "01:45:50.0";
							break;
						case 5:
							standTime = "01:46:50.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				else if (lDistance == 1800) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "01:49:00.0";
							break;
						case 7:
							standTime = "01:50:00.0";
							break;
						case 6:
							standTime = "01:51:00.0";
							break;
						case 1:
							standTime = "01:52:20.0";
							break;
						case 2:
							standTime = "01:53:40.0";
							break;
						case 3:
							standTime = "01:55:00.0";
							break;
						case 4:
							standTime = "01:56:40.0";
							break;
						case 5:
							standTime = "01:58:00.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				break;
			case 3:
				if (lDistance == 1200) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "01:10:00.0";
							break;
						case 7:
							standTime = "01:10:20.0";
							break;
						case 6:
							standTime = "01:10:40.0";
							break;
						case 1:
							standTime = "01:11:30.0";
							break;
						case 2:
							standTime = "01:12:00.0";
							break;
						case 3:
							standTime = "01:12:30.0";
							break;
						case 4:
							standTime = "01:14:00.0";
							break;
						case 0:
							standTime = "01:14:50.0";
							break;
						case 5:
							standTime = "01:15:30.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				else if (lDistance == 1650) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "01:39:00.0";
							break;
						case 7:
							standTime = "01:39:40.0";
							break;
						case 6:
							standTime = "01:40:20.0";
							break;
						case 1:
							standTime = "01:41:00.0";
							break;
						case 2:
							standTime = "01:42:00.0";
							break;
						case 3:
							standTime = "01:43:10.0";
							break;
						case 4:
							standTime = "01:44:30.0";
							break;
						case 0:
							standTime = "01:45:50.0";
							break;
						case 5:
							standTime = "01:46:50.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				else if (lDistance == 1800) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "01:50:00.0";
							break;
						case 7:
							standTime = "01:51:00.0";
							break;
						case 6:
							standTime = "01:52:00.0";
							break;
						case 1:
							standTime = "01:53:20.0";
							break;
						case 2:
							standTime = "01:54:40.0";
							break;
						case 3:
							standTime = "01:56:00.0";
							break;
						case 4:
							standTime = "01:57:40.0";
							break;
						case 5:
							standTime = "01:59:00.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				else if (lDistance == 2000) {
					switch (lClass) {
						case 8:
						case 9:
							standTime = "02:05:40.0";
							break;
						case 7:
							standTime = "02:06:40.0";
							break;
						case 6:
							standTime = "02:07:60.0";
							break;
						case 1:
							standTime = "02:08:80.0";
							break;
						case 2:
							standTime = "02:09:70.0";
							break;
						case 3:
							standTime = "02:10:00.0";
							break;
						case 4:
							standTime = "02:13:40.0";
							break;
						case 5:
							standTime = "02:15:80.0";
							break;
					}
					returnValue = PubF.TimeToNumber(standTime);
				}
				break;
		}
		return returnValue;
	}
	/// <summary>
	/// Advances the race by one step, or settles it once it is over. lResult 0 means keep running.
	/// lResult 1 means the last result slot holds a horse past gRacDistance + 20 (in units of 100).
	/// lResult 2 means third place is decided and some horse's time has passed gRacLastTime.
	/// Positions in gRacRunHor are scaled by 100, so a 1200 distance puts the finish line at
	/// 120000.
	/// </summary>
	public virtual void StartCalRunning() {
		bool lEndContinue = true;
		int lResult = 0;
		int lGoalInCount = 0;
		int lHorseNo = 0;
		float lWinDist = 0;
		float lPrevTempDist = 0;
		long lTempDiffTime = 0;
		bool lPassCheck = false;
		int lDistance1 = 0;
		int _k = 0;
		int _l = 0;
		int _m = 0;
		int _n = 0;
		lResult = 0;
		// The check reads the horse in the last result slot. With gRacDistance 1200, the race ends
		// once that horse is beyond 122000.
		if (!(RunV.gRacRunHor[RunV.gRacRunResult[RunV.gNoofRacingHorse]] <= (RunV.gRacDistance + 20) * 100)) lResult = 1;
		else if (RunV.gRacRunResult[3] > 0) {
			for (_k = 1; _k <= RunV.gNoofRacingHorse; _k++) if (RunV.gRacRunTime[_k] > RunV.gRacLastTime) {
				lResult = 2;
				break;
			}
		}
		if (lResult == 0) {
			// While a horse's gate delay is positive, the delay drops by 7 per step and the horse
			// is not moved. Its time still advances, as long as it has not finished.
			for (_m = 1; _m <= RunV.gNoofRacingHorse; _m++) if (RunV.gRacRunGateDelate[_m] > 0) {
				RunV.gRacRunGateDelate[_m] = RunV.gRacRunGateDelate[_m] - 7;
				if (!RunV.gRacRunFinish[_m]) {
					RunF.CalRacTime(_m);
					RunV.gRacRunTime[_m] = RunV.gRacRunTime[_m] + RunV.gRacTimeFlag;
				}
			}
			else {
				// The position before the move is kept so the crossing time can be interpolated
				// below. Decode, move and encode must stay in this order so getHorsePosition sees
				// plain values and the encoded arrays are refreshed afterwards.
				RunV.gRacRunTempHor[_m] = RunV.gRacRunHor[_m];
				DecodeCurSpeedPower(_m);
				getHorsePosition(_m);
				EncodeCurSpeedPower(_m);
				if (!RunV.gRacRunFinish[_m]) {
					RunF.CalRacTime(_m);
					RunV.gRacRunTime[_m] = RunV.gRacRunTime[_m] + RunV.gRacTimeFlag;
					// The step that first reaches gRacDistance * 100 adds the horse to this step's
					// temporary finisher list and clears its action strings.
					if (!(RunV.gRacRunHor[_m] < RunV.gRacDistance * 100)) {
						RunV.gRacUserAction[_m] = string.Empty;
						RunV.gRacUserActionPrev[_m] = string.Empty;
						lGoalInCount++;
						RunV.gRacRunTempResult[lGoalInCount] = _m;
						// The time spent past the line is the overshoot divided by this step's
						// distance, times gRacTimeFlag, floored. It is subtracted to get the
						// actual crossing time. A step of zero or negative length gives no
						// correction and avoids dividing by it.
						if (!(RunV.gRacRunHor[_m] - RunV.gRacRunTempHor[_m] <= 0)) lTempDiffTime = (long)Mathf.Floor((RunV.gRacRunHor[_m] - RunV.gRacDistance * 100) / (RunV.gRacRunHor[_m] - RunV.gRacRunTempHor[_m]) * RunV.gRacTimeFlag);
						else lTempDiffTime = 0;
						RunV.gRacRunTempDiffTime[_m] = lTempDiffTime;
						RunV.gRacRunTempActTime[_m] = RunV.gRacRunTime[_m] - lTempDiffTime;
					}
				}
			}
			if (lGoalInCount > 0) {
				// Repeated selection: find the remaining temporary finisher with the smallest
				// actual time, place it, and zero its slot. Setting _k back to 0 at the end makes
				// the loop's _k++ restart the scan from 1, so every finisher of this step is
				// placed in time order.
				for (_k = 1; _k <= lGoalInCount; _k++) if (RunV.gRacRunTempResult[_k] > 0) {
					for (_l = 2; _l <= lGoalInCount; _l++) if (RunV.gRacRunTempResult[_l] > 0 && RunV.gRacRunTempActTime[RunV.gRacRunTempResult[_l]] < RunV.gRacRunTempActTime[RunV.gRacRunTempResult[_k]]) _k = _l;
					lHorseNo = RunV.gRacRunTempResult[_k];
					RunV.gRacRunTempResult[_k] = 0;
					lPassCheck = false;
					// lPassCheck becomes true if another finisher still waiting in this step has
					// exactly the same actual time. That horse then gets a winning distance of 0.
					for (_l = 1; _l <= lGoalInCount; _l++) if (_k != _l && RunV.gRacRunTempResult[_l] > 0 && RunV.gRacRunTempActTime[RunV.gRacRunTempResult[_l]] == RunV.gRacRunTempActTime[lHorseNo]) {
						lPassCheck = true;
						break;
					}
					// -110 is a sentinel for "no margin found". It stays there when no other
					// unfinished horse exists, and then gRacRunWinDistance is left unchanged.
					lWinDist = -110;
					if (lPassCheck == lEndContinue) lWinDist = 0;
					else {
						for (_n = 1; _n <= RunV.gNoofRacingHorse; _n++) if (lHorseNo != _n && !RunV.gRacRunFinish[_n]) {
							// Estimates where another horse stood at the moment this one crossed,
							// by rolling its last move back by the same fraction of the step. The
							// margin kept is the smallest gap to the line among those horses. Any
							// horse already at or over the line counts as 1, and that value
							// survives unless a later gap is smaller than 1.
							lPrevTempDist = RunV.gRacRunHor[_n] - Mathf.Floor(RunV.gRacRunTempDiffTime[lHorseNo] / RunV.gRacTimeFlag * (RunV.gRacRunHor[_n] - RunV.gRacRunTempHor[_n]));
							if (!(lPrevTempDist >= RunV.gRacDistance * 100)) {
								if (lWinDist == -110 || !(lWinDist <= RunV.gRacDistance * 100 - lPrevTempDist)) lWinDist = RunV.gRacDistance * 100 - lPrevTempDist;
							}
							else lWinDist = 1;
						}
					}
					// gRacTempResult is the running count of placed horses across steps. The
					// horse's run time is replaced by its interpolated crossing time.
					RunV.gRacTempResult++;
					RunV.gRacRunResult[RunV.gRacTempResult] = lHorseNo;
					RunV.gRacRunTime[lHorseNo] = RunV.gRacRunTempActTime[lHorseNo];
					RunV.gRacRunFinish[lHorseNo] = true;
					if (lWinDist != -110) RunV.gRacRunWinDistance[lHorseNo] = (long)lWinDist;
					_k = 0;
				}
			}
		}
		else {
			if (lResult == 2) {
				// Makes times non-decreasing in finishing order. Where a placed horse's time is
				// larger than the next placed horse's time, the next one is set to that time + 1.
				for (_k = 1; _k <= RunV.gNoofRacingHorse - 1; _k++) if (RunV.gRacRunResult[_k] > 0 && RunV.gRacRunResult[_k + 1] > 0 && RunV.gRacRunTime[RunV.gRacRunResult[_k]] > RunV.gRacRunTime[RunV.gRacRunResult[_k + 1]]) RunV.gRacRunTime[RunV.gRacRunResult[_k + 1]] = RunV.gRacRunTime[RunV.gRacRunResult[_k]] + 1;
				// lDistance1 becomes the first empty result slot. Unfinished horses fill the slots
				// from there in horse-number order, each with time -slot so that no real finishing
				// time matches it. Each time a horse is appended, the horse in the slot before it
				// gets a winning distance of 9999.
				for (_k = 1; _k <= RunV.gNoofRacingHorse; _k++) if (RunV.gRacRunResult[_k] == 0) {
					lDistance1 = _k;
					break;
				}
				for (_k = 1; _k <= RunV.gNoofRacingHorse; _k++) if (!RunV.gRacRunFinish[_k]) {
					RunV.gRacRunResult[lDistance1] = _k;
					RunV.gRacRunTime[_k] = -1 * lDistance1;
					RunV.gRacRunWinDistance[RunV.gRacRunResult[lDistance1 - 1]] = 9999;
					RunV.gRacRunFinish[_k] = true;
					lDistance1++;
				}
			}
			// Separates three-way ties among the top places by adding 1 to the later time and
			// setting the earlier horse's winning distance to 1. The cascade continues down the
			// order while a time is not below the next one. For example, times 100, 100, 100, 101
			// become 100, 100, 101, 102. A tie of only first and second, or only second and third,
			// is not changed by these checks.
			if (RunV.gRacRunTime[RunV.gRacRunResult[1]] == RunV.gRacRunTime[RunV.gRacRunResult[2]] && RunV.gRacRunTime[RunV.gRacRunResult[2]] == RunV.gRacRunTime[RunV.gRacRunResult[3]]) {
				RunV.gRacRunTime[RunV.gRacRunResult[3]] = RunV.gRacRunTime[RunV.gRacRunResult[3]] + 1;
				RunV.gRacRunWinDistance[RunV.gRacRunResult[2]] = 1;
				for (_k = 3; _k <= RunV.gNoofRacingHorse - 1; _k++) if (RunV.gRacRunTime[RunV.gRacRunResult[_k]] >= RunV.gRacRunTime[RunV.gRacRunResult[_k + 1]]) {
					RunV.gRacRunTime[RunV.gRacRunResult[_k + 1]] = RunV.gRacRunTime[RunV.gRacRunResult[_k]] + 1;
					RunV.gRacRunWinDistance[RunV.gRacRunResult[_k]] = 1;
				}
				else {
					break;
				}
			}
			// These checks read result slots 1 to 5, so they assume at least five horses are in
			// the race.
			if (RunV.gRacRunTime[RunV.gRacRunResult[2]] == RunV.gRacRunTime[RunV.gRacRunResult[3]] && RunV.gRacRunTime[RunV.gRacRunResult[3]] == RunV.gRacRunTime[RunV.gRacRunResult[4]]) {
				RunV.gRacRunTime[RunV.gRacRunResult[4]] = RunV.gRacRunTime[RunV.gRacRunResult[4]] + 1;
				RunV.gRacRunWinDistance[RunV.gRacRunResult[3]] = 1;
				for (_k = 4; _k <= RunV.gNoofRacingHorse - 1; _k++) if (RunV.gRacRunTime[RunV.gRacRunResult[_k]] >= RunV.gRacRunTime[RunV.gRacRunResult[_k + 1]]) {
					RunV.gRacRunTime[RunV.gRacRunResult[_k + 1]] = RunV.gRacRunTime[RunV.gRacRunResult[_k]] + 1;
					RunV.gRacRunWinDistance[RunV.gRacRunResult[_k]] = 1;
				}
				else {
					break;
				}
			}
			// Ties for third and fourth, and for fourth and fifth, are split even when the places
			// above them are not tied. The same cascade then follows.
			if (RunV.gRacRunTime[RunV.gRacRunResult[3]] == RunV.gRacRunTime[RunV.gRacRunResult[4]]) {
				RunV.gRacRunTime[RunV.gRacRunResult[4]] = RunV.gRacRunTime[RunV.gRacRunResult[4]] + 1;
				RunV.gRacRunWinDistance[RunV.gRacRunResult[3]] = 1;
				for (_k = 4; _k <= RunV.gNoofRacingHorse - 1; _k++) if (RunV.gRacRunTime[RunV.gRacRunResult[_k]] >= RunV.gRacRunTime[RunV.gRacRunResult[_k + 1]]) {
					RunV.gRacRunTime[RunV.gRacRunResult[_k + 1]] = RunV.gRacRunTime[RunV.gRacRunResult[_k]] + 1;
					RunV.gRacRunWinDistance[RunV.gRacRunResult[_k]] = 1;
				}
				else {
					break;
				}
			}
			if (RunV.gRacRunTime[RunV.gRacRunResult[4]] == RunV.gRacRunTime[RunV.gRacRunResult[5]]) {
				RunV.gRacRunTime[RunV.gRacRunResult[5]] = RunV.gRacRunTime[RunV.gRacRunResult[5]] + 1;
				RunV.gRacRunWinDistance[RunV.gRacRunResult[4]] = 1;
				for (_k = 5; _k <= RunV.gNoofRacingHorse - 1; _k++) if (RunV.gRacRunTime[RunV.gRacRunResult[_k]] >= RunV.gRacRunTime[RunV.gRacRunResult[_k + 1]]) {
					RunV.gRacRunTime[RunV.gRacRunResult[_k + 1]] = RunV.gRacRunTime[RunV.gRacRunResult[_k]] + 1;
					RunV.gRacRunWinDistance[RunV.gRacRunResult[_k]] = 1;
				}
				else {
					break;
				}
			}
			// gRacStatus is set to 9 only in this settling branch, after the results and times are
			// final.
			RunV.gRacStatus = 9;
		}
	}
}
