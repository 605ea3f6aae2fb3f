/*
 * Picks a focus horse, compares how far it has run with the race's distance markers, and turns
 * that into a camera shot. A shot is an anchor point, a follow distance, an offset vector, a
 * field-of-view target and a blend time in seconds, tagged with a status number. Special opening
 * shots, chosen per ground and race distance in the switch, take priority over the general
 * schedule, and some shots instead freeze the camera at stored points. When the status changes,
 * RunF.CalFlagBySecond recomputes blend steps once, and RunF.CalNewCur then moves the current
 * values toward the targets on each call using RunV.gTimeElapsed. The result is mapped from the
 * race's internal axes into Unity space, scaled down by 100, and written to the main camera, with
 * a one-off render into TexPhoto near the finish in race mode 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class MainF : MonoBehaviour
{
	/// <summary>
	/// Each call advances the camera by one time step: the lateral easing and the RunF blends scale
	/// by RunV.gTimeElapsed, and the lCC fields carry the camera's current values from one call to
	/// the next.
	/// </summary>
	public virtual void getViewerCam() {
		int horseNo;
		// These are reset on every call and set again only when a special or frozen shot applies,
		// so a true value left from the previous call cannot keep the general schedule switched
		// off.
		lCCCamStop = false;
		lCCSpecialCam = false;
		lCCSecond = 0;
		// With no viewer-chosen horse (0), the camera follows the horse that has run furthest. The
		// scan uses a strict greater-than, so on a tie the lowest horse number wins, and if no run
		// distance is above 0 the camera stays on horse 1.
		if (lRunViewerFocusHorse == 0) {
			lCCHorSortNo = 1;
			lCCTempHor = 0;
			for (horseNo = 1; horseNo <= RunV.gNoofRacingHorse; horseNo++) {
				if (RunV.gRacRunHor[horseNo] > lCCTempHor) {
					lCCTempHor = RunV.gRacRunHor[horseNo];
					lCCHorSortNo = horseNo;
				}

			}
		} else {
			lCCHorSortNo = lRunViewerFocusHorse;
		}

		// Lateral tracking only starts once the focus horse has passed gRacLastDistance[4]; before
		// that, lCCHorVer is pinned to 0. After that point it moves toward the horse's gRacRunVer
		// by 200 per 1000 of gTimeElapsed, so 50 elapsed gives a step of 10.
		if (RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacLastDistance[4]) {
			if (lCCHorVer > RunV.gRacRunVer[lCCHorSortNo]) {
				if (lCCHorVer < RunV.gRacRunVer[lCCHorSortNo]) {
					lCCHorVer = RunV.gRacRunVer[lCCHorSortNo];
				}
				else {
					lCCHorVer = lCCHorVer - (200 * RunV.gTimeElapsed * 0.001f);
				}

				// If the step carried past the horse's lateral position, it lands exactly on it,
				// so the value never overshoots.
				if (lCCHorVer < RunV.gRacRunVer[lCCHorSortNo]) {
					lCCHorVer = RunV.gRacRunVer[lCCHorSortNo];
				}

			}
			else if (lCCHorVer < RunV.gRacRunVer[lCCHorSortNo]) {
				if (lCCHorVer > RunV.gRacRunVer[lCCHorSortNo]) {
					lCCHorVer = RunV.gRacRunVer[lCCHorSortNo];
				}
				else {
					lCCHorVer = lCCHorVer + (200 * RunV.gTimeElapsed * 0.001f);
				}

				// Same clamp for the upward direction.
				if (lCCHorVer > RunV.gRacRunVer[lCCHorSortNo]) {
					lCCHorVer = RunV.gRacRunVer[lCCHorSortNo];
				}

			}

		}
		else {
			lCCHorVer = 0;
		}

		// Opening and special shots, chosen per ground (gRacLand 1 or 3; other values take none
		// here) and race distance. Most set the target and the current distance, offset and view
		// to the same values, so the shot appears at once instead of blending in. Setting
		// lCCSpecialCam skips the general schedule further down.
		switch (RunV.gRacLand) {
		case 1:
			if (RunV.gRacDistance == 1000) {
				if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[3] + 5000) {
					lCCSpecialCam = true;
					// Anchor point in internal race axes, later handed to
					// PubF.MovePointBetweenVector together with the look-at point.
					lCCCamPosVector = new Vector3(10000, 5000, 40000);
					lCCDistance = 4000;
					lCCCurDistance = 4000;
					lCCAdj = new Vector3(-2100, 0, 0);
					lCCCurAdj = new Vector3(-2100, 0, 0);
					lCCViewFrustum = 28;
					// This is called after the target view is set and before it is copied to the
					// current value, so any change it makes to lCCViewFrustum reaches both.
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 1;
				}
				else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacFirstDistance[3] + 5000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[4]) {
					// Here lCCCurDistance is not set, so only the distance is left to the blend
					// step at the end, with the lCCSecond of 0 set at the top. lCCHorVer is forced
					// to 1800 after the easing has run.
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 2400;
					lCCAdj = new Vector3(-600, 200, 0);
					lCCCurAdj = new Vector3(-600, 200, 0);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					lCCHorVer = 1800;
					lCCStatus = 2;
					lCCCurViewFrustum = lCCViewFrustum;
				}
				else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRunDistance[3] + 15000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[4]) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 4000;
					lCCCurDistance = 4000;
					lCCAdj = new Vector3(-400, 100, -1100);
					lCCCurAdj = new Vector3(-400, 100, -1100);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					// In this zone the lateral value is capped at 200, overriding what the easing
					// produced this call.
					if (lCCHorVer > 200) {
						lCCHorVer = 200;
					}

					lCCStatus = 3;
				}

			}
			else if (RunV.gRacDistance == 1200) {
				// For these distances the special shot covers only the first 500 units of running;
				// after that the general schedule takes over.
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 2200;
					lCCCurDistance = 2200;
					lCCAdj = new Vector3(-500, 150, -100);
					lCCCurAdj = new Vector3(-500, 150, -100);
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 4;
				}

			}
			else if (RunV.gRacDistance == 1400) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 1500;
					lCCCurDistance = 1500;
					lCCAdj = new Vector3(0, 150, -500);
					lCCCurAdj = new Vector3(0, 150, -500);
					lCCViewFrustum = 50;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 5;
				}

			}
			else if (RunV.gRacDistance == 1600) {
				// 1600 race: the special shot lasts until 50000 units before gRacLastDistance[10].
				// When gRacType is above 0 and the horse has run under 3000, a fixed camera
				// replaces the following one.
				if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 50000) {
					if (RunV.gRacType <= 0 || RunV.gRacRunHor[lCCHorSortNo] >= 3000) {
						lCCSpecialCam = true;
						lCCCamPosVector = new Vector3(40000, 12000, 60000);
						lCCDistance = 4000;
						lCCCurDistance = 4000;
						lCCAdj = new Vector3(800, 0, 0);
						lCCCurAdj = new Vector3(800, 0, 0);
						lCCViewFrustum = 30;
						iPhoneVersionAdjectView();
						lCCCurViewFrustum = lCCViewFrustum;
						lCCStatus = 6;
					}
					else {
						// Frozen shot: lCCCamStop makes the final block place the camera at
						// lCCOldPos, looking at lCCOldLookAt. Both points are given here directly
						// in internal axes, with no offset and no blending.
						lCCSpecialCam = true;
						lCCCamStop = true;
						lCCOldPos = new Vector3(31729.89f, 0094.54091f, 121195.9f);
						lCCOldLookAt = new Vector3(31730.17f, 0094.5468f, 121196.9f);
						lCCViewFrustum = 35;
						iPhoneVersionAdjectView();
						lCCCurViewFrustum = lCCViewFrustum;
						lCCStatus = 0;
					}

				}

			}
			else if (RunV.gRacDistance == 1800) {
				// 1800 race: before gRacFirstDistance[1], the same choice between a following
				// camera and a fixed one is made as in the 1600 race.
				if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1]) {
					if (RunV.gRacType <= 0 || RunV.gRacRunHor[lCCHorSortNo] >= 3000) {
						lCCSpecialCam = true;
						lCCCamPosVector = new Vector3(40000, 12000, 60000);
						lCCDistance = 4000;
						lCCCurDistance = 4000;
						lCCAdj = new Vector3(900, 0, -200);
						lCCCurAdj = new Vector3(900, 0, -200);
						lCCViewFrustum = 30;
						iPhoneVersionAdjectView();
						lCCCurViewFrustum = lCCViewFrustum;
						lCCStatus = 7;
					}
					else {
						lCCSpecialCam = true;
						lCCCamStop = true;
						lCCOldPos = new Vector3(31753.15f, 0096.89787f, 141636.4f);
						lCCOldLookAt = new Vector3(31753.42f, 0096.88253f, 141637.4f);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCCurViewFrustum = lCCViewFrustum;
						lCCStatus = 0;
					}

				}
				else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 50000) {
					// This zone keeps lCCSpecialCam but sets no current values and gives lCCSecond
					// 3, so distance, offset and view are left to the RunF blend when the status
					// changes to 8.
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3(40000, 12000, 60000);
					lCCDistance = 3000;
					lCCAdj = new Vector3(500, 0, -200);
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCSecond = 3;
					lCCStatus = 8;
				}

			}
			else if (RunV.gRacDistance == 2000) {
				// Only gRacType 0 gets this opening shot; other types go to the general schedule
				// from the start.
				if (RunV.gRacRunHor[lCCHorSortNo] < 500 && RunV.gRacType == 0) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 3300;
					lCCCurDistance = 3300;
					lCCAdj = new Vector3(-1000, 200, 400);
					lCCCurAdj = new Vector3(-1000, 200, 400);
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 9;
				}

			}
			else if (RunV.gRacDistance == 2200) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 2000;
					lCCCurDistance = 2000;
					lCCAdj = new Vector3(-1200, 200, 0);
					lCCCurAdj = new Vector3(-1200, 200, 0);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 10;
				}

			}
			else if (RunV.gRacDistance == 2400) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 4000;
					lCCCurDistance = 4000;
					lCCAdj = new Vector3(-1000, 200, 0);
					lCCCurAdj = new Vector3(-1000, 200, 0);
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 11;
				}

			}

			break;

		// Ground 3 follows the same pattern, with status numbers from 32 and special shots only in
		// the first 500 units.
		case 3:
			if (RunV.gRacDistance == 1200) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 2200;
					lCCCurDistance = 2200;
					lCCAdj = new Vector3(-500, 150, -300);
					lCCCurAdj = new Vector3(-500, 150, -300);
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 32;
				}

			}
			else if (RunV.gRacDistance == 1650) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 3300;
					lCCCurDistance = 3300;
					lCCAdj = new Vector3(-1000, 200, 400);
					lCCCurAdj = new Vector3(-1000, 200, 400);
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 33;
				}

			}
			else if (RunV.gRacDistance == 1800) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 2000;
					lCCCurDistance = 2000;
					lCCAdj = new Vector3(-1200, 200, 250);
					lCCCurAdj = new Vector3(-1200, 200, 250);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 34;
				}

			}
			else if (RunV.gRacDistance == 2000) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 2800;
					lCCCurDistance = 2800;
					lCCAdj = new Vector3(-1100, 200, 400);
					lCCCurAdj = new Vector3(-1100, 200, 400);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 35;
				}

			}

			break;
		}

		// General schedule, used only when the switch chose no shot. It picks a zone from the
		// focus horse's run distance. Several ranges share end points, so a later check in the
		// same call can overwrite an earlier pick.
		if (!lCCSpecialCam && !lCCCamStop) {
			if (RunV.gRacLand == 1) {
				// Long ground-1 races (2000 and up) walk a chain of zones set by offsets from
				// gRacLastDistance[10] (L) and gRacRoundDistance[1] (R). Each nested if negates
				// one closed range, so its else handles that range: [L-140000, L-120001] gives 12,
				// [L-120001, L-100001] gives 13, [L-100001, R-5000] gives 14, [R-5000, R+13000]
				// gives 15, [R+13000, R+16000] gives 16, [R+16000, R+20000] gives 17, [R+20000,
				// R+28000] gives 18, and [R+28000, L-50001] gives 19.
				if (RunV.gRacDistance >= 2000) {
					if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[10] - 140000 || RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacLastDistance[10] - 120001) {
						if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[10] - 120001 || RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacLastDistance[10] - 100001) {
							if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[10] - 100001 || RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacRoundDistance[1] - 5000) {
								if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacRoundDistance[1] - 5000 || RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacRoundDistance[1] + 13000) {
									if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacRoundDistance[1] + 13000 || RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacRoundDistance[1] + 16000) {
										if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacRoundDistance[1] + 16000 || RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacRoundDistance[1] + 20000) {
											if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacRoundDistance[1] + 20000 || RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacRoundDistance[1] + 28000) {
												if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRoundDistance[1] + 28000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 50001) {
													lCCCamPosVector = new Vector3(-30000, 8000, 100000);
													lCCDistance = 2000;
													lCCAdj = new Vector3(-1700, 200, 0);
													lCCViewFrustum = 40;
													iPhoneVersionAdjectView();
													lCCSecond = 3;
													lCCStatus = 19;
												}

											}
											else {
												lCCCamPosVector = new Vector3(-30000, 8000, 100000);
												lCCDistance = 2000;
												lCCAdj = new Vector3(-2100, 200, 200);
												lCCViewFrustum = 40;
												iPhoneVersionAdjectView();
												lCCSecond = 5;
												lCCStatus = 18;
											}

										}
										else {
											lCCCamPosVector = new Vector3(-30000, 8000, 100000);
											lCCDistance = 2000;
											lCCAdj = new Vector3(-2800, 200, -800);
											lCCViewFrustum = 40;
											iPhoneVersionAdjectView();
											lCCSecond = 5;
											lCCStatus = 17;
										}

									}
									else {
										lCCCamPosVector = new Vector3(-30000, 8000, 100000);
										lCCDistance = 2000;
										lCCAdj = new Vector3(-2500, 200, -1000);
										lCCViewFrustum = 40;
										iPhoneVersionAdjectView();
										lCCSecond = 3;
										lCCStatus = 16;
									}

								}
								else {
									lCCCamPosVector = new Vector3(-30000, 8000, 100000);
									lCCDistance = 2000;
									lCCAdj = new Vector3(-1800, 200, -1000);
									lCCViewFrustum = 40;
									iPhoneVersionAdjectView();
									lCCSecond = 4;
									lCCStatus = 15;
								}

							}
							else if (RunV.gRacType <= 0 || RunV.gRacDistance != 2000 || RunV.gRacRunHor[lCCHorSortNo] >= 3000) {
								lCCCamPosVector = new Vector3(-30000, 8000, 100000);
								lCCDistance = 2000;
								lCCAdj = new Vector3(-1800, 200, -200);
								lCCViewFrustum = 40;
								iPhoneVersionAdjectView();
								if (RunV.gRacType > 0 && RunV.gRacDistance == 2000) {
									lCCSecond = 0;
								}
								else if (RunV.gRacDistance == 2000) {
									lCCSecond = 5;
								}
								else {
									lCCSecond = 5;
								}

								lCCStatus = 14;
							}
							else {
								lCCSpecialCam = true;
								lCCCamStop = true;
								lCCOldPos = new Vector3(2973.777f, 0076.81837f, 93586.47f);
								lCCOldLookAt = new Vector3(2973.516f, 0076.81143f, 93585.5f);
								lCCViewFrustum = 40;
								iPhoneVersionAdjectView();
								lCCCurViewFrustum = lCCViewFrustum;
								lCCStatus = 0;
							}

						}
						else {
							lCCCamPosVector = new Vector3(-30000, 8000, 100000);
							lCCDistance = 2000;
							lCCAdj = new Vector3(-1500, 200, 0);
							lCCViewFrustum = 40;
							iPhoneVersionAdjectView();
							// 2200 races blend into this zone over four seconds; others over five.
							if (RunV.gRacDistance == 2200) {
								lCCSecond = 4;
							}
							else {
								lCCSecond = 5;
							}

							lCCStatus = 13;
						}

					}
					else {
						lCCCamPosVector = new Vector3(-30000, 8000, 100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3(-1300, 200, 300);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 5;
						lCCStatus = 12;
					}

				}

				// Closing zones for every ground-1 distance: [L-50001, L-40000] gives status 20
				// and [L-40000, L-10000] gives 21. In the first zone, 1600 and 1800 races also set
				// the current values with zero seconds, so the shot cuts straight in.
				if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[10] - 50001 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 40000) {
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 2800;
					lCCAdj = new Vector3(-300, 200, 750);
					lCCViewFrustum = 45;
					iPhoneVersionAdjectView();
					if (RunV.gRacDistance == 1600 || RunV.gRacDistance == 1800) {
						lCCCurDistance = 2800;
						lCCCurAdj = new Vector3(-300, 200, 750);
						lCCCurViewFrustum = lCCViewFrustum;
						lCCSecond = 0;
					}
					else {
						lCCSecond = 5;
					}

					lCCStatus = 20;
				}
				else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[10] - 40000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 10000) {
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 2800;
					lCCAdj = new Vector3(-300, 200, 750);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					if (RunV.gRacDistance == 1200) {
						lCCSecond = 5;
					}
					else if (RunV.gRacDistance == 1400) {
						lCCSecond = 5;
					}
					else {
						lCCSecond = 3;
					}

					lCCStatus = 21;
				}
			}
			else if (RunV.gRacLand == 3) {
				// Ground 3 from 1650 up uses the same negated-range chain: [L-100000, L-90000] and
				// [L-90000, R] both give 38, [R, R+10000] gives 39, [R+10000, R+15000] gives 40,
				// [R+15000, R+20000] gives 41, [R+20000, R+30000] gives 42, and [R+30000, L-10000]
				// gives 43.
				if (RunV.gRacDistance >= 1650) {
					if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[10] - 100000 || RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacLastDistance[10] - 90000) {
						if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[10] - 90000 || RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacRoundDistance[1]) {
							if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacRoundDistance[1] || RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacRoundDistance[1] + 10000) {
								if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacRoundDistance[1] + 10000 || RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacRoundDistance[1] + 15000) {
									if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacRoundDistance[1] + 15000 || RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacRoundDistance[1] + 20000) {
										if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacRoundDistance[1] + 20000 || RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacRoundDistance[1] + 30000) {
											if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRoundDistance[1] + 30000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 10000) {
												lCCCamPosVector = new Vector3(-30000, 8000, 100000);
												lCCDistance = 2800;
												lCCAdj = new Vector3(-500, 200, 700);
												lCCViewFrustum = 40;
												iPhoneVersionAdjectView();
												lCCSecond = 4;
												lCCStatus = 43;
											}

										}
										else {
											lCCCamPosVector = new Vector3(-30000, 8000, 100000);
											lCCDistance = 2000;
											lCCAdj = new Vector3(-1500, 200, 600);
											lCCViewFrustum = 40;
											iPhoneVersionAdjectView();
											lCCSecond = 5;
											lCCStatus = 42;
										}

									}
									else {
										lCCCamPosVector = new Vector3(-30000, 8000, 100000);
										lCCDistance = 2000;
										lCCAdj = new Vector3(-1500, 200, 200);
										lCCViewFrustum = 40;
										iPhoneVersionAdjectView();
										lCCSecond = 5;
										lCCStatus = 41;
									}

								}
								else {
									lCCCamPosVector = new Vector3(-30000, 8000, 100000);
									lCCDistance = 2000;
									lCCAdj = new Vector3(-1200, 200, -300);
									lCCViewFrustum = 40;
									iPhoneVersionAdjectView();
									lCCSecond = 5;
									lCCStatus = 40;
								}

							}
							else {
								lCCCamPosVector = new Vector3(-30000, 8000, 100000);
								lCCDistance = 2000;
								lCCAdj = new Vector3(-1800, 200, -800);
								lCCViewFrustum = 40;
								iPhoneVersionAdjectView();
								lCCSecond = 4;
								lCCStatus = 39;
							}

						}
						else {
							lCCCamPosVector = new Vector3(-30000, 8000, 100000);
							lCCDistance = 2000;
							lCCAdj = new Vector3(-1500, 200, -650);
							lCCViewFrustum = 50;
							iPhoneVersionAdjectView();
							if (RunV.gRacDistance == 1800) {
								lCCSecond = 6;
							}
							else {
								lCCSecond = 4;
							}

							lCCStatus = 38;
						}

					}
					else {
						lCCCamPosVector = new Vector3(-30000, 8000, 100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3(-1500, 200, 200);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 3;
						lCCStatus = 38;
					}

				}

				// This check runs for every ground-3 distance, so shorter races also get status 43
				// over [L-20000, L-10000]. For longer races it replaces the zone-43 values chosen
				// above with a different offset.
				if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[10] - 20000) {
					if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 10000) {
						lCCCamPosVector = new Vector3(-30000, 8000, 100000);
						lCCDistance = 2800;
						lCCAdj = new Vector3(0, 200, 700);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 4;
						lCCStatus = 43;
					}

				}
			}

			// Final stretch for every ground. [L-10000, gRacLastDistance[8]] gives status 21 or
			// 22, and each following pair of markers, with gRacRunDistance[4] between
			// gRacLastDistance[5] and [3], gives 23 to 29 up to gRacLastDistance[1]+5000. Status
			// 30 runs from there to the finish at gRacDistance * 100, and past it comes a frozen
			// 31. The ranges only follow on from each other when gRacLastDistance rises as its
			// index falls.
			if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[10] - 10000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[8]) {
				// A low, close camera for typed ground-1 races over 1200 while the horse is below
				// gRacLastDistance[9]-5000; it snaps its view and reuses status 21.
				if (RunV.gRacType > 0 && RunV.gRacLand == 1 && RunV.gRacDistance > 1200 && RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacLastDistance[10] - 12000 && RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[9] - 5000) {
					lCCCamPosVector = new Vector3(10000, 4000, 50000);
					lCCDistance = 1200;
					lCCAdj = new Vector3(-300, 180, 0);
					lCCSecond = 0;
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 21;
				}
				else {
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 2800;
					if (RunV.gRacLand == 3) {
						lCCAdj = new Vector3(0, 200, 800);
					}
					else {
						lCCAdj = new Vector3(-100, 200, 1000);
					}

					// Typed ground-1 races over 1200 blend into this zone with zero seconds; all
					// others take three.
					if (RunV.gRacDistance > 1200 && RunV.gRacType > 0 && RunV.gRacLand == 1) {
						lCCSecond = 0;
					}
					else {
						lCCSecond = 3;
					}

					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 22;
				}

			}
			else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[8] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[7]) {
				lCCCamPosVector = new Vector3(-30000, 8000, 100000);
				lCCDistance = 2600;
				if (RunV.gRacLand == 3) {
					lCCAdj = new Vector3(-200, 200, 1400);
				}
				else {
					lCCAdj = new Vector3(-100, 200, 1700);
				}

				lCCViewFrustum = 40;
				iPhoneVersionAdjectView();
				lCCSecond = 7;
				lCCStatus = 23;
			}
			else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[7] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[6]) {
				lCCCamPosVector = new Vector3(-30000, 8000, 100000);
				lCCDistance = 2300;
				if (RunV.gRacLand == 3) {
					lCCAdj = new Vector3(0, 200, 700);
				}
				else {
					lCCAdj = new Vector3(-100, 200, 600);
				}

				lCCViewFrustum = 30;
				iPhoneVersionAdjectView();
				lCCSecond = 4;
				lCCStatus = 24;
			}
			else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[6] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[5]) {
				lCCCamPosVector = new Vector3(-30000, 8000, 100000);
				lCCDistance = 2000;
				lCCAdj = new Vector3(-400, 200, 0);
				lCCViewFrustum = 30;
				iPhoneVersionAdjectView();
				lCCSecond = 4;
				lCCStatus = 25;
			}
			else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[5] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRunDistance[4]) {
				lCCCamPosVector = new Vector3(-30000, 8000, 100000);
				lCCDistance = 2200;
				lCCAdj = new Vector3(-800, 200, 0);
				lCCViewFrustum = 30;
				iPhoneVersionAdjectView();
				if (RunV.gRacLand == 3) {
					lCCSecond = 5;
				}
				else {
					lCCSecond = 3;
				}

				// In the late zones the lateral value is limited: ground-1 1000 races force it to
				// 1800, and others cap it (1200 here). The capped value is stored, so the next
				// call's easing starts from it.
				if (RunV.gRacLand == 1 && RunV.gRacDistance == 1000) {
					lCCHorVer = 1800;
				}
				else if (lCCHorVer > 1200) {
					lCCHorVer = 1200;
				}

				lCCStatus = 26;
			}
			else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRunDistance[4] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[3]) {
				lCCCamPosVector = new Vector3(-30000, 8000, 100000);
				lCCDistance = 2400;
				lCCAdj = new Vector3(-600, 200, -200);
				lCCViewFrustum = 40;
				iPhoneVersionAdjectView();
				if (RunV.gRacDistance == 1000) {
					lCCSecond = 3;
					lCCAdj = new Vector3(-600, 200, 0);
				}
				else {
					lCCSecond = 3;
				}

				if (RunV.gRacLand == 1 && RunV.gRacDistance == 1000) {
					lCCHorVer = 1800;
				}
				else if (lCCHorVer > 1100) {
					lCCHorVer = 1100;
				}

				lCCStatus = 27;
				// lLast400 zeroes the blend time for this zone after the other values are chosen.
				if (lLast400) {
					lCCSecond = 0;
				}

			}
			else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[3] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[2]) {
				lCCCamPosVector = new Vector3(-30000, 8000, 100000);
				lCCDistance = 2800;
				lCCAdj = new Vector3(-600, 200, -200);
				lCCViewFrustum = 40;
				iPhoneVersionAdjectView();
				lCCSecond = 3;
				if (RunV.gRacLand == 1 && RunV.gRacDistance == 1000) {
					lCCHorVer = 1800;
				}
				else if (lCCHorVer > 1200) {
					lCCHorVer = 1200;
				}

				lCCStatus = 28;
			}
			else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[2] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[1] + 5000) {
				// In race mode 2, typed ground-1 races below gRacLastDistance[1]+2000 get a low
				// side camera. Both variants share status 29, and the blend steps are recomputed
				// only when the status number changes.
				if (RunV.gRacMode == 2 && RunV.gRacType > 0 && RunV.gRacLand == 1 && RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[1] + 2000) {
					lCCCamPosVector = new Vector3(18000, 1500, 100000);
					lCCDistance = 1500;
					lCCAdj = new Vector3(0, 100, -300);
					lCCSecond = 0;
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 29;
				}
				else {
					lCCCamPosVector = new Vector3(-30000, 8000, 100000);
					lCCDistance = 2800;
					lCCAdj = new Vector3(-800, 200, 0);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					if (RunV.gRacType > 0 && RunV.gRacLand == 1) {
						lCCSecond = 2;
					}
					else {
						lCCSecond = 3;
					}

					// Mode 2 starts the current distance at 1300 so it blends out to 2800, while
					// offset and view start already at their targets.
					if (RunV.gRacMode == 2) {
						lCCCurDistance = 1300;
						lCCCurAdj = new Vector3(-800, 200, 0);
						lCCCurViewFrustum = lCCViewFrustum;
					}

					if (RunV.gRacLand == 1 && RunV.gRacDistance == 1000) {
						lCCHorVer = 1800;
					}
					else if (lCCHorVer > 1600) {
						lCCHorVer = 1600;
					}

					lCCStatus = 29;
				}

			}
			else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[1] + 5000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacDistance * 100) {
				lCCCamPosVector = new Vector3(-30000, 8000, 100000);
				lCCDistance = 2800;
				lCCAdj = new Vector3(0, 0, 0);
				lCCViewFrustum = 50;
				iPhoneVersionAdjectView();
				lCCSecond = 2;
				if (RunV.gRacLand == 1 && RunV.gRacDistance == 1000) {
					lCCHorVer = 1800;
				}
				else if (lCCHorVer > 1300) {
					lCCHorVer = 1300;
				}

				lCCStatus = 30;
			}
			else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacDistance * 100) {
				lCCCamStop = true;
				lCCCurViewFrustum = 50;
				// Both stored z values become 100000, which the frozen placement maps to Unity x
				// 1000. The photo check below looks for this value on lCCOldLookAt.z.
				lCCOldPos.z = 100000;
				lCCOldLookAt.z = 100000;
				lCCStatus = 31;
				lCCSecond = 0;
			}

		}

		// One photo per race in mode 2 while gRacStatus is 8: once the horse is past
		// gRacLastDistance[1]+5000 and lCCOldLookAt.z holds 100000, the main camera renders once
		// into TexPhoto. The render runs before this call places the camera, so it uses the
		// transform left by the previous call.
		if (!lTakePhoto && RunV.gRacMode == 2 && RunV.gRacStatus == 8) {
			if (RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacLastDistance[1] + 5000) {
				if (lCCOldLookAt.z == 100000) {
					UnityEngine.Camera.main.targetTexture = TexPhoto;
					UnityEngine.Camera.main.Render();
					// Clearing targetTexture sends the main camera's output back to the screen,
					// and lTakePhoto makes later calls skip this block.
					UnityEngine.Camera.main.targetTexture = null;
					lTakePhoto = true;
				}

			}

		}

		// Following camera: blend the current values toward the targets, place the camera from the
		// focus horse, and store the result for a later frozen shot.
		if (!lCCCamStop) {
			// Blend steps come from the target, the current value and lCCSecond. They are computed
			// only when the status number changes and are reused on every call until the next
			// change.
			if (lCCOldStatus != lCCStatus) {
				lCCFlagDistance = RunF.CalFlagBySecond(lCCDistance, lCCCurDistance, lCCSecond);
				lCCFlagViewFrustum = RunF.CalFlagBySecond(lCCViewFrustum, lCCCurViewFrustum, lCCSecond);
				lCCFlagAdj.x = RunF.CalFlagBySecond(lCCAdj.x, lCCCurAdj.x, lCCSecond);
				lCCFlagAdj.y = RunF.CalFlagBySecond(lCCAdj.y, lCCCurAdj.y, lCCSecond);
				lCCFlagAdj.z = RunF.CalFlagBySecond(lCCAdj.z, lCCCurAdj.z, lCCSecond);
				lCCOldStatus = lCCStatus;
			}

			// Each current value moves by its stored step, scaled by this call's gTimeElapsed.
			lCCCurDistance = RunF.CalNewCur(lCCDistance, lCCCurDistance, lCCFlagDistance, lCCSecond, RunV.gTimeElapsed);
			lCCCurViewFrustum = RunF.CalNewCur(lCCViewFrustum, lCCCurViewFrustum, lCCFlagViewFrustum, lCCSecond, RunV.gTimeElapsed);
			lCCCurAdj.x = RunF.CalNewCur(lCCAdj.x, lCCCurAdj.x, lCCFlagAdj.x, lCCSecond, RunV.gTimeElapsed);
			lCCCurAdj.y = RunF.CalNewCur(lCCAdj.y, lCCCurAdj.y, lCCFlagAdj.y, lCCSecond, RunV.gTimeElapsed);
			lCCCurAdj.z = RunF.CalNewCur(lCCAdj.z, lCCCurAdj.z, lCCFlagAdj.z, lCCSecond, RunV.gTimeElapsed);
			// This call gets the focus horse, its run distance and the eased lateral value. The
			// look-at point used next is read from lCCNewLookAt, which this method does not set
			// itself.
			CalActualHorPosition(lCCHorSortNo, false, 0, 0, true, RunV.gRacRunHor[lCCHorSortNo], lCCHorVer);
			// The camera point comes from the shot's anchor, the look-at point and the current
			// follow distance, which the long cast truncates to a whole number.
			lCCNewPos = PubF.MovePointBetweenVector(lCCCamPosVector, lCCNewLookAt, (long)lCCCurDistance);
			// Internal axes map to Unity as x from z, y from y and z from negative x, after adding
			// the current offset and dividing by 100. For example, internal (2000, 300, 50000)
			// plus offset (-600, 200, 0) gives Unity (500, 5, -14).
			RunV.gMainCamPos.x = (lCCNewPos.z + lCCCurAdj.z) / 100;
			RunV.gMainCamPos.y = (lCCNewPos.y + lCCCurAdj.y) / 100;
			RunV.gMainCamPos.z = ((lCCNewPos.x + lCCCurAdj.x) * -1) / 100;
			RunV.gMainCamLookAt.x = (lCCNewLookAt.z + lCCCurAdj.z) / 100;
			RunV.gMainCamLookAt.y = (lCCNewLookAt.y + lCCCurAdj.y) / 100;
			RunV.gMainCamLookAt.z = ((lCCNewLookAt.x + lCCCurAdj.x) * -1) / 100;
			UnityEngine.Camera.main.transform.position = RunV.gMainCamPos;
			UnityEngine.Camera.main.transform.LookAt(RunV.gMainCamLookAt);
			// fieldOfView is half of lCCCurViewFrustum, so a frustum of 40 gives 20 degrees.
			UnityEngine.Camera.main.fieldOfView = lCCCurViewFrustum / 2;
			// These are kept so a later frozen shot, such as the finish, holds this last
			// placement.
			lCCOldPos = lCCNewPos;
			lCCOldLookAt = lCCNewLookAt;
		}
		else {
			// Frozen camera: the same axis mapping and scale, but without the offset. It uses the
			// stored points and the current view value as last set.
			RunV.gMainCamPos.x = lCCOldPos.z / 100;
			RunV.gMainCamPos.y = lCCOldPos.y / 100;
			RunV.gMainCamPos.z = ((lCCOldPos.x * -1) / 100);
			RunV.gMainCamLookAt.x = lCCOldLookAt.z / 100;
			RunV.gMainCamLookAt.y = lCCOldLookAt.y / 100;
			RunV.gMainCamLookAt.z = ((lCCOldLookAt.x * -1) / 100);
			UnityEngine.Camera.main.transform.position = RunV.gMainCamPos;
			UnityEngine.Camera.main.transform.LookAt(RunV.gMainCamLookAt);
			UnityEngine.Camera.main.fieldOfView = lCCCurViewFrustum / 2;
		}

	}
}
