/*
 * Advances one horse by one tick of the race simulation. Work is done in cycles of
 * RunV.gRacRunCount ticks. When a horse's cycle counter reaches zero, the method turns its pending
 * action into a speed target and sideways drift totals, applies limits and the start curve, then
 * splits each total into per-tick steps. Every call then applies one step of sideways movement and
 * one step of forward movement, and counts the cycle down. All state lives in the shared RunV
 * arrays indexed by horse number, so calls for different horses interleave without clashing.
 */
using UnityEngine;
using System;

public partial class MainF : MonoBehaviour {

    /// <summary>
    /// Per-horse tick: builds a new cycle when gRacRunRemindCount is 0, then always consumes one
    /// slice of the remaining left, right and forward amounts. On the call where the counter
    /// reaches 0, the next call starts a new cycle.
    /// </summary>
    public virtual void getHorsePosition(int lHorseNo) {
        int lChangeRunSpeed;
        int lCurMechSpeed;
        int lChangeCurMaxSpeed;
        float lRealCurMaxSpeed;
        int lChangeSpeed;
        float lProgress;
        int lLeftMoveValue;
        int lRightMoveValue;
        /* to find a horse would run around or not */
        lisRound = false;
        // To find a horse would run around or not
        if (RunV.gRacDistance != 1000) { // without 1000 racing
          // lisRound is true while the horse is inside a bend. For distances 2000 to 2400 there
          // are two bend ranges, gRacRoundDistance[1..2] and [3..4]. Other distances use only
          // [3..4], and the 1000 race never sets it, so it stays false. The flag is later passed
          // to ComputerControl and CalFrontMove.
          if (!((RunV.gRacDistance < 2000) || (RunV.gRacDistance > 2400))) {
            if (!((RunV.gRacRunHor[lHorseNo] < RunV.gRacRoundDistance[1]) || (RunV.gRacRunHor[lHorseNo] > RunV.gRacRoundDistance[2]))) {
              lisRound = true;
            } else {
              if (!((RunV.gRacRunHor[lHorseNo] < RunV.gRacRoundDistance[3]) || (RunV.gRacRunHor[lHorseNo] > RunV.gRacRoundDistance[4]))) {
                lisRound = true;
              }
            }
          } else {
            if (!((RunV.gRacRunHor[lHorseNo] < RunV.gRacRoundDistance[3]) || (RunV.gRacRunHor[lHorseNo] > RunV.gRacRoundDistance[4]))) {
                lisRound = true;
            }
          }
        }
        /* end */


        if (RunV.gRacRunRemindCount[lHorseNo] == 0) {
            // Starts a new cycle: the counter is reloaded and the left and right drift totals, the
            // click count and both collision ("Boom") values are cleared. Whatever is left over
            // from the previous cycle is dropped, not carried forward.
            RunV.gRacRunRemindCount[lHorseNo] = RunV.gRacRunCount;
            RunV.gRacRunRemindLeft[lHorseNo] = 0;
            RunV.gRacRunRemindRight[lHorseNo] = 0;
            RunV.gRacUserActionLRClick[lHorseNo] = 0;

            // The stop counter counts down once per cycle and is held at 0, so it never goes
            // negative.
            RunV.gRacUserActionStopLR[lHorseNo] = RunV.gRacUserActionStopLR[lHorseNo] - 1;
            if (RunV.gRacUserActionStopLR[lHorseNo] < 0) {
                RunV.gRacUserActionStopLR[lHorseNo] = 0;
            }


            RunV.gRacRunLeftBoom[lHorseNo] = 0;
            RunV.gRacRunRightBoom[lHorseNo] = 0;

            // Horse and action handling runs only before the finish position (gRacDistance * 100
            // in gRacRunHor units). Finished horses skip straight to the over-distance braking and
            // the speed and drift bookkeeping below.
            if (RunV.gRacRunHor[lHorseNo] < RunV.gRacDistance * 100) {
                /* if this horse is controled by computer */
                RunF.ComputerControl(lHorseNo, lisRound, RunV.gRacComputerControl[lHorseNo]);
                /* End */


                RunV.gRacUserAction[lHorseNo] = PubF.Right(RunV.gRacUserAction[lHorseNo], 2);
                RunV.gRacRunImageNo[lHorseNo] = RunV.gRacRunImageNo[lHorseNo];  //so far images or not

                if (RunV.gRacRunImageNo[lHorseNo] > 0) {
                    RunV.gRacRunImageNo[lHorseNo] = 0;
                }

                // Only the first character of the trimmed action is used to choose the behaviour.
                // For the key cases, gRacUserActionPrev plus the current action is tested for a
                // doubled code such as "11", which selects the stronger variant.
                switch (PubF.Left(RunV.gRacUserAction[lHorseNo], 1)) {
                case "":
                    RunV.gRacUserActionPrev[lHorseNo] = " ";
                break;
                // Action 1 is acceleration. The speed cap passed to AddSpeed is the current max
                // speed minus 50 up to gRacRunDistance[4], and minus 80 beyond it. For example, a
                // current max of 1200 gives a cap of 1150 early and 1120 later.
                case "1":
                    lTempAction = RunV.gRacUserActionPrev[lHorseNo] + RunV.gRacUserAction[lHorseNo];

                    if (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[4]) {
                        lChangeCurMaxSpeed = RunV.gRacRunCurMaxSpeed[lHorseNo] - 50;
                    } else {
                        lChangeCurMaxSpeed = RunV.gRacRunCurMaxSpeed[lHorseNo] - 80;
                    }

                    // From gRacRunDistance[4] onward, every accelerate press gets the strong boost
                    // (19 plus a random part) and costs 5 top power. Prev is set to "11" so the
                    // win-pose check in case 4 can see it.
                    if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[4]) {
                        RunV.gRacRunImageNo[lHorseNo] = 3;
                        RunF.AddSpeed(lHorseNo, 19 + PubF.Int(PubF.Rnd() * 4), lChangeCurMaxSpeed);
                        RunF.ReduceTopPower(lHorseNo, 5);
                        RunV.gRacUserActionPrev[lHorseNo] = "11";
                    } else {
                        // Before that point, only a second consecutive press (prev "11" or "1"
                        // followed by this "1") earns the strong boost. A single press early in
                        // the race, before gRacFirstDistance[1], gets the same boost but shows
                        // image 2 and clears prev.
                        if (PubF.Right(lTempAction, 2) == "11") {
                            RunV.gRacRunImageNo[lHorseNo] = 3;
                            RunF.AddSpeed(lHorseNo, 19 + PubF.Int(PubF.Rnd() * 4), lChangeCurMaxSpeed);
                            RunF.ReduceTopPower(lHorseNo, 5);
                            RunV.gRacUserActionPrev[lHorseNo] = "11";
                        } else {
                            RunV.gRacRunImageNo[lHorseNo] = 2;
                            if (RunV.gRacRunHor[lHorseNo] < RunV.gRacFirstDistance[1]) {
                                RunF.AddSpeed(lHorseNo, 19 + PubF.Int(PubF.Rnd() * 4), lChangeCurMaxSpeed);
                                RunF.ReduceTopPower(lHorseNo, 5);
                            } else {
                                // A single press after gRacFirstDistance[1] gives only a small
                                // boost (4 plus a random part) and costs 1 top power.
                                RunF.AddSpeed(lHorseNo, 4 + PubF.Int(PubF.Rnd() * 3),
                                    lChangeCurMaxSpeed);
                                RunF.ReduceTopPower(lHorseNo, 1);
                            }
                            RunV.gRacUserActionPrev[lHorseNo] = "";
                        }
                    }
                break;
                case "2":
                    lTempAction = RunV.gRacUserActionPrev[lHorseNo] + RunV.gRacUserAction[lHorseNo];

                    // Action 2 is a move to the left. A doubled "22" shows image 6 for 5 ticks,
                    // and a single press shows image 5 for 3 ticks. The image is restarted only if
                    // the countdown has ended or the current image is not already a left image, so
                    // repeated presses do not reset the animation.
                    if (PubF.Right(lTempAction, 2) == "22") {

                        if (RunV.gRacUserLeftImageCount[lHorseNo] == 0 || (RunV.gRacUserImagePrev[lHorseNo] != 6 &&
                            RunV.gRacUserImagePrev[lHorseNo] != 5)) {
                            RunV.gRacRunImageNo[lHorseNo] = 6;
                            RunV.gRacUserLeftImageCount[lHorseNo] = 5;
                            RunV.gRacUserImagePrev[lHorseNo] = 6;
                        }

                        // Left move size depends on position. Inside the control window
                        // (gRacControlLFStart to gRacControlLFEnd, before gRacRoundDistance[4]) it
                        // scales with the horse; outside the window it is fixed; after
                        // gRacRoundDistance[4] it is larger still (100 double, 80 single).
                        if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRoundDistance[4]) {
                            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart) && (RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd)) {
                                lLeftMoveValue = 30;
                                // Lower gRacHORTurnRound gives a larger move. Example: TurnRound
                                // 60 gives floor(40 / 2) = 20, so the base is 30 + 20 = 50.
                                lLeftMoveValue += (int) (Math.Floor(((100 - RunV.gRacHORTurnRound[lHorseNo]) / 2.0f)));
                                // Faster running adds more. Within 50 of the current max it adds
                                // 60, within 100 it adds 50, otherwise 40. Continuing the example,
                                // 50 + 60 = 110, and the move also costs 2 top power.
                                if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacRunCurMaxSpeed[lHorseNo] - 50) {
                                    lLeftMoveValue += 60;
                                } else if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacRunCurMaxSpeed[lHorseNo] - 100) {
                                    lLeftMoveValue += 50;
                                } else {
                                    lLeftMoveValue += 40;
                                }
                                RunF.ReduceTopPower(lHorseNo, 2);
                            } else {
                                lLeftMoveValue = 80;
                            }
                        } else {
                            lLeftMoveValue = 100;
                        }
                        RunV.gRacUserActionPrev[lHorseNo] = "";

                    } else {
                        if (RunV.gRacUserLeftImageCount[lHorseNo] == 0 || (RunV.gRacUserImagePrev[lHorseNo] != 5 &&
                            RunV.gRacUserImagePrev[lHorseNo] != 6)) {
                            RunV.gRacRunImageNo[lHorseNo] = 5;
                            RunV.gRacUserLeftImageCount[lHorseNo] = 3;
                            RunV.gRacUserImagePrev[lHorseNo] = 5;
                        }

                        if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRoundDistance[4]) {
                            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart) && (RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd)) {
                                lLeftMoveValue = 60;
                                lLeftMoveValue += (int) (Math.Floor(((100 - RunV.gRacHORTurnRound[lHorseNo]) / 2.0f)));
                                RunF.ReduceTopPower(lHorseNo, 1);
                            } else {
                                lLeftMoveValue = 40;
                            }
                        } else {
                            lLeftMoveValue = 80;
                        }

                        RunV.gRacUserActionPrev[lHorseNo] = "";
                    }


                    // The requested amount is added to the cycle's left total at once. It is later
                    // split over the cycle's ticks and applied in steps.
                    RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + lLeftMoveValue;
                    var tempLReduce = RunF.CheckLeftHorse(lHorseNo, lLeftMoveValue);
                    // The Boom value is the requested move minus what CheckLeftHorse returns for
                    // that move, then bucketed. Example: request 110 with a return of 70 gives 40.
                    // Since the ranges overlap at their ends, the earlier branch wins, so 40 maps
                    // to 4, not 6.
                    RunV.gRacRunLeftBoom[lHorseNo] = lLeftMoveValue - tempLReduce;

                    if (RunV.gRacRunLeftBoom[lHorseNo] >= 10 && RunV.gRacRunLeftBoom[lHorseNo] <= 20) {
                        RunV.gRacRunLeftBoom[lHorseNo] = 2;
                    } else if (RunV.gRacRunLeftBoom[lHorseNo] >= 20 && RunV.gRacRunLeftBoom[lHorseNo] <= 40) {
                        RunV.gRacRunLeftBoom[lHorseNo] = 4;
                    } else if (RunV.gRacRunLeftBoom[lHorseNo] >= 40 && RunV.gRacRunLeftBoom[lHorseNo] <= 60) {
                        RunV.gRacRunLeftBoom[lHorseNo] = 6;
                    } else if (RunV.gRacRunLeftBoom[lHorseNo] >= 60) {
                        RunV.gRacRunLeftBoom[lHorseNo] = 8;
                    } else {
                        RunV.gRacRunLeftBoom[lHorseNo] = 0;
                    }
                break;
                case "3":
                    lTempAction = RunV.gRacUserActionPrev[lHorseNo] + RunV.gRacUserAction[lHorseNo];
                    // Action 3 is a move to the right and mirrors action 2. It uses images 8 and
                    // 7, has no turn-round term, and uses fixed sizes: 40 or 20 inside the window
                    // (costing 2 or 1 top power), 80 or 40 outside it, and 100 or 80 after
                    // gRacRoundDistance[4].
                    if (PubF.Right(lTempAction, 2) == "33") {
                        if (RunV.gRacUserLeftImageCount[lHorseNo] == 0 || (RunV.gRacUserImagePrev[lHorseNo] != 8 &&
                            RunV.gRacUserImagePrev[lHorseNo] != 7)) {
                            RunV.gRacRunImageNo[lHorseNo] = 8;
                            RunV.gRacUserLeftImageCount[lHorseNo] = 5;
                            RunV.gRacUserImagePrev[lHorseNo] = 8;
                        }

                        if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRoundDistance[4]) {
                            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart) && (RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd)) {
                                lRightMoveValue = 40;
                                RunF.ReduceTopPower(lHorseNo, 2);
                            } else {
                                lRightMoveValue = 80;
                            }
                        } else {
                            lRightMoveValue = 100;
                        }

                        RunV.gRacUserActionPrev[lHorseNo] = "";

                    } else {
                        if (RunV.gRacUserLeftImageCount[lHorseNo] == 0 || (RunV.gRacUserImagePrev[lHorseNo] != 7 &&
                            RunV.gRacUserImagePrev[lHorseNo] != 8)) {
                            RunV.gRacRunImageNo[lHorseNo] = 7;
                            RunV.gRacUserLeftImageCount[lHorseNo] = 3;
                            RunV.gRacUserImagePrev[lHorseNo] = 7;
                        }
                        if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRoundDistance[4]) {
                            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart) && (RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd)) {
                                lRightMoveValue = 20;
                                RunF.ReduceTopPower(lHorseNo, 1);
                            } else {
                                lRightMoveValue = 40;
                            }
                        } else {
                            lRightMoveValue = 80;
                        }

                        RunV.gRacUserActionPrev[lHorseNo] = "";
                    }


                    RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] + lRightMoveValue;
                    // Right-side blocking is scored with the same buckets as the left side, using
                    // CheckRightHorse's return value.
                    var tempRReduce = RunF.CheckRightHorse(lHorseNo, lRightMoveValue);
                    RunV.gRacRunRightBoom[lHorseNo] = lRightMoveValue - tempRReduce;

                    if (RunV.gRacRunRightBoom[lHorseNo] >= 10 && RunV.gRacRunRightBoom[lHorseNo] <= 20) {
                        RunV.gRacRunRightBoom[lHorseNo] = 2;
                    } else if (RunV.gRacRunRightBoom[lHorseNo] >= 20 && RunV.gRacRunRightBoom[lHorseNo] <= 40) {
                        RunV.gRacRunRightBoom[lHorseNo] = 4;
                    } else if (RunV.gRacRunRightBoom[lHorseNo] >= 40 && RunV.gRacRunRightBoom[lHorseNo] <= 60) {
                        RunV.gRacRunRightBoom[lHorseNo] = 6;
                    } else if (RunV.gRacRunRightBoom[lHorseNo] >= 60) {
                        RunV.gRacRunRightBoom[lHorseNo] = 8;
                    } else {
                        RunV.gRacRunRightBoom[lHorseNo] = 0;
                    }
                break;
                case "4":
                    // Action 4 is braking, but first it checks for a win pose. This happens only
                    // at or past gRacLastDistance[1] when SortHorseHOR returns 1. The pose depends
                    // on the previous action string, and any pose sets lWinAction, which cancels
                    // the braking.
                    lWinAction = false;
                    lTempAction = RunV.gRacUserActionPrev[lHorseNo] + RunV.gRacUserAction[lHorseNo];
                
                    if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacLastDistance[1]) {
                        if (RunF.SortHorseHOR(lHorseNo) == 1) {
                            if (RunV.gRacUserActionPrev[lHorseNo] == "55") {
                                RunV.gRacRunImageNo[lHorseNo] = 20;
                                lWinAction = true;
                            } else if (RunV.gRacUserActionPrev[lHorseNo] == "66") {
                                RunV.gRacRunImageNo[lHorseNo] = 21;
                                lWinAction = true;
                            } else if (RunV.gRacUserActionPrev[lHorseNo] == "11") {
                                // After an accelerate ("11"), pose 22 is chosen only in the window
                                // 9000 to 10000 units past gRacLastDistance[1]. Any other position
                                // gives pose 19.
                                if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacLastDistance[1] + 9000 && RunV.gRacRunHor[lHorseNo] <= RunV.gRacLastDistance[1] + 10000) {
                                    RunV.gRacRunImageNo[lHorseNo] = 22;
                                    lWinAction = true;
                                } else {
                                    RunV.gRacRunImageNo[lHorseNo] = 19;
                                    lWinAction = true;
                                }
                            }
                        }
                    }

                    if (lWinAction == false) {
                        // A doubled "44" is a hard brake: 4 units inside the control window before
                        // gRacRunDistance[4], or 8 plus a random part before gRacRunDistance[3],
                        // and always 10 top power. Where neither range applies, no speed is
                        // removed, but the top power is still charged.
                        if (PubF.Right(lTempAction, 2) == "44") {
                            if (RunV.gRacUserLeftImageCount[lHorseNo] == 0 || RunV.gRacUserImagePrev[lHorseNo] != 4) {
                                RunV.gRacRunImageNo[lHorseNo] = 4;
                                RunV.gRacUserLeftImageCount[lHorseNo] = 3;
                                RunV.gRacUserImagePrev[lHorseNo] = 4;
                            }

                            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart) && (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4])) {
                                RunF.ReduceSpeed(lHorseNo, 4, 0);
                            } else if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[3]) {
                                RunF.ReduceSpeed(lHorseNo, 8 + PubF.Int(PubF.Rnd() * 3), 0);
                            }
                            RunF.ReduceTopPower(lHorseNo, 10);
                            RunV.gRacUserActionPrev[lHorseNo] = "";
                        } else {
                            // A single brake press uses the same ranges with smaller amounts (2 or
                            // 4) and costs 1 top power. Both variants clear prev, so a brake never
                            // chains into the next double check.
                            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart) && (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4])) {
                                RunF.ReduceSpeed(lHorseNo, 2, 0);
                            } else if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[3]) {
                                RunF.ReduceSpeed(lHorseNo, 4, 0);
                            }
                            RunF.ReduceTopPower(lHorseNo, 1);
                            RunV.gRacUserActionPrev[lHorseNo] = "";
                        }
                    }
                break;
                case "5":
                    lTempAction = RunV.gRacUserActionPrev[lHorseNo] + RunV.gRacUserAction[lHorseNo];
                    // Action 5 is a whip on side 2. It is strong if it doubles a previous 5 or
                    // directly follows a 6. Alternating sides costs extra top power: +5 on the
                    // strong path and +3 on the weak one.
                    if (PubF.Right(lTempAction, 2) == "55" || (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1)) == "6") {
                        RunV.gRacRunImageNo[lHorseNo] = 10;
                        // The strong hit passes the full click flag with level 2. The weak hit
                        // passes one third of it (a flag of 9 becomes 3) with level 1.
                        RunF.HorseClick(lHorseNo, RunV.gRacUserActionClickFlag[lHorseNo], 2, 2);
                        RunF.ReduceTopPower(lHorseNo, 10);
                        if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "6") {
                            RunF.ReduceTopPower(lHorseNo, 5);
                        }
                        // Prev stores "55" after a strong hit and "5" after a weak one. The next 5
                        // therefore stays strong, and the win-pose check in case 4 can see "55".
                        RunV.gRacUserActionPrev[lHorseNo] = "55";
                    } else {
                        RunV.gRacRunImageNo[lHorseNo] = 9;
                        RunF.HorseClick(lHorseNo, RunV.gRacUserActionClickFlag[lHorseNo] / 3F, 2, 1);
                        RunF.ReduceTopPower(lHorseNo, 7);
                        if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "6") {
                            RunF.ReduceTopPower(lHorseNo, 3);
                        }
                        RunV.gRacUserActionPrev[lHorseNo] = "5";
                    }
                break;
                case "6":
                    lTempAction = RunV.gRacUserActionPrev[lHorseNo] + RunV.gRacUserAction[lHorseNo];
                    // Action 6 mirrors action 5 on side 1, using images 12 and 11 and storing "66"
                    // or "6". Following a 5 makes it strong and costs the extra top power.
                    if (PubF.Right(lTempAction, 2) == "66" || (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1)) == "5") {
                        RunV.gRacRunImageNo[lHorseNo] = 12;
                        RunF.HorseClick(lHorseNo, RunV.gRacUserActionClickFlag[lHorseNo], 1, 2);
                        RunF.ReduceTopPower(lHorseNo, 10);
                        if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "5") {
                            RunF.ReduceTopPower(lHorseNo, 5);
                        }
                        RunV.gRacUserActionPrev[lHorseNo] = "66";
                    } else {
                        RunV.gRacRunImageNo[lHorseNo] = 11;
                        RunF.HorseClick(lHorseNo, RunV.gRacUserActionClickFlag[lHorseNo] / 3F, 1, 1);
                        RunF.ReduceTopPower(lHorseNo, 7);
                        if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "5") {
                            RunF.ReduceTopPower(lHorseNo, 3);
                        }
                        RunV.gRacUserActionPrev[lHorseNo] = "6";
                    }
                break;
            }
            
            // Appends this cycle's prev code to the click history and keeps only its last three
            // characters.
            RunV.gRacUserActionClick[lHorseNo] = RunV.gRacUserActionClick[lHorseNo] + RunV.gRacUserActionPrev[lHorseNo];
            RunV.gRacUserActionClick[lHorseNo] = PubF.Right(RunV.gRacUserActionClick[lHorseNo], 3);

                string lTempCheckAction = PubF.Left(RunV.gRacUserAction[lHorseNo], 1);
                // With no action this cycle, a horse between 2000 and gRacRunDistance[4] gets a
                // small automatic push. This applies only when CheckFrontHorseDistance returns 520
                // or more.
                if (lTempCheckAction == "") {
                    if (RunV.gRacRunHor[lHorseNo] > 2000 && RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4]) {
                        lSpAddSpeed = 0;
                        if (RunF.CheckFrontHorseDistance(lHorseNo) >= 520) {
                            switch (RunV.gRacHORRunningMethod[lHorseNo]) {  /* speed up control during running */
                                case 1:
                                    // All four running methods use the same formula, and any other
                                    // method gives 0. Example: gRacHORControl 80 gives 0.10 + (1 -
                                    // 0.8) = 0.30. A control value above 110 makes the value
                                    // negative, and then no speed is added.
                                    lSpAddSpeed = 0.10f + (1 - RunV.gRacHORControl[lHorseNo] / 100.0f);
                                    break;
                                case 2:
                                    lSpAddSpeed = 0.10f + (1 - RunV.gRacHORControl[lHorseNo] / 100.0f);
                                    break;
                                case 3:
                                    lSpAddSpeed = 0.10f + (1 - RunV.gRacHORControl[lHorseNo] / 100.0f);
                                    break;
                                case 4:
                                    lSpAddSpeed = 0.10f + (1 - RunV.gRacHORControl[lHorseNo] / 100.0f);
                                    break;
                            }
                            // Between gRacLastDistance[8] and gRacControlLFStart, 0.1 more is
                            // added.
                            if (RunV.gRacRunHor[lHorseNo] > RunV.gRacLastDistance[8] && RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart) {  // 40m前要加速度
                                lSpAddSpeed += 0.1F;
                            }


                            if (RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart) {
                                // Before the control window, a horse with a neighbour close on
                                // either side (a check returning under 10) gets 0.2 more if
                                // gRacRunVer is above 164, otherwise 0.4.
                                if (RunF.CheckRightHorse(lHorseNo, 10) < 10 || RunF.CheckLeftHorse(lHorseNo, 10) < 10) {
                                    if (RunV.gRacRunVer[lHorseNo] > 164) {
                                        lSpAddSpeed += 0.2F;
                                    } else {
                                        lSpAddSpeed += 0.4F;
                                    }
                                }
                            }


                            // The push is applied with the cap set 80 below the current max speed.
                            if (lSpAddSpeed > 0)
                                RunF.AddSpeed(lHorseNo, lSpAddSpeed, (RunV.gRacRunCurMaxSpeed[lHorseNo] - 80));

                        }
                    }
                }
                
                // Actions 1, 5 and 6 skip this natural slow-down. Any other case, including no
                // action, brakes a horse running near its limit.
                if (PubF.Left(RunV.gRacUserAction[lHorseNo], 1) == "1" || PubF.Left(RunV.gRacUserAction[lHorseNo], 1) == "5" || PubF.Left(RunV.gRacUserAction[lHorseNo], 1) == "6") {
                    // nothing
                } else {
                    if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4]) {
                        // Before gRacRunDistance[4], the limit is the horse's absolute max minus
                        // 80 and the brake is 5. After it, the limit is the current max minus 150
                        // and the brake is 20.
                        if (RunV.gRacRunCurSpeed[lHorseNo] > (RunV.gRacHORMaxSpeed[lHorseNo] - 80)) {
                            RunF.ReduceSpeed(lHorseNo, 5, 0);
                        }
                    } else {
                        if (RunV.gRacRunCurSpeed[lHorseNo] > (RunV.gRacRunCurMaxSpeed[lHorseNo] - 150)) {
                            RunF.ReduceSpeed(lHorseNo, 20, 0);
                        }
                    }
                }

                // The action is consumed here, so each command acts in only one cycle.
                RunV.gRacUserAction[lHorseNo] = "";
            }



                // Past the finish, a horse more than 5000 units beyond it brakes hard each cycle.
                // Beyond 10000 units, gRacRunWind is set.
                if (RunV.gRacRunHor[lHorseNo] >= ((RunV.gRacDistance * 100) + 5000)) {   /* over distance */
                    RunF.ReduceSpeed(lHorseNo, 50, 0);
                }

                if (RunV.gRacRunHor[lHorseNo] >= ((RunV.gRacDistance * 100) + 10000)) {
                    RunV.gRacRunWind[lHorseNo] = 1;
                }


                // emotion value down if ball out
                RunF.BallOut(lHorseNo);



                /* original cur max speed */
                lCurMechSpeed = RunV.gRacRunCurMaxSpeed[lHorseNo];

                /* attenuation */
                if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4]) {  /* before fir trun */
                    // Top power is adjusted by speed only before gRacRunDistance[4]. The current
                    // max is then re-derived from top power every cycle.
                    RunF.ChangeTopPowerDependonSpeed(lHorseNo);
                }

                RunF.ChangeMaxSpeedDependonTopPower(lHorseNo); // avoid dream-speed


                /* if no power or no top power */
                if (RunV.gRacRunCurPower[lHorseNo] <= 0 || RunV.gRacRunCurTopPower[lHorseNo] <= 0) {
                    // Once power or top power is used up, the horse loses 50 speed per cycle, on
                    // top of the other brakes.
                    RunF.ReduceSpeed(lHorseNo, 50, 0);
                }

                /* speed of real cur max speed */
                if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacLastDistance[4]) {
                    // From gRacLastDistance[4] onward, the value passed to CalHorseRunAvgSpeed is
                    // always the current max minus 30. Before that, it is the current speed capped
                    // at the same value. Example: with max 1200 and speed 1190, it passes 1170.
                    lRealCurMaxSpeed = RunV.gRacRunCurMaxSpeed[lHorseNo] - 30;
                } else {
                    if (RunV.gRacRunCurSpeed[lHorseNo] > (RunV.gRacRunCurMaxSpeed[lHorseNo] - 30)) {
                        lRealCurMaxSpeed = RunV.gRacRunCurMaxSpeed[lHorseNo] - 30;
                    } else {
                        lRealCurMaxSpeed = RunV.gRacRunCurSpeed[lHorseNo];
                    }
                }

                CalHorseRunAvgSpeed(lHorseNo, lRealCurMaxSpeed);


                /* vertify the real cur max speed */
                if (RunV.gRacRunCurMaxSpeed[lHorseNo] > RunV.gRacHORMaxSpeed[lHorseNo]) {
                    RunV.gRacRunCurMaxSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo];
                } else if (RunV.gRacRunCurMaxSpeed[lHorseNo] <= (RunV.gRacHORMaxSpeed[lHorseNo] - 500)) {
                    RunV.gRacRunCurMaxSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo] - 500;
                }

                // If the attenuation steps or the clamp changed the current max, speed is reduced
                // by the old max minus the new one. If the max rose, this amount is negative.
                if (lCurMechSpeed != RunV.gRacRunCurMaxSpeed[lHorseNo]) {
                    RunF.ReduceSpeed(lHorseNo, lCurMechSpeed - RunV.gRacRunCurMaxSpeed[lHorseNo], 0);
                }
                




                // The cycle's forward distance starts as the current speed, capped at the current
                // max, and is then passed through ReduceSpeedRound.
                RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunCurSpeed[lHorseNo];
                if (RunV.gRacRunRemindSpeed[lHorseNo] > RunV.gRacRunCurMaxSpeed[lHorseNo]) {
                    RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunCurMaxSpeed[lHorseNo];
                }


                RunV.gRacRunRemindSpeed[lHorseNo] = RunF.ReduceSpeedRound(lHorseNo, RunV.gRacRunRemindSpeed[lHorseNo]);

                // Outside the 1000 race, or in the 1000 race when gRacLand is 2, a horse between
                // 2000 and gRacFirstDistance[2] is given a minimum rightward drift. The amount
                // depends on distance: 50 for 1200, 60 for 1650 or 2000, and 10 otherwise.
                if (RunV.gRacDistance != 1000 || (RunV.gRacLand == 2 && RunV.gRacDistance == 1000)) {
                    if (RunV.gRacRunHor[lHorseNo] >= 2000 && RunV.gRacRunHor[lHorseNo] <= RunV.gRacFirstDistance[2]) {
                        if (RunV.gRacDistance == 1200) {
                            // The amount is added, not set. A right total of 30 in a 1200 race
                            // becomes 80, not 50.
                            if (RunV.gRacRunRemindRight[lHorseNo] < 50) {
                                RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] + 50;
                            }
                        } else if (RunV.gRacDistance == 1650 || RunV.gRacDistance == 2000) {
                            if (RunV.gRacRunRemindRight[lHorseNo] < 60) {
                                RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] + 60;
                            }
                        } else {
                            if (RunV.gRacRunRemindRight[lHorseNo] < 10) {
                                RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] + 10;
                            }
                        }
                    }
                }



                // Power is spent according to this cycle's forward distance, before the start
                // curve and the front bonus below change it.
                RunF.ReduceCurPower(lHorseNo, RunV.gRacRunRemindSpeed[lHorseNo]);



                // Counts down the lock that stops repeated presses from restarting a movement
                // image.
                if (RunV.gRacUserLeftImageCount[lHorseNo] > 0) {
                    RunV.gRacUserLeftImageCount[lHorseNo] = RunV.gRacUserLeftImageCount[lHorseNo] - 1;
                }



                RunF.CalRightMove(lHorseNo, RunV.gRacRunRemindRight[lHorseNo], false, false);
                RunF.CalLeftMove(lHorseNo, RunV.gRacRunRemindLeft[lHorseNo], false, false);

                // After gRacRunDistance[4], if both a next-left and a next-right amount are
                // pending, the right one is dropped.
                if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[4]) {
                    if (RunV.gRacRunRemindLeftNext[lHorseNo] > 0 && RunV.gRacRunRemindRightNext[lHorseNo] > 0) {
                        RunV.gRacRunRemindRightNext[lHorseNo] = 0;
                    }
                }

                // A pending forward bonus is added only up to gRacRunDistance[4] and is then
                // cleared. After that point it is kept and not used in this cycle.
                if (RunV.gRacRunRemindFrontNext[lHorseNo] > 0 && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[4]) {
                    RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] + RunV.gRacRunRemindFrontNext[lHorseNo];
                    RunV.gRacRunRemindFrontNext[lHorseNo] = 0;
                }

                // Up to gRacRunDistance[1], a start curve pulls the forward distance toward the
                // horse's absolute max minus 300. How long that lasts depends on running method
                // and gRacHORStarting.
                if (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[1]) {
                    switch (RunV.gRacHORRunningMethod[lHorseNo]) {
                        case 1:
                            // The stretch length is a method base plus 5000 scaled by (1 -
                            // Starting / 100). Example: Starting 80 adds 1000, so method 1 keeps
                            // the curve until 2000 units. Methods 2 to 4 use gRacFirstDistance[1]
                            // minus 3000, plus 3000 and plus 8000 as their bases.
                            lChangeSpeed = 1000 + (int) ((5000 - ((RunV.gRacHORStarting[lHorseNo] / (float) 100) * 5000)));
                            if (RunV.gRacRunHor[lHorseNo] < lChangeSpeed) {
                                lProgress = (lChangeSpeed - RunV.gRacRunHor[lHorseNo]) / lChangeSpeed;
                                // The speed is blended toward max minus 300. The weight is the
                                // share of the stretch still to run, so the effect fades as the
                                // horse nears lChangeSpeed.
                                RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] - ((RunV.gRacRunRemindSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 300)) * lProgress);
                            }
                            break;
                        case 2:
                            lChangeSpeed = (int)((RunV.gRacFirstDistance[1] - 3000) + (int)((5000 - ((RunV.gRacHORStarting[lHorseNo] / (float) 100) * 5000))));
                            if (RunV.gRacRunHor[lHorseNo] < lChangeSpeed) {
                                lProgress = (lChangeSpeed - RunV.gRacRunHor[lHorseNo]) / lChangeSpeed;
                                RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] - ((RunV.gRacRunRemindSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 300)) * lProgress);
                            }
                            break;
                        case 3:
                            lChangeSpeed = (int)((RunV.gRacFirstDistance[1] + 3000) + (int) ((5000 - ((RunV.gRacHORStarting[lHorseNo] / (float) 100) * 5000))));
                            if (RunV.gRacRunHor[lHorseNo] < lChangeSpeed) {
                                lProgress = (lChangeSpeed - RunV.gRacRunHor[lHorseNo]) / lChangeSpeed;
                                RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] - ((RunV.gRacRunRemindSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 300)) * lProgress);
                            }
                            break;
                        case 4:
                            lChangeSpeed = (int)((RunV.gRacFirstDistance[1] + 8000) + (int) ((5000 - ((RunV.gRacHORStarting[lHorseNo] / (float) 100) * 5000))));
                            if (RunV.gRacRunHor[lHorseNo] < lChangeSpeed) {
                                lProgress = (lChangeSpeed - RunV.gRacRunHor[lHorseNo]) / lChangeSpeed;
                                RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] - ((RunV.gRacRunRemindSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 300)) * lProgress);
                            }
                            break;
                    }
                }
                

                // Splits the cycle's forward distance into per-tick steps. Example: 1003 over 10
                // ticks gives a step of 100 with a remainder of 3, so the first three ticks move
                // 101. A distance of 0 or less means no forward movement this cycle.
                if (RunV.gRacRunRemindSpeed[lHorseNo] > 0) {
                    RunV.gRacRunRemindSpeedFlag[lHorseNo] = (int)Mathf.Floor(RunV.gRacRunRemindSpeed[lHorseNo] / RunV.gRacRunRemindCount[lHorseNo]);
                    RunV.gRacRunRemindSpeedMod[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] % RunV.gRacRunRemindCount[lHorseNo];
                } else {
                    RunV.gRacRunRemindSpeedFlag[lHorseNo] = 0;
                    RunV.gRacRunRemindSpeedMod[lHorseNo] = 0;
                }

                // A pending left or right amount replaces the cycle total only when it is larger,
                // and is always cleared afterwards.
                if (RunV.gRacRunRemindLeftNext[lHorseNo] > RunV.gRacRunRemindLeft[lHorseNo]) {
                    RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeftNext[lHorseNo];
                }
                RunV.gRacRunRemindLeftNext[lHorseNo] = 0;

                if (RunV.gRacRunRemindRightNext[lHorseNo] > RunV.gRacRunRemindRight[lHorseNo]) {
                    RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRightNext[lHorseNo];
                }
                RunV.gRacRunRemindRightNext[lHorseNo] = 0;

                // Opposite drifts cancel each other. Example: left 110 and right 60 leave left 50
                // and right 0. Equal amounts are both kept; the tick step below then uses up the
                // left one first and the right one after it.
                if (RunV.gRacRunRemindLeft[lHorseNo] > 0 && RunV.gRacRunRemindRight[lHorseNo] > 0) {
                    if (RunV.gRacRunRemindLeft[lHorseNo] > RunV.gRacRunRemindRight[lHorseNo]) {
                        RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] - RunV.gRacRunRemindRight[lHorseNo];
                        RunV.gRacRunRemindRight[lHorseNo] = 0;
                    } else if (RunV.gRacRunRemindRight[lHorseNo] > RunV.gRacRunRemindLeft[lHorseNo]) {
                        RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] - RunV.gRacRunRemindLeft[lHorseNo];
                        RunV.gRacRunRemindLeft[lHorseNo] = 0;
                    }
                }

                // Sideways totals are split over the ticks in the same way as speed: a base step
                // plus one extra unit on the first ticks until the remainder is used up.
                if (RunV.gRacRunRemindLeft[lHorseNo] > 0) {
                    RunV.gRacRunRemindLeftFlag[lHorseNo] = (int)Mathf.Floor((float)RunV.gRacRunRemindLeft[lHorseNo] / RunV.gRacRunRemindCount[lHorseNo]);
                    RunV.gRacRunRemindLeftMod[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] % RunV.gRacRunRemindCount[lHorseNo];
                } else {
                    RunV.gRacRunRemindLeftFlag[lHorseNo] = 0;
                    RunV.gRacRunRemindLeftMod[lHorseNo] = 0;
                }

                if (RunV.gRacRunRemindRight[lHorseNo] > 0) {
                    RunV.gRacRunRemindRightFlag[lHorseNo] = (int)Mathf.Floor((float)RunV.gRacRunRemindRight[lHorseNo] / RunV.gRacRunRemindCount[lHorseNo]);
                    RunV.gRacRunRemindRightMod[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] % RunV.gRacRunRemindCount[lHorseNo];
                } else {
                    RunV.gRacRunRemindRightFlag[lHorseNo] = 0;
                    RunV.gRacRunRemindRightMod[lHorseNo] = 0;
                }

                // The fastest horse is recomputed once per cycle of this horse, after its speed
                // target is set.
                RunV.gRacRunTheFastestHorseNo = RunF.FindTheFastestHorseNo();

        }



        /* real go back or push out running */
      
        if (RunV.gRacRunRemindLeft[lHorseNo] > 0) {
            // Every call moves at most one side. Left is checked first, so right drift waits until
            // the left total is used up.
            lLeftMoveValue = RunV.gRacRunRemindLeftFlag[lHorseNo];
            if (RunV.gRacRunRemindLeftMod[lHorseNo] > 0) {
                lLeftMoveValue += 1;
                // The remainder is spent one unit per tick, so the steps over a full cycle add up
                // exactly to the total.
                RunV.gRacRunRemindLeftMod[lHorseNo] = RunV.gRacRunRemindLeftMod[lHorseNo] - 1;
            }
            RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] - lLeftMoveValue;
            if (lLeftMoveValue > 0) {
                RunF.HorseLeftMove(lHorseNo, lLeftMoveValue, false);
            }
        } else if (RunV.gRacRunRemindRight[lHorseNo] > 0) {
            // The right step uses the same base plus remainder scheme as the left step.
            lRightMoveValue = RunV.gRacRunRemindRightFlag[lHorseNo];
            if (RunV.gRacRunRemindRightMod[lHorseNo] > 0) {
                lRightMoveValue += 1;
                RunV.gRacRunRemindRightMod[lHorseNo] = RunV.gRacRunRemindRightMod[lHorseNo] - 1;
            }
            RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] - lRightMoveValue;
            if (lRightMoveValue > 0) {
                RunF.HorseRightMove(lHorseNo, lRightMoveValue, false);
            }
        }


         

        // The forward step for this tick is the base step, plus one while the remainder lasts.
        lChangeRunSpeed = RunV.gRacRunRemindSpeedFlag[lHorseNo];
        if (RunV.gRacRunRemindSpeedMod[lHorseNo] > 0) {
            lChangeRunSpeed += 1;
            RunV.gRacRunRemindSpeedMod[lHorseNo] = RunV.gRacRunRemindSpeedMod[lHorseNo] - 1;
        }

        // The remaining forward distance is tracked here. The step is taken from it even when the
        // total was 0 or negative.
        RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] - lChangeRunSpeed;

        // CalFrontMove runs only on the last tick of a cycle, when the counter is still 1, before
        // the final decrement.
        if (RunV.gRacRunRemindCount[lHorseNo] == 1) {
            RunF.CalFrontMove(lHorseNo, lChangeRunSpeed, lisRound);
        }
        // HorseFrontMove runs on every tick with this tick's step, including the last tick of a
        // cycle.
        RunF.HorseFrontMove(lHorseNo, lChangeRunSpeed);

        // When this decrement reaches 0, the next call rebuilds the cycle.
        RunV.gRacRunRemindCount[lHorseNo] = RunV.gRacRunRemindCount[lHorseNo] - 1;
	}

}
