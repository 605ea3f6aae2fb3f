/*
 * Splits each horse's progress along the course into up to five numbered stretches and keeps
 * running sums for each one: the speed offset from a baseline, the positive part of that offset,
 * and the horse's rank. When the horse enters the next stretch, the previous stretch is turned
 * into averages and scored. After the horse passes the last marker, all closed stretches are
 * graded once and the result raises the horse's top power and max speed. That bonus also depends
 * on the gap to the horse FindHorsePos(1) returns, on running style, on the other runners' styles
 * and on weather. All shared state lives in RunV arrays indexed by horse number, so
 * CalHorseRunAvgSpeed must be called repeatedly as the horse advances. ReadyReplay resets the
 * replay counters and gate flags before loading replay values.
 */
using UnityEngine;

public partial class MainF : MonoBehaviour {

	/// <summary>
	/// Called with the horse's current speed sample. Each call adds that sample to the sums of the
	/// stretch the horse is in, or closes the stretch before it. Results build up in RunV across
	/// calls and are never returned.
	/// </summary>
	public virtual void CalHorseRunAvgSpeed(int lHorseNo, float lTempSpeed) {
		// Used only as the constant true in the NeverSpeedFast comparison below.
		bool ap = true;

		int ScalIndex;
		int RunningMethod;
		// Also written by the stretch-closing cases, so a later use can see a value set earlier in
		// the same call.
		long Power = 0;
		
		// 计算平均速度
		ScalIndex = 0;
		// Exact distance matches choose one of three band tables. Any other distance leaves
		// ScalIndex at 0, so no stretch sums are kept.
		float gCourse = RunV.gRacDistance;
		// Bands are inclusive at both ends. A position that sits on a shared edge, such as 30000,
		// goes to the lower stretch, because the chain tests the lower band first.
		if (gCourse == 1000 || gCourse == 1400 || gCourse == 1800 || gCourse == 2200) {
			if ((RunV.gRacRunHor[lHorseNo] >= 20000) && (RunV.gRacRunHor[lHorseNo] <= 30000)) {
				ScalIndex = 1;
			} else {
				if ((RunV.gRacRunHor[lHorseNo] >= 30000) && (RunV.gRacRunHor[lHorseNo] <= 60000)) {
					ScalIndex = 2;
				} else {
					if ((RunV.gRacRunHor[lHorseNo] >= 60000) && (RunV.gRacRunHor[lHorseNo] <= 100000)) {
						ScalIndex = 3;
					} else {
						if ((RunV.gRacRunHor[lHorseNo] >= 100000) && (RunV.gRacRunHor[lHorseNo] <= 140000)) {
							ScalIndex = 4;
						} else {
							if ((RunV.gRacRunHor[lHorseNo] >= 140000) && (RunV.gRacRunHor[lHorseNo] <= 180000)) {
								ScalIndex = 5;
							} else {
								if ((RunV.gRacRunHor[lHorseNo] >= 180000) && (RunV.gRacRunHor[lHorseNo] <= 220000)) {
									ScalIndex = 6;
								}
							}
						}
					}
				}
			}
		} else {
			// These distances use wider bands: 20000–40000 is stretch 1, and each later stretch is
			// 40000 wide, up to 240000.
			if (gCourse == 1200 || gCourse == 1600 || gCourse == 2000 || gCourse == 2400) {
				if ((RunV.gRacRunHor[lHorseNo] >= 20000) && (RunV.gRacRunHor[lHorseNo] <= 40000)) {
					ScalIndex = 1;
				} else {
					if ((RunV.gRacRunHor[lHorseNo] >= 40000) && (RunV.gRacRunHor[lHorseNo] <= 80000)) {
						ScalIndex = 2;
					} else {
						if ((RunV.gRacRunHor[lHorseNo] >= 80000) && (RunV.gRacRunHor[lHorseNo] <= 120000)) {
							ScalIndex = 3;
						} else {
							if ((RunV.gRacRunHor[lHorseNo] >= 120000) && (RunV.gRacRunHor[lHorseNo] <= 160000)) {
								ScalIndex = 4;
							} else {
								if ((RunV.gRacRunHor[lHorseNo] >= 160000) && (RunV.gRacRunHor[lHorseNo] <= 200000)) {
									ScalIndex = 5;
								} else {
									if ((RunV.gRacRunHor[lHorseNo] >= 200000) && (RunV.gRacRunHor[lHorseNo] <= 240000)) {
										ScalIndex = 6;
									}
								}
							}
						}
					}
				}
			} else {
				// 1650 has only four bands, so CurPart never goes past 4 for this distance. That
				// means at most three stretches can be closed.
				if (gCourse == 1650) {
					if ((RunV.gRacRunHor[lHorseNo] >= 20000) && (RunV.gRacRunHor[lHorseNo] <= 45000)) {
						ScalIndex = 1;
					} else {
						if ((RunV.gRacRunHor[lHorseNo] >= 45000) && (RunV.gRacRunHor[lHorseNo] <= 85000)) {
							ScalIndex = 2;
						} else {
							if ((RunV.gRacRunHor[lHorseNo] >= 85000) && (RunV.gRacRunHor[lHorseNo] <= 125000)) {
								ScalIndex = 3;
							} else {
								if ((RunV.gRacRunHor[lHorseNo] >= 125000) && (RunV.gRacRunHor[lHorseNo] <= 165000)) {
									ScalIndex = 4;
								}
							}
						}
					}
				}
			}
		}
		
		// 计算是否属于那个尺寸范围内
		RunningMethod = 0;
		// Distance class for the speed-status gates below. 1650 falls into the second test and
		// gets 4, not 5. Distances such as 2100 match no test and stay 0.
		if ((RunV.gRacDistance >= 1000) && (RunV.gRacDistance <= 1200)) {
			RunningMethod = 3;
		} else {
			if ((RunV.gRacDistance >= 1400) && (RunV.gRacDistance <= 1650)) {
				RunningMethod = 4;
			} else {
				if ((RunV.gRacDistance >= 1650) && (RunV.gRacDistance <= 2000)) {
					RunningMethod = 5;
				} else {
					if ((RunV.gRacDistance >= 2200)) {
						RunningMethod = 6;
					}
				}
			}
		}
		// Inside the window held in slot 4 of gRacRunDistance and gRacLastDistance, no stretch is
		// tracked, whatever the band.
		if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[4]) && (RunV.gRacRunHor[lHorseNo] <= RunV.gRacLastDistance[4])) {
			ScalIndex = 0;
		}
		// Stretch k (2–5) first closes stretch k-1, but only if CurPart equals k-1. A horse has to
		// go through the stretches in order, because only case 1 moves CurPart off 0.
		switch (ScalIndex) {
		case 1:
			// Starts the chain. Without this, none of the later cases would close anything.
			if (RunV.gRacRunAvgSpeedCurPart[lHorseNo] == 0) {
				RunV.gRacRunAvgSpeedCurPart[lHorseNo] = 1;
			}
			// Adds the offset from the baseline MaxSpeed-130. For example, with MaxSpeed 1000 and
			// a sample of 880, 10 is added. A sample below the baseline adds a negative amount.
			RunV.gRacRunAvgSpeed1[lHorseNo] = RunV.gRacRunAvgSpeed1[lHorseNo] + (lTempSpeed- (RunV.gRacHORMaxSpeed[lHorseNo] - 130));
			if (lTempSpeed > RunV.gRacHORMaxSpeed[lHorseNo] - 130) {
				RunV.gRacRunAvgSpeedFast1[lHorseNo] = RunV.gRacRunAvgSpeedFast1[lHorseNo] + (lTempSpeed- (RunV.gRacHORMaxSpeed[lHorseNo] - 130));
			}
			// Adds the horse's rank from SortHorseHOR, so the average rank is available once the
			// stretch closes.
			RunV.gRacRunAvgPos1[lHorseNo] = RunV.gRacRunAvgPos1[lHorseNo] + RunF.SortHorseHOR(lHorseNo);
			RunV.gRacRunAvgSpeedCount[lHorseNo] = RunV.gRacRunAvgSpeedCount[lHorseNo] + 1;
			break;
		case 2:
			// True only on the first call in stretch 2. After that, CurPart is 2 and this block is
			// skipped.
			if (RunV.gRacRunAvgSpeedCurPart[lHorseNo] == 1) {
				if (RunV.gRacRunAvgSpeedCount[lHorseNo] > 0) {
					// Turns the sums into averages. The Fast sum is never divided, so it stays a
					// total.
					RunV.gRacRunAvgSpeed1[lHorseNo] = RunV.gRacRunAvgSpeed1[lHorseNo] / RunV.gRacRunAvgSpeedCount[lHorseNo];
					RunV.gRacRunAvgPos1[lHorseNo] = RunV.gRacRunAvgPos1[lHorseNo] / RunV.gRacRunAvgSpeedCount[lHorseNo];
				}
				RunV.gRacRunAvgSpeedCount[lHorseNo] = 0;
				RunV.gRacRunAvgSpeedCurPart[lHorseNo] = 2;
				// Pacing points: 3 adds 20 to top power, 1 adds 10, and any other value adds
				// nothing.
				int status = RunF.getPacingStatusPoint(RunV.gRacRunAvgSpeed1[lHorseNo], RunV.gRacRunAvgSpeedFast1[lHorseNo], RunV.gRacRunAvgPos1[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
				if (status == 3) {
					Power = 20;
				} else {
					if (status == 1) {
						Power = 10;
					} else {
						Power = 0;
					}
				}
				RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + Power;
				// Stores the speed status of the stretch that just closed. getSpeedStatus gets the
				// same four inputs as the pacing score.
				RunV.gRacRunSpeedStatus1[lHorseNo] = RunF.getSpeedStatus(RunV.gRacRunAvgSpeed1[lHorseNo], RunV.gRacRunAvgSpeedFast1[lHorseNo], RunV.gRacRunAvgPos1[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
			}
			
			// The sample that triggered the close is counted in the new stretch, because the count
			// was reset to 0 just above.
			RunV.gRacRunAvgSpeed2[lHorseNo] = RunV.gRacRunAvgSpeed2[lHorseNo] + (lTempSpeed- (RunV.gRacHORMaxSpeed[lHorseNo] - 130));
			if (lTempSpeed > RunV.gRacHORMaxSpeed[lHorseNo] - 130) {
				RunV.gRacRunAvgSpeedFast2[lHorseNo] = RunV.gRacRunAvgSpeedFast2[lHorseNo] + (lTempSpeed- (RunV.gRacHORMaxSpeed[lHorseNo] - 130));
			}
			RunV.gRacRunAvgPos2[lHorseNo] = RunV.gRacRunAvgPos2[lHorseNo] + RunF.SortHorseHOR(lHorseNo);
			RunV.gRacRunAvgSpeedCount[lHorseNo] = RunV.gRacRunAvgSpeedCount[lHorseNo] + 1;
			break;
		case 3:
			if (RunV.gRacRunAvgSpeedCurPart[lHorseNo] == 2) {
				if (RunV.gRacRunAvgSpeedCount[lHorseNo] > 0) {
					RunV.gRacRunAvgSpeed2[lHorseNo] = RunV.gRacRunAvgSpeed2[lHorseNo] / RunV.gRacRunAvgSpeedCount[lHorseNo];
					RunV.gRacRunAvgPos2[lHorseNo] = RunV.gRacRunAvgPos2[lHorseNo] / RunV.gRacRunAvgSpeedCount[lHorseNo];
				}
				RunV.gRacRunAvgSpeedCount[lHorseNo] = 0;
				RunV.gRacRunAvgSpeedCurPart[lHorseNo] = 3;
				int status = RunF.getPacingStatusPoint(RunV.gRacRunAvgSpeed2[lHorseNo], RunV.gRacRunAvgSpeedFast2[lHorseNo], RunV.gRacRunAvgPos2[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
				if (status == 3) {
					Power = 20;
				} else {
					if (status == 1) {
						Power = 10;
					} else {
						Power = 0;
					}
				}
				RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + Power;
				RunV.gRacRunSpeedStatus2[lHorseNo] = RunF.getSpeedStatus(RunV.gRacRunAvgSpeed2[lHorseNo], RunV.gRacRunAvgSpeedFast2[lHorseNo], RunV.gRacRunAvgPos2[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
			}
			
			RunV.gRacRunAvgSpeed3[lHorseNo] = RunV.gRacRunAvgSpeed3[lHorseNo] + (lTempSpeed- (RunV.gRacHORMaxSpeed[lHorseNo] - 130));
			if (lTempSpeed > RunV.gRacHORMaxSpeed[lHorseNo] - 130) {
				RunV.gRacRunAvgSpeedFast3[lHorseNo] = RunV.gRacRunAvgSpeedFast3[lHorseNo] + (lTempSpeed- (RunV.gRacHORMaxSpeed[lHorseNo] - 130));
			}
			RunV.gRacRunAvgPos3[lHorseNo] = RunV.gRacRunAvgPos3[lHorseNo] + RunF.SortHorseHOR(lHorseNo);
			RunV.gRacRunAvgSpeedCount[lHorseNo] = RunV.gRacRunAvgSpeedCount[lHorseNo] + 1;
			break;
		case 4:
			if (RunV.gRacRunAvgSpeedCurPart[lHorseNo] == 3) {
				if (RunV.gRacRunAvgSpeedCount[lHorseNo] > 0) {
					RunV.gRacRunAvgSpeed3[lHorseNo] = RunV.gRacRunAvgSpeed3[lHorseNo] / RunV.gRacRunAvgSpeedCount[lHorseNo];
					RunV.gRacRunAvgPos3[lHorseNo] = RunV.gRacRunAvgPos3[lHorseNo] / RunV.gRacRunAvgSpeedCount[lHorseNo];
				}
				RunV.gRacRunAvgSpeedCount[lHorseNo] = 0;
				RunV.gRacRunAvgSpeedCurPart[lHorseNo] = 4;
				int status = RunF.getPacingStatusPoint(RunV.gRacRunAvgSpeed3[lHorseNo], RunV.gRacRunAvgSpeedFast3[lHorseNo], RunV.gRacRunAvgPos3[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
				if (status == 3) {
					Power = 20;
				} else {
					if (status == 1) {
						Power = 10;
					} else {
						Power = 0;
					}
				}
				RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + Power;
				// Stretch 3's status is stored only for distance classes 4 and up. Classes 0 and 3
				// skip it.
				if (RunningMethod >= 4) {
					RunV.gRacRunSpeedStatus3[lHorseNo] = RunF.getSpeedStatus(RunV.gRacRunAvgSpeed3[lHorseNo], RunV.gRacRunAvgSpeedFast3[lHorseNo], RunV.gRacRunAvgPos3[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
				}
			}
			
			RunV.gRacRunAvgSpeed4[lHorseNo] = RunV.gRacRunAvgSpeed4[lHorseNo] + (lTempSpeed- (RunV.gRacHORMaxSpeed[lHorseNo] - 130));
			if (lTempSpeed > RunV.gRacHORMaxSpeed[lHorseNo] - 130) {
				RunV.gRacRunAvgSpeedFast4[lHorseNo] = RunV.gRacRunAvgSpeedFast4[lHorseNo] + (lTempSpeed- (RunV.gRacHORMaxSpeed[lHorseNo] - 130));
			}
			RunV.gRacRunAvgPos4[lHorseNo] = RunV.gRacRunAvgPos4[lHorseNo] + RunF.SortHorseHOR(lHorseNo);
			RunV.gRacRunAvgSpeedCount[lHorseNo] = RunV.gRacRunAvgSpeedCount[lHorseNo] + 1;
			break;
		case 5:
			if (RunV.gRacRunAvgSpeedCurPart[lHorseNo] == 4) {
				if (RunV.gRacRunAvgSpeedCount[lHorseNo] > 0) {
					RunV.gRacRunAvgSpeed4[lHorseNo] = RunV.gRacRunAvgSpeed4[lHorseNo] / RunV.gRacRunAvgSpeedCount[lHorseNo];
					RunV.gRacRunAvgPos4[lHorseNo] = RunV.gRacRunAvgPos4[lHorseNo] / RunV.gRacRunAvgSpeedCount[lHorseNo];
				}
				RunV.gRacRunAvgSpeedCount[lHorseNo] = 0;
				RunV.gRacRunAvgSpeedCurPart[lHorseNo] = 5;
				int status = RunF.getPacingStatusPoint(RunV.gRacRunAvgSpeed4[lHorseNo], RunV.gRacRunAvgSpeedFast4[lHorseNo], RunV.gRacRunAvgPos4[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
				if (status == 3) {
					Power = 20;
				} else {
					if (status == 1) {
						Power = 10;
					} else {
						Power = 0;
					}
				}
				RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + Power;
				// Likewise, stretch 4's status needs distance class 5 or 6.
				if (RunningMethod >= 5) {
					RunV.gRacRunSpeedStatus4[lHorseNo] = RunF.getSpeedStatus(RunV.gRacRunAvgSpeed4[lHorseNo], RunV.gRacRunAvgSpeedFast4[lHorseNo], RunV.gRacRunAvgPos4[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
				}
			}
			
			RunV.gRacRunAvgSpeed5[lHorseNo] = RunV.gRacRunAvgSpeed5[lHorseNo] + (lTempSpeed- (RunV.gRacHORMaxSpeed[lHorseNo] - 130));
			if (lTempSpeed > RunV.gRacHORMaxSpeed[lHorseNo] - 130) {
				RunV.gRacRunAvgSpeedFast5[lHorseNo] = RunV.gRacRunAvgSpeedFast5[lHorseNo] + (lTempSpeed- (RunV.gRacHORMaxSpeed[lHorseNo] - 130));
			}
			RunV.gRacRunAvgPos5[lHorseNo] = RunV.gRacRunAvgPos5[lHorseNo] + RunF.SortHorseHOR(lHorseNo);
			RunV.gRacRunAvgSpeedCount[lHorseNo] = RunV.gRacRunAvgSpeedCount[lHorseNo] + 1;
			break;
		case 6:
			// Closes stretch 5. There is no sixth set of sums, so each later call in this band
			// only raises the count.
			if (RunV.gRacRunAvgSpeedCurPart[lHorseNo] == 5) {
				if (RunV.gRacRunAvgSpeedCount[lHorseNo] > 0) {
					RunV.gRacRunAvgSpeed5[lHorseNo] = RunV.gRacRunAvgSpeed5[lHorseNo] / RunV.gRacRunAvgSpeedCount[lHorseNo];
					RunV.gRacRunAvgPos5[lHorseNo] = RunV.gRacRunAvgPos5[lHorseNo] / RunV.gRacRunAvgSpeedCount[lHorseNo];
				}
				RunV.gRacRunAvgSpeedCount[lHorseNo] = 0;
				RunV.gRacRunAvgSpeedCurPart[lHorseNo] = 6;
				int status = RunF.getPacingStatusPoint(RunV.gRacRunAvgSpeed5[lHorseNo], RunV.gRacRunAvgSpeedFast5[lHorseNo], RunV.gRacRunAvgPos5[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
				if (status == 3) {
					Power = 20;
				} else {
					if (status == 1) {
						Power = 10;
					} else {
						Power = 0;
					}
				}
				RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + Power;
				if (RunningMethod >= 6) {
					RunV.gRacRunSpeedStatus5[lHorseNo] = RunF.getSpeedStatus(RunV.gRacRunAvgSpeed5[lHorseNo], RunV.gRacRunAvgSpeedFast5[lHorseNo], RunV.gRacRunAvgPos5[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
				}
			}
			RunV.gRacRunAvgSpeedCount[lHorseNo] = RunV.gRacRunAvgSpeedCount[lHorseNo] + 1;
			break;
		default:
			break;
		}
		
		// Runs once per horse. It needs Wind to still be 0 and the horse to be past
		// gRacLastDistance[4]. Wind is set to at least 1 right after, so the block cannot run
		// again.
		if ((RunV.gRacRunWind[lHorseNo] == 0) && (RunV.gRacRunHor[lHorseNo] > RunV.gRacLastDistance[4])) {
			int Count = 0;
			int TotalPoint;
			float freq;
			int RM;
			
			Count = 0;
			TotalPoint = 0;
			freq = 0;
			
			// CurPart n means stretches 1 to n-1 were closed. Count becomes n-1, TotalPoint sums
			// their pacing points, and freq sums their average ranks.
			if (RunV.gRacRunAvgSpeedCurPart[lHorseNo] >= 2) {
				Count = Count + 1;
				TotalPoint = TotalPoint + RunF.getPacingStatusPoint(RunV.gRacRunAvgSpeed1[lHorseNo], RunV.gRacRunAvgSpeedFast1[lHorseNo], RunV.gRacRunAvgPos1[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
				freq = freq + RunV.gRacRunAvgPos1[lHorseNo];
			}
			if (RunV.gRacRunAvgSpeedCurPart[lHorseNo] >= 3) {
				Count = Count + 1;
				TotalPoint = TotalPoint + RunF.getPacingStatusPoint(RunV.gRacRunAvgSpeed2[lHorseNo], RunV.gRacRunAvgSpeedFast2[lHorseNo], RunV.gRacRunAvgPos2[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
				freq = freq + RunV.gRacRunAvgPos2[lHorseNo];
			}
			if (RunV.gRacRunAvgSpeedCurPart[lHorseNo] >= 4) {
				Count = Count + 1;
				TotalPoint = TotalPoint + RunF.getPacingStatusPoint(RunV.gRacRunAvgSpeed3[lHorseNo], RunV.gRacRunAvgSpeedFast3[lHorseNo], RunV.gRacRunAvgPos3[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
				freq = freq + RunV.gRacRunAvgPos3[lHorseNo];
			}
			if (RunV.gRacRunAvgSpeedCurPart[lHorseNo] >= 5) {
				Count = Count + 1;
				TotalPoint = TotalPoint + RunF.getPacingStatusPoint(RunV.gRacRunAvgSpeed4[lHorseNo], RunV.gRacRunAvgSpeedFast4[lHorseNo], RunV.gRacRunAvgPos4[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
				freq = freq + RunV.gRacRunAvgPos4[lHorseNo];
			}
			if (RunV.gRacRunAvgSpeedCurPart[lHorseNo] >= 6) {
				Count = Count + 1;
				TotalPoint = TotalPoint + RunF.getPacingStatusPoint(RunV.gRacRunAvgSpeed5[lHorseNo], RunV.gRacRunAvgSpeedFast5[lHorseNo], RunV.gRacRunAvgPos5[lHorseNo], RunV.gRacHORRMPos[lHorseNo]);
				freq = freq + RunV.gRacRunAvgPos5[lHorseNo];
			}
			bool NeverSpeedFast = false;
			// True when the speed never went above the baseline in any stretch.
			if ((RunV.gRacRunAvgSpeedFast1[lHorseNo] + RunV.gRacRunAvgSpeedFast2[lHorseNo] + RunV.gRacRunAvgSpeedFast3[lHorseNo] + RunV.gRacRunAvgSpeedFast4[lHorseNo] + RunV.gRacRunAvgSpeedFast5[lHorseNo]) == 0) {
				NeverSpeedFast = true;
			}
			// freq becomes the average rank over the closed stretches. For example, average ranks
			// 3, 5 and 4 give 4.
			freq = freq / Count;
			RunV.gRacRunWind[lHorseNo] = 1;
			// Thresholds scale with the number of closed stretches. For example, Count 3 with
			// TotalPoint 8 fails 9, passes 7, and gets Wind 3. With Count 0 or 1, Wind stays 1.
			switch (Count) {
			case 2:
				if (TotalPoint >= 6) {
					RunV.gRacRunWind[lHorseNo] = 4;
				} else {
					if (TotalPoint >= 4) {
						RunV.gRacRunWind[lHorseNo] = 3;
					} else {
						if (TotalPoint >= 2) {
							RunV.gRacRunWind[lHorseNo] = 2;
						}
					}
				}
				break;
			case 3:
				if (TotalPoint >= 9) {
					RunV.gRacRunWind[lHorseNo] = 4;
				} else {
					if (TotalPoint >= 7) {
						RunV.gRacRunWind[lHorseNo] = 3;
					} else {
						if (TotalPoint >= 3) {
							RunV.gRacRunWind[lHorseNo] = 2;
						}
					}
				}
				break;
			case 4:
				if (TotalPoint >= 12) {
					RunV.gRacRunWind[lHorseNo] = 4;
				} else {
					if (TotalPoint >= 8) {
						RunV.gRacRunWind[lHorseNo] = 3;
					} else {
						if (TotalPoint >= 4) {
							RunV.gRacRunWind[lHorseNo] = 2;
						}
					}
				}
				break;
			case 5:
				if (TotalPoint >= 13) {
					RunV.gRacRunWind[lHorseNo] = 4;
				} else {
					if (TotalPoint >= 9) {
						RunV.gRacRunWind[lHorseNo] = 3;
					} else {
						if (TotalPoint >= 5) {
							RunV.gRacRunWind[lHorseNo] = 2;
						}
					}
				}
				break;
			default:
				break;
			}
			// On distances of 1200 or less, the top grade is lowered to 3. A horse with BlueFire
			// equal to 1 is set to 4 afterwards anyway, because that check comes later.
			if ((RunV.gRacDistance <= 1200) && (RunV.gRacRunWind[lHorseNo] == 4)) {
				RunV.gRacRunWind[lHorseNo] = 3;
			}
			if (RunV.gRacHORBlueFire[lHorseNo] == 1) {
				RunV.gRacRunWind[lHorseNo] = 4;
			}
			int nFirstHorse;
			nFirstHorse = RunF.FindHorsePos(1);
			// Grade bonus: 2 adds 60, 3 adds 80, and 4 adds 90 up to 1400 or 110 above it. Grade 1
			// adds 30 only when NeverSpeedFast is set.
			if (RunV.gRacRunWind[lHorseNo] == 2) {
				RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 60;
			} else {
				if (RunV.gRacRunWind[lHorseNo] == 3) {
					RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 80;
				} else {
					if (RunV.gRacRunWind[lHorseNo] == 4) {
						if (RunV.gRacDistance <= 1400) {
							RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 90;
						} else {
							RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 110;
						}
					} else {
						if (NeverSpeedFast == ap) {
							RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 30;
						}
					}
				}
			}
			
			// 计算马后面随马的能力
			switch (RunV.gRacHORRunningMethod[lHorseNo]) {
			case 1:
				// The gap to the horse from FindHorsePos(1) is divided by a style-specific
				// divisor, with smaller divisors for higher style numbers. For example, a gap of
				// 5500 with style 1 gives 100. Other styles leave Power at its earlier value.
				Power = (long)PubF.Int((RunV.gRacRunHor[nFirstHorse] - RunV.gRacRunHor[lHorseNo]) / 55);
				break;
			case 2:
				Power = (long)PubF.Int((RunV.gRacRunHor[nFirstHorse] - RunV.gRacRunHor[lHorseNo]) / 50);
				break;
			case 3:
				Power = (long)PubF.Int((RunV.gRacRunHor[nFirstHorse] - RunV.gRacRunHor[lHorseNo]) / 40);
				break;
			case 4:
				Power = (long)PubF.Int((RunV.gRacRunHor[nFirstHorse] - RunV.gRacRunHor[lHorseNo]) / 35);
				break;
			default:
				break;
			}
			// Capped at 200. A gap of 22000 with style 1 would give 400, which is cut to 200.
			if (Power > 200) {
				Power = 200;
			}
			RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + Power;
			
			// 根据马匹的战术来决定马匹的表现
			int RMPower;
			RM = RunF.SortHorseHOR(lHorseNo);
			RMPower = 0;
			// Base bonus to max speed by style: 20, 30, 40 or 50.
			switch (RunV.gRacHORRunningMethod[lHorseNo]) {
			case 1:
				RMPower = 20;
				break;
			case 2:
				RMPower = 30;
				break;
			case 3:
				RMPower = 40;
				break;
			case 4:
				RMPower = 50;
				break;
			default:
				break;
			}
			
			int RMPower1 = 0;
			// Gap term. A gap of 3200 gives -5+10=5, times 1.5 is 7.5, and the int cast makes it
			// 7. A gap under 320 gives -5, which becomes -7, since the cast truncates toward zero.
			RMPower1 = (int)(-5 + PubF.Int((RunV.gRacRunHor[nFirstHorse] - RunV.gRacRunHor[lHorseNo]) / 320));
			RMPower1 = (int)(RMPower1 * 1.5);
			// Only the upper limit is enforced, so a small gap can lower the total.
			if (RMPower1 > 8) {
				RMPower1 = 8;
			}
			RMPower = RMPower + RMPower1;
			
			// 马最高速度跟马的排位的关系
			if (PubF.Int(freq) == RunV.gRacHORRMPos[lHorseNo]) {
				// Compares the truncated average rank with the horse's RMPos. Equal adds 5, one to
				// three places behind adds 10, 15 or 20, and four or more behind adds 15. A rank
				// ahead of RMPos adds nothing.
				RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 5;
			} else {
				if (PubF.Int(freq) == (RunV.gRacHORRMPos[lHorseNo] + 1)) {
					RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 10;
				} else {
					if (PubF.Int(freq) == (RunV.gRacHORRMPos[lHorseNo] + 2)) {
						RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 15;
					} else {
						if (PubF.Int(freq) == (RunV.gRacHORRMPos[lHorseNo] + 3)) {
							RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 20;
						} else {
							if (PubF.Int(freq) > RunV.gRacHORRMPos[lHorseNo] + 3) {
								RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 15;
							}
						}
					}
				}
			}
			
			// On 1000m, freq is scaled by two thirds and truncated, so 6 becomes 4. The weather
			// step below uses this scaled value.
			if (RunV.gRacDistance == 1000 && freq > 0) {
				freq = PubF.Int(freq * 2 / 3);
			}
			
			// Changes the MaxSpeed that the stretch baseline uses. This is safe because this block
			// runs once, after every stretch has closed.
			RunV.gRacHORMaxSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo] + RMPower;
			RunV.gRacHORMaxSpeed[lHorseNo] = (int)(RunV.gRacHORMaxSpeed[lHorseNo] + PubF.Int(freq));
			
			// 计算马匹能力和马的类型的关系
			int RunningCountLead;
			// Counters and bonuses for the styles of the other runners in the race.
			int RunningCountPres;
			int RunningCountMidd;
			int RunningCountClos;
			int RunningPoint;
			int RunningAdd_Lead;
			int RunningAdd_Pres;
			int RunningAdd_Midd;
			int RunningAdd_Clos;
			int i;
			RunningCountLead = 0;
			RunningCountPres = 0;
			RunningCountMidd = 0;
			RunningCountClos = 0;
			RunningPoint = 0;
			RunningAdd_Lead = 0;
			RunningAdd_Pres = 0;
			RunningAdd_Midd = 0;
			RunningAdd_Clos = 0;
			// Horses are numbered from 1 to gNoofRacingHorse, and the horse itself is skipped.
			// Styles outside 1–4 are ignored.
			for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
				if (i != lHorseNo) {
					switch (RunV.gRacHORRunningMethod[i]) {
					case 1:
						// RunningPoint adds up the style numbers. For example, seven other runners
						// all of style 1 give 7, and all of style 4 give 28.
						RunningPoint = RunningPoint + 1;
						RunningCountLead = RunningCountLead + 1;
						break;
					case 2:
						RunningPoint = RunningPoint + 2;
						RunningCountPres = RunningCountPres + 1;
						break;
					case 3:
						RunningPoint = RunningPoint + 3;
						RunningCountMidd = RunningCountMidd + 1;
						break;
					case 4:
						RunningPoint = RunningPoint + 4;
						RunningCountClos = RunningCountClos + 1;
						break;
					default:
						break;
					}
				}
			}
			RunningAdd_Lead = 0;
			RunningAdd_Pres = 0;
			RunningAdd_Midd = 0;
			RunningAdd_Clos = 0;
			// Totals from 7 to 12 mean most others use low style numbers, so styles 3 and 4 gain.
			// Totals from 23 to 28 favour styles 1 and 2. Any other total gives no bonus.
			switch (RunningPoint) {
			case 7:
			case 8:
			case 9:
				RunningAdd_Lead = 0;
				RunningAdd_Pres = 10;
				RunningAdd_Midd = 30;
				RunningAdd_Clos = 40;
				break;
			case 10:
			case 11:
			case 12:
				RunningAdd_Lead = 0;
				RunningAdd_Pres = 0;
				RunningAdd_Midd = 20;
				RunningAdd_Clos = 30;
				break;
			case 28:
			case 27:
			case 26:
				RunningAdd_Lead = 20;
				RunningAdd_Pres = 20;
				RunningAdd_Midd = 10;
				RunningAdd_Clos = 0;
				break;
			case 25:
			case 24:
			case 23:
				RunningAdd_Lead = 10;
				RunningAdd_Pres = 10;
				RunningAdd_Midd = 0;
				RunningAdd_Clos = 0;
				break;
			default:
				break;
			}
			// A bonus for little competition: for styles 1 and 2, it counts other style 1 and 2
			// horses; for styles 3 and 4, it counts other style 3 and 4 horses. None adds 15 or
			// 20, and exactly one adds 10 or 15.
			switch (RunV.gRacHORRunningMethod[lHorseNo]) {
			case 1:
				if ((RunningCountLead + RunningCountPres) == 0) {
					RunningAdd_Lead = RunningAdd_Lead + 15;
				} else {
					if ((RunningCountLead + RunningCountPres) == 1) {
						RunningAdd_Lead = RunningAdd_Lead + 10;
					}
				}
				break;
			case 2:
				if ((RunningCountLead + RunningCountPres) == 0) {
					RunningAdd_Pres = RunningAdd_Pres + 15;
				} else {
					if ((RunningCountLead + RunningCountPres) == 1) {
						RunningAdd_Pres = RunningAdd_Pres + 10;
					}
				}
				break;
			case 3:
				if ((RunningCountMidd + RunningCountClos) == 0) {
					RunningAdd_Midd = RunningAdd_Midd + 20;
				} else {
					if ((RunningCountMidd + RunningCountClos) == 1) {
						RunningAdd_Midd = RunningAdd_Midd + 15;
					}
				}
				break;
			case 4:
				if ((RunningCountMidd + RunningCountClos) == 0) {
					RunningAdd_Clos = RunningAdd_Clos + 20;
				} else {
					if ((RunningCountMidd + RunningCountClos) == 1) {
						RunningAdd_Clos = RunningAdd_Clos + 15;
					}
				}
				break;
			default:
				break;
			}
			// Only the bonus that matches the horse's own style is applied.
			switch (RunV.gRacHORRunningMethod[lHorseNo]) {
			case 1:
				RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + RunningAdd_Lead;
				break;
			case 2:
				RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + RunningAdd_Pres;
				break;
			case 3:
				RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + RunningAdd_Midd;
				break;
			case 4:
				RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + RunningAdd_Clos;
				break;
			default:
				break;
			}
			
			// 马最高速度跟马的气候的关系
			switch (RunV.gRacWeather) {
			// Each weather code rewards a different range of average rank. Codes 2, 3 and 5 add
			// nothing.
			case 1:
				// For example, an average rank of 3 in weather 1 adds 15, and a rank of 7 adds
				// nothing.
				switch ((int)PubF.Int(freq)) {
				case 1:
				case 2:
					RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 20;
					break;
				case 3:
				case 4:
					RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 15;
					break;
				case 5:
				case 6:
					RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 10;
					break;
				default:
					break;
				}
				break;
			case 2:
			case 3:
				break;
			case 4:
				// Weather 4 favours ranks from 7 to 14.
				switch ((int)PubF.Int(freq)) {
				case 7:
				case 8:
					RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 10;
					break;
				case 9:
				case 10:
				case 11:
					RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 15;
					break;
				case 12:
				case 13:
				case 14:
					RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 20;
					break;
				default:
					break;
				}
				break;
			case 5:
				break;
			case 6:
				// Weather 6 favours ranks from 3 to 8.
				switch ((int)PubF.Int(freq)) {
				case 3:
				case 4:
					RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 10;
					break;
				case 5:
				case 6:
					RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 15;
					break;
				case 7:
				case 8:
					RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + 20;
					break;
				default:
					break;
				}
				break;
			default:
				break;
			}
			// Copies the max speed after both changes above, so the current value includes RMPower
			// and the rank term.
			RunV.gRacRunCurMaxSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo];
		}
	}

	/// <summary>
	/// Puts the race state back into replay mode. Every counter is cleared before the replay values
	/// are loaded.
	/// </summary>
	public virtual void ReadyReplay() {
		int lNo;
		int lTempCount;
		
		RunV.gRacControlView = false;
		
		// All four replay cursors start at 0, so the replay begins from its first stored entry.
		RunV.gRacReplayHorCount = 0;
		RunV.gRacReplayVerCount = 0;
		RunV.gRacReplayImageNoCount = 0;
		RunV.gRacReplayCurSpeedCount = 0;
		
		// Gate state is cleared so the start gate sequence can run again.
		lGateDelateOK = false;
		lGateHitPosX = 0;
		RunV.gGateOpen = false;
		lGateHide = false;
		// 45 is used for the replay interval, and the live run interval is set to 0.
		lRunReplyInterval = 45;
		lRunInterval = 0;
		RunV.gRacCountDown = 0;
		
		if (RunV.gViewerMode == 0 && RunV.gMainViewOpen == true) {
		}
		
		// Mode 2 and status 8 are set before the load call, so it sees the new values.
		RunV.gRacMode = 2;
		RunV.gRacStatus = 8;
		
		// Called last, after every reset above has been applied.
		getReplayRunningValue();
	}

}
