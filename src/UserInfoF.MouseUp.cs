/*
 * Handles a left-button release in the user-info scene and turns the release point into at most
 * one action per call. MouseUp records the pointer position, then walks a screen state kept in
 * lMainScreen (0 is the hub; 1, 2, 3, 4, 5 and 7 are sub-screens), plus nested flags for history,
 * temp-record, detail and add-friend views. Each branch tests its buttons in a fixed order through
 * PubF.isButtonUp. A matching button plays the select sound and updates shared fields such as
 * gRankingStart, lCupWinClass, lCupSelect or lMainScreen. It may also start a ranking fetch, a
 * DataProcF connection request, a keyboard or a message box. isPress is cleared at the start and
 * set by every handler, so later checks in the same call are skipped, including those of a screen
 * that was just switched to.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using Facebook;
using Facebook.MiniJSON;

public partial class UserInfoF : MonoBehaviour {


    /// <summary>
    /// Every action below is gated on lButtonUp and on isPress still being false, so a call that is
    /// not a release never changes state beyond lPressPos, lButtonUp, isPress and
    /// PubF.gButUpLastStr.
    /// </summary>
    public virtual void MouseUp() {

        // Shared index for the three per-row champion scans and the friend delete scan; each loop
        // sets it again from 1, so no value carries between them.
        int Key;

        // The point comes from the GUI event, so it is in GUI space with the origin at top-left,
        // the same space the button rectangles below are tested in. Unity sets Event.current only
        // while an OnGUI pass runs, so this method depends on being called from one; elsewhere e
        // would be null.
        Event e = Event.current;
        lPressPos.x = e.mousePosition.x; 
        lPressPos.y = e.mousePosition.y;
	    // lButtonUp is true only on the frame Unity reports the left button released, so a point
	    // sampled on any other frame cannot trigger an action.
	    lButtonUp = false;
        if (Input.GetMouseButtonUp(0)) lButtonUp = true;
        else                          {
            // On device types 1 to 4 with the button not held, the stored point is moved to
            // (-100,-100), outside any on-screen rectangle; no handler fires on this path in any
            // case, because lButtonUp stays false.
            if (PubF.gDeviceType >= 1 && PubF.gDeviceType <= 4 && !Input.GetMouseButton(0)) {
                lPressPos.x = -100;
                lPressPos.y = -100;
            }
            // Any call that is not a release clears PubF.gButUpLastStr, including calls where the
            // button is still held.
            PubF.gButUpLastStr = "";
        }

        // isPress starts false on each call and every matching handler sets it. The screen blocks
        // run in the order 0, 1, 5, 7, 2, 3, 4 within one call, so this flag stops a button on a
        // newly selected screen from firing at the same point.
        isPress = false;
        // Hub screen: each button either hands a scene to the loader, raises a flag, or switches
        // lMainScreen to a sub-screen and sets up that screen's paging and filters.
        if (lMainScreen == 0) {
            // Passes the target scene name to MsgBoxF through gShowLoadingBar and gLoadingScene
            // instead of loading the scene here.
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButMainBack, lPressPos.x, lPressPos.y, "ButMainBack", RunV.gTimeElapsed)) {
                MsgBoxF.gShowLoadingBar = true;
                MsgBoxF.gLoadingScene = "HorseInfo"; 
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                // Hub, back and other screen-level buttons set lPressHold to 500; in-screen
                // filters, paging and row taps leave it unchanged.
                lPressHold = 500;
                isPress = true;
            }
            // Only raises HorseInfoF.gPostStatus to 1; nothing is posted from this method itself.
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButMainFB, lPressPos.x, lPressPos.y, "ButMainFB", RunV.gTimeElapsed)) {
                HorseInfoF.gPostStatus = 1;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                lPressHold = 500;
                isPress = true;
            }
         
            // Opens cup-win screen 3 preset to class 8 with INT 1, the same pair ButCWINT sets. It
            // selects jockey (lCupSelect 1) when jockey mode is open, otherwise AI (2), matching
            // what ButCWJockey and ButCWAI set.
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButMainCupWin, lPressPos.x, lPressPos.y, "ButMainCupWin", RunV.gTimeElapsed)) {
                lMainScreen = 3;
                lCupWinClass = 8;
                lCupWinINT = 1;
                if (LangF.gOpenJockey) lCupSelect = 1;
                else                  lCupSelect = 2;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                lPressHold = 500;
                isPress = true;
            }


            // The only effect is setting lRefreshTime to 8000; no request is made in this handler.
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButMainRefresh, lPressPos.x, lPressPos.y, "ButMainRefresh", RunV.gTimeElapsed)) {
                lRefreshTime = 8000;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                lPressHold = 500;
                isPress = true;
            }
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButMainChangeName, lPressPos.x, lPressPos.y, "ButMainChangeName", RunV.gTimeElapsed)) {
                // Keeps the full current name in InputOldUserName and seeds the edit text with
                // PubF.Right at a count of Len-1. With the usual right-substring meaning of Right,
                // that drops the first character of gUserName.
                InputOldUserName = HorseInfoF.gUserName;
                InputUserName = PubF.Right(HorseInfoF.gUserName, PubF.Len(HorseInfoF.gUserName) - 1);
                // The keyboard handle is stored in lKeyboard alongside the lShowKeyboard flag; the
                // name itself is not changed by this tap.
                lKeyboard = TouchScreenKeyboard.Open(InputUserName);
                lShowKeyboard = true;                
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                lPressHold = 500;
                isPress = true;
            }

            // The ranking buttons on the hub share one pattern: choose a sub-screen, reset paging
            // to rank 1, and fetch with type 2 when jockey mode is open or type 1 otherwise. The
            // per-screen Jockey and AI buttons pass the same 2 and 1 codes.
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButMainChampRanking, lPressPos.x, lPressPos.y, "ButMainChampRanking", RunV.gTimeElapsed)) {
                lMainScreen = 1;
                gRankingStart = 1;
                if (LangF.gOpenJockey == true)  getChampRanking(2);
                else                            getChampRanking(1);
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
                lPressHold = 500;
            }

            // Cup champion ranking opens screen 5 with its temp-record and history layers closed
            // or left as they were; only paging and the fetch type are set here.
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButMainCupChamp, lPressPos.x, lPressPos.y, "ButMainCupChamp", RunV.gTimeElapsed)) {
                lMainScreen = 5;
                gRankingStart = 1;
                if (LangF.gOpenJockey == true)  getCupChampRanking(2);
                else                            getCupChampRanking(1);
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
                lPressHold = 500;
            }


            // Unlike the other champion buttons, this one leaves the scene by handing "WinHorse"
            // to the MsgBoxF loader.
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButMainGroupChamp, lPressPos.x, lPressPos.y, "ButMainGroupChamp", RunV.gTimeElapsed)) {
                MsgBoxF.gShowLoadingBar = true;
                MsgBoxF.gLoadingScene = "WinHorse"; 
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
                lPressHold = 500;
            }


            // Horse champion ranking opens screen 7; its paging range is shorter than that of
            // screens 1 and 5 (see its Next button).
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButMainHorseChamp, lPressPos.x, lPressPos.y, "ButMainHorseChamp", RunV.gTimeElapsed)) {
                lMainScreen = 7;
                gRankingStart = 1;
                if (LangF.gOpenJockey == true) getHorseChampRanking(2);
                else getHorseChampRanking(1);
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
                lPressHold = 500;
            }

            // World ranking opens screen 2, which has the widest paging range of all the screens.
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButMainWorldRanking, lPressPos.x, lPressPos.y, "ButMainWorldRanking", RunV.gTimeElapsed)) {
                lMainScreen = 2;
                gRankingStart = 1;
                if (LangF.gOpenJockey == true)  getRanking(2);
                else                            getRanking(1);
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
                lPressHold = 500;
            }

            // A friend screen visit triggers some resets regardless of data state, as described
            // below.
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButMainFriendRanking, lPressPos.x, lPressPos.y, "ButMainFriendRanking", RunV.gTimeElapsed)) {
                // A "G01" connection is requested through DataProcF only when the stored refresh
                // time is empty, null, or sorts before PubF.DateToStr(DateTime.Now) under
                // String.Compare. The order comes from the text of the two strings, not from
                // parsed dates. A value equal to or after today's string skips the request.
                if (gFBRecordRefreshTime == "" || gFBRecordRefreshTime == null || String.Compare(gFBRecordRefreshTime, PubF.DateToStr(DateTime.Now)) < 0) {
                    DataProcF.gShowConnectBar = true;
                    DataProcF.gConnectBarInterval = 0;
                    DataProcF.gConnectType = "G01";
                }
                // Resets the picture-loading counter and opens friend screen 4 on its list view
                // (lFDScreen 0), starting at rank 1.
                lgetFBPicInternal = 0; 
                gRankingStart = 1;
                lMainScreen = 4;
                lFDScreen = 0;

                
                // Presets the cup-win filters used by the friend time-record view to class 8 with
                // INT 1. In AI-only mode gFDRecordMode is also reset to 0, while jockey mode
                // leaves it as it was.
                lCupWinClass = 8;
                lCupWinINT = 1;
                if (LangF.gOpenJockey) lCupSelect = 1;
                else {
                    lCupSelect = 2;
                    gFDRecordMode = 0;
                }
                // lFBCupWinShow starts at 1 each visit; ButFDChange cycles it from there.
                lFBCupWinShow = 1;
                lPressHold = 500;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                lPressHold = 500;
                isPress = true;
            }
        }
        
        // Screen 1 shows the champion ranking, or a history list when lChampHistory is 1. Back
        // closes one level per tap: history back to ranking, then ranking back to the hub.
        if (lMainScreen == 1) {
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCMBack, lPressPos.x, lPressPos.y, "ButCMBack", RunV.gTimeElapsed)) {
                if (lChampHistory == 1) lChampHistory = 0;
                else lMainScreen = 0;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                lPressHold = 500;
                isPress = true;
            }
            // The ranking view has two states. When lCMDisplayNoofHorse is 0, the list is shown
            // with its Jockey/AI, history and paging buttons. A non-zero value is the rank whose
            // detail is open, and only the exit button is tested there.
            if (lChampHistory == 0) {
                if (lCMDisplayNoofHorse == 0) {
                    // The Jockey and AI switches are live only when LangF.gOpenJockey is true;
                    // each restarts paging at 1 and refetches.
                    if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButCMJockey, lPressPos.x, lPressPos.y, "ButCMJockey", RunV.gTimeElapsed)) {
                        gRankingStart = 1;
                        getChampRanking(2);
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                    if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButCMAI, lPressPos.x, lPressPos.y, "ButCMAI", RunV.gTimeElapsed)) {
                        gRankingStart = 1;
                        getChampRanking(1);
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                    // Opening history starts on type 2 when jockey mode is open, or type 1
                    // otherwise, then fetches it from rank 1.
                    if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCMHistory, lPressPos.x, lPressPos.y, "ButCMHistory", RunV.gTimeElapsed)) {
                        gRankingStart = 1;
                        lChampHistory = 1;
                        if (LangF.gOpenJockey == true)  lChampHistoryType = 2;
                        else                            lChampHistoryType = 1;
                        getChampHistory();
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                    // Paging moves gRankingStart in steps of 10 and refetches with lChampScreen.
                    // Prev needs a start above 10, so 11 goes to 1 and then stops. Next needs a
                    // start of at most 481, so the last page starts at 491 and covers ranks 491 to
                    // 500.
                    if (isPress == false && gRankingStart > 10 && lButtonUp == true && PubF.isButtonUp(ButCMRankPrev, lPressPos.x, lPressPos.y, "ButCMRankPrev", RunV.gTimeElapsed)) {
                        gRankingStart = gRankingStart - 10;
                        getChampRanking(lChampScreen);
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                    if (isPress == false && gRankingStart <= 481 && lButtonUp == true && PubF.isButtonUp(ButCMRankNext, lPressPos.x, lPressPos.y, "ButCMRankNext", RunV.gTimeElapsed)) {
                        gRankingStart = gRankingStart + 10;
                        getChampRanking(lChampScreen);
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                }
                else {
                    // Exiting the detail only clears lCMDisplayNoofHorse; paging and the fetched
                    // list stay as they were.
                    if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButChampHorseExit, lPressPos.x, lPressPos.y, "ButChampHorseExit", RunV.gTimeElapsed)) {
                        lCMDisplayNoofHorse = 0;
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                }
                // The row scan runs in both the list and detail states, whenever no earlier button
                // matched.
                if (isPress == false) {
                    // Row buttons start at index 1. A row is tappable only if the count array for
                    // the displayed type is positive at that row index: gJChampNoofHorse for type
                    // 2, gChampNoofHorse for type 1. The tapped row maps to a rank, so with
                    // gRankingStart 21 and Key 3 the detail opens for rank 23.
                    for (Key = 1; Key < ButCMNoofHorse.Length; Key++) {
                        if ((lChampScreen == 2 && gJChampNoofHorse[Key] > 0) || (lChampScreen == 1 && gChampNoofHorse[Key] > 0)) {
                            if (lButtonUp == true && PubF.isButtonUp(ButCMNoofHorse[Key], lPressPos.x, lPressPos.y, "ButCMNoofHorse" + PubF.CStr(Key), RunV.gTimeElapsed)) {
                                lCMDisplayNoofHorse = gRankingStart + (Key - 1);
                                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                                isPress = true;
                                break;
                            }
                        }
                    }
                }
            }
            else {
                // In history mode, the Jockey and AI buttons switch lChampHistoryType and refetch
                // from rank 1.
                if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButCMHistoryJockey, lPressPos.x, lPressPos.y, "ButCMHistoryJockey", RunV.gTimeElapsed)) {
                    gRankingStart = 1;
                    lChampHistoryType = 2;
                    getChampHistory();
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    isPress = true;
                }
                if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButCMHistoryAI, lPressPos.x, lPressPos.y, "ButCMHistoryAI", RunV.gTimeElapsed)) {
                    gRankingStart = 1;
                    lChampHistoryType = 1;
                    getChampHistory();
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    isPress = true;
                }
                // History paging only moves gRankingStart without fetching. Next stops once the
                // start reaches 91 (limit 81), so history pages span entries 1 to 100.
                if (isPress == false && gRankingStart > 10 && lButtonUp == true && PubF.isButtonUp(ButCMHistoryRankPrev, lPressPos.x, lPressPos.y, "ButCMHistoryRankPrev", RunV.gTimeElapsed)) {
                    gRankingStart = gRankingStart - 10;
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    isPress = true;
                }
                if (isPress == false && gRankingStart <= 81 && lButtonUp == true && PubF.isButtonUp(ButCMHistoryRankNext, lPressPos.x, lPressPos.y, "ButCMHistoryRankNext", RunV.gTimeElapsed)) {
                    gRankingStart = gRankingStart + 10;
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    isPress = true;
                }
            }
        }

        // Screen 5 has three layers, checked by Back in this order: temp record
        // (lCupChampTempRecord 1), then history (lCupChampHistory 1), then the ranking itself.
        // Each tap closes only the innermost open layer.
        if (lMainScreen == 5) {
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCCMBack, lPressPos.x, lPressPos.y, "ButCCMBack", RunV.gTimeElapsed)) {
                if (lCupChampTempRecord == 1) lCupChampTempRecord = 0;
                else if (lCupChampHistory == 1) lCupChampHistory = 0;
                else lMainScreen = 0;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                lPressHold = 500;
                isPress = true;
            }
            if (lCupChampTempRecord == 1) {
                // The class buttons map to lCupWinClass and lCupWinINT pairs: INT gives 8 and 1,
                // G1 gives 8 and 0, G2 gives 7 and 0, and G3 gives 6 and 0. Screens 3 and 4 use
                // the same mapping.
                if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCCMINT, lPressPos.x, lPressPos.y, "ButCCMINT", RunV.gTimeElapsed)) {
                    lCupWinClass = 8;
                    lCupWinINT = 1;
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    isPress = true;
                }
                if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCCMG1, lPressPos.x, lPressPos.y, "ButCCMG1", RunV.gTimeElapsed)) {
                    lCupWinClass = 8;
                    lCupWinINT = 0;
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    isPress = true;
                }
                if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCCMG2, lPressPos.x, lPressPos.y, "ButCCMG2", RunV.gTimeElapsed)) {
                    lCupWinClass = 7;
                    lCupWinINT = 0;
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    isPress = true;
                }
                if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCCMG3, lPressPos.x, lPressPos.y, "ButCCMG3", RunV.gTimeElapsed)) {
                    lCupWinClass = 6;
                    lCupWinINT = 0;
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    isPress = true;
                }
                // Here Jockey and AI only change lCupSelect; no fetch is started.
                if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButCCMTempJockey, lPressPos.x, lPressPos.y, "ButCCMTempJockey", RunV.gTimeElapsed)) {
                    lCupSelect = 1;
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    isPress = true;
                }
                if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButCCMTempAI, lPressPos.x, lPressPos.y, "ButCCMTempAI", RunV.gTimeElapsed)) {
                    lCupSelect = 2;
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    isPress = true;
                }
                if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCCMTempRefresh, lPressPos.x, lPressPos.y, "ButCCMTempRefresh", RunV.gTimeElapsed)) {
                    // Sets lTempRefreshTime to 8000 for the temp-record view, parallel to the
                    // hub's lRefreshTime.
                    lTempRefreshTime = 8000;
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    isPress = true;
                }
            }
            else {
                // Without temp record open, screen 5 behaves like screen 1, with its own arrays,
                // button rectangles and lCupChampScreen type.
                if (lCupChampHistory == 0) {
                    if (lCMDisplayNoofHorse == 0) {
                        if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButCCMJockey, lPressPos.x, lPressPos.y, "ButCCMJockey", RunV.gTimeElapsed)) {
                            gRankingStart = 1;
                            getCupChampRanking(2);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }
                        if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButCCMAI, lPressPos.x, lPressPos.y, "ButCCMAI", RunV.gTimeElapsed)) {
                            gRankingStart = 1;
                            getCupChampRanking(1);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }
                        // Cup history opens on type 2 when jockey mode is open, otherwise type 1,
                        // then getCupChampHistory fetches it.
                        if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCCMHistory, lPressPos.x, lPressPos.y, "ButCCMHistory", RunV.gTimeElapsed)) {
                            gRankingStart = 1;
                            lCupChampHistory = 1;
                            if (LangF.gOpenJockey == true) lCupChampHistoryType = 2;
                            else lCupChampHistoryType = 1;
                            getCupChampHistory();
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }
                        // Paging limits match screen 1 (starts 1 to 491); the refetch uses
                        // lCupChampScreen, the cup type currently displayed.
                        if (isPress == false && gRankingStart > 10 && lButtonUp == true && PubF.isButtonUp(ButCCMRankPrev, lPressPos.x, lPressPos.y, "ButCCMRankPrev", RunV.gTimeElapsed)) {
                            gRankingStart = gRankingStart - 10;
                            getCupChampRanking(lCupChampScreen);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }
                        if (isPress == false && gRankingStart <= 481 && lButtonUp == true && PubF.isButtonUp(ButCCMRankNext, lPressPos.x, lPressPos.y, "ButCCMRankNext", RunV.gTimeElapsed)) {
                            gRankingStart = gRankingStart + 10;
                            getCupChampRanking(lCupChampScreen);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }

                        // The temp-record button is live only when HorseInfoF.CheckEvent(8) is
                        // true. Jockey mode keeps the current lCupSelect, while AI-only mode
                        // forces it to 2.
                        if (isPress == false && HorseInfoF.CheckEvent(8) == true && lButtonUp == true && PubF.isButtonUp(ButCCMTempRecord, lPressPos.x, lPressPos.y, "ButCCMTempRecord", RunV.gTimeElapsed)) {
                            DateTime TestDate = new DateTime();
                            TestDate = DateTime.Now;
                            if (LangF.gOpenJockey == true) {

                            }
                            else lCupSelect = 2;
                            // The temp record opens directly only when both stored dates are
                            // non-empty and the current time lies between them, inclusive, after
                            // PubF.StrToDate. The empty checks come first, so && skips parsing
                            // empty strings. Otherwise lSelectStartCupChamp is raised and MsgBoxF
                            // is set to mode 2 with gMessagePeople 1 and the
                            // MSG_ConfirmStartCupChamp text.
                            if (HorseInfoF.gUserCupChampStartDate != "" && HorseInfoF.gUserCupChampEndDate != "" && TestDate >= PubF.StrToDate(HorseInfoF.gUserCupChampStartDate) && TestDate <= PubF.StrToDate(HorseInfoF.gUserCupChampEndDate)) lCupChampTempRecord = 1;
                            else {
                                lSelectStartCupChamp = true;
                                MsgBoxF.gMessageMode = 2;
                                MsgBoxF.gMessagePeople = 1;
                                MsgBoxF.gMessage[1] = TxtF.MSG_ConfirmStartCupChamp;
                            }
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }
                    }
                    else {
                        if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCupChampHorseExit, lPressPos.x, lPressPos.y, "ButCupChampHorseExit", RunV.gTimeElapsed)) {
                            lCMDisplayNoofHorse = 0;
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }
                    }
                    // Same row-to-rank mapping as screen 1, here reading gJCupChampNoofHorse or
                    // gCupChampNoofHorse by lCupChampScreen.
                    if (isPress == false) {
                        for (Key = 1; Key < ButCCMNoofHorse.Length; Key++) {
                            if ((lCupChampScreen == 2 && gJCupChampNoofHorse[Key] > 0) || (lCupChampScreen == 1 && gCupChampNoofHorse[Key] > 0)) {
                                if (lButtonUp == true && PubF.isButtonUp(ButCCMNoofHorse[Key], lPressPos.x, lPressPos.y, "ButCCMNoofHorse" + PubF.CStr(Key), RunV.gTimeElapsed)) {
                                    lCMDisplayNoofHorse =  gRankingStart+(Key - 1);
                                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                                    isPress = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else {
                    // The cup history Jockey and AI buttons switch lCupChampHistoryType and
                    // refetch from rank 1.
                    if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButCCMHistoryJockey, lPressPos.x, lPressPos.y, "ButCCMHistoryJockey", RunV.gTimeElapsed)) {
                        gRankingStart = 1;
                        lCupChampHistoryType = 2;
                        getCupChampHistory();
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                    if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButCCMHistoryAI, lPressPos.x, lPressPos.y, "ButCCMHistoryAI", RunV.gTimeElapsed)) {
                        gRankingStart = 1;
                        lCupChampHistoryType = 1;
                        getCupChampHistory();
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                    // Cup history paging reuses the ButCMHistoryRankPrev and ButCMHistoryRankNext
                    // rectangles from screen 1, with the same 1 to 91 start range, and does not
                    // refetch.
                    if (isPress == false && gRankingStart > 10 && lButtonUp == true && PubF.isButtonUp(ButCMHistoryRankPrev, lPressPos.x, lPressPos.y, "ButCMHistoryRankPrev", RunV.gTimeElapsed)) {
                        gRankingStart = gRankingStart - 10;
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                    if (isPress == false && gRankingStart <= 81 && lButtonUp == true && PubF.isButtonUp(ButCMHistoryRankNext, lPressPos.x, lPressPos.y, "ButCMHistoryRankNext", RunV.gTimeElapsed)) {
                        gRankingStart = gRankingStart + 10;
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                }
            }
        }

        // Screen 7 has two levels: Back closes the history flag if it is set, otherwise it returns
        // to the hub.
        if (lMainScreen == 7) {
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButHMBack, lPressPos.x, lPressPos.y, "ButHMBack", RunV.gTimeElapsed)) {
                if (lHorseChampHistory == 1) lHorseChampHistory = 0;
                else lMainScreen = 0;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                lPressHold = 500;
                isPress = true;
            }
                // The horse champion list pages by 10 like the others, but Next stops once the
                // start reaches 91 (limit 81), so only ranks 1 to 100 can be reached.
                if (lHorseChampHistory == 0) {
                    if (lCMDisplayNoofHorse == 0) {
                        if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButHMJockey, lPressPos.x, lPressPos.y, "ButHMJockey", RunV.gTimeElapsed)) {
                            gRankingStart = 1;
                            getHorseChampRanking(2);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }
                        if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButHMAI, lPressPos.x, lPressPos.y, "ButHMAI", RunV.gTimeElapsed)) {
                            gRankingStart = 1;
                            getHorseChampRanking(1);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }
                        if (isPress == false && gRankingStart > 10 && lButtonUp == true && PubF.isButtonUp(ButHMRankPrev, lPressPos.x, lPressPos.y, "ButHMRankPrev", RunV.gTimeElapsed)) {
                            gRankingStart = gRankingStart - 10;
                            getHorseChampRanking(lHorseChampScreen);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }
                        if (isPress == false && gRankingStart <= 81 && lButtonUp == true && PubF.isButtonUp(ButHMRankNext, lPressPos.x, lPressPos.y, "ButHMRankNext", RunV.gTimeElapsed)) {
                            gRankingStart = gRankingStart + 10;
                            getHorseChampRanking(lHorseChampScreen);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }
                    }
                    else {
                        // Detail exit reuses the ButChampHorseExit rectangle from screen 1 and
                        // only clears lCMDisplayNoofHorse.
                        if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButChampHorseExit, lPressPos.x, lPressPos.y, "ButChampHorseExit", RunV.gTimeElapsed)) {
                            lCMDisplayNoofHorse = 0;
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }
                    }
                    if (isPress == false) {
                        for (Key = 1; Key < ButHMNoofHorse.Length; Key++) {
                            // Row availability reads gJHorseChampNoofHorse for type 2 and
                            // gHorseChampNoofHorse for type 1, chosen by lHorseChampScreen; a
                            // tapped row Key opens rank gRankingStart + Key - 1.
                            if ((lHorseChampScreen == 2 && gJHorseChampNoofHorse[Key] > 0) || (lHorseChampScreen == 1 && gHorseChampNoofHorse[Key] > 0)) {
                                if (lButtonUp == true && PubF.isButtonUp(ButHMNoofHorse[Key], lPressPos.x, lPressPos.y, "ButHMNoofHorse" + PubF.CStr(Key), RunV.gTimeElapsed)) {
                                    lCMDisplayNoofHorse = gRankingStart + (Key - 1);
                                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                                    isPress = true;
                                    break;
                                }
                            }
                        }
                    }
                }
        }
        
        // Back on the world ranking goes straight to the hub, since this screen has no nested
        // layers.
        if (lMainScreen == 2) {
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButWRBack, lPressPos.x, lPressPos.y, "ButWRBack", RunV.gTimeElapsed)) {
                lMainScreen = 0;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                lPressHold = 500;
                isPress = true;
            }
            if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButWRJockey, lPressPos.x, lPressPos.y, "ButWRJockey", RunV.gTimeElapsed)) {
                gRankingStart = 1;
                getRanking(2);
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
            if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButWRAI, lPressPos.x, lPressPos.y, "ButWRAI", RunV.gTimeElapsed)) {
                gRankingStart = 1;
                getRanking(1);
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
            if (isPress == false && gRankingStart > 10 && lButtonUp == true && PubF.isButtonUp(ButWRRankPrev, lPressPos.x, lPressPos.y, "ButWRRankPrev", RunV.gTimeElapsed)) {
                gRankingStart = gRankingStart - 10;
                getRanking(lWorldScreen);
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
            // Only world ranking allows starts up to 991 (limit 981), covering ranks 1 to 1000;
            // each page change refetches with lWorldScreen.
            if (isPress == false && gRankingStart <= 981 && lButtonUp == true && PubF.isButtonUp(ButWRRankNext, lPressPos.x, lPressPos.y, "ButWRRankNext", RunV.gTimeElapsed)) {
                gRankingStart = gRankingStart + 10;
                getRanking(lWorldScreen);
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
        }
        // Screen 3 changes only local display filters and flags; none of its buttons fetch data.
        if (lMainScreen == 3) {
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCWBack, lPressPos.x, lPressPos.y, "ButCWBack", RunV.gTimeElapsed)) {
                lMainScreen = 0;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                lPressHold = 500;
                isPress = true;
            }

            // Like the hub FB button, this only raises HorseInfoF.gPostStatus to 1.
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCWFB, lPressPos.x, lPressPos.y, "ButCWFB", RunV.gTimeElapsed)) {
                HorseInfoF.gPostStatus = 1;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
            // ButCWChange cycles lFullWinShow: with AI selected (lCupSelect 2) it runs 0, 1, 2, 0;
            // otherwise it runs 0, 1, 0. A value of 2 left over from the AI cycle goes to 3 and
            // wraps straight to 0 after switching to jockey.
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCWChange, lPressPos.x, lPressPos.y, "ButCWChange", RunV.gTimeElapsed)) {
                if (lCupSelect == 2) {
                    lFullWinShow = lFullWinShow + 1;
                    if (lFullWinShow > 2) lFullWinShow = 0;
                }
                else {
                    lFullWinShow = lFullWinShow + 1;
                    if (lFullWinShow > 1) lFullWinShow = 0;
                }
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCWINT, lPressPos.x, lPressPos.y, "ButCWINT", RunV.gTimeElapsed)) {
                lCupWinClass = 8;
                lCupWinINT = 1;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCWG1, lPressPos.x, lPressPos.y, "ButCWG1", RunV.gTimeElapsed)) {
                lCupWinClass = 8;
                lCupWinINT = 0;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCWG2, lPressPos.x, lPressPos.y, "ButCWG2", RunV.gTimeElapsed)) {
                lCupWinClass = 7;
                lCupWinINT = 0;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButCWG3, lPressPos.x, lPressPos.y, "ButCWG3", RunV.gTimeElapsed)) {
                lCupWinClass = 6;
                lCupWinINT = 0;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
            // Jockey and AI here only change lCupSelect; lFullWinShow is not reset, so the next
            // Change tap follows the new cycle length.
            if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButCWJockey, lPressPos.x, lPressPos.y, "ButCWJockey", RunV.gTimeElapsed)) {
                lCupSelect = 1;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
            if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButCWAI, lPressPos.x, lPressPos.y, "ButCWAI", RunV.gTimeElapsed)) {
                lCupSelect = 2;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
        }
        // Screen 4 has two views picked by lFDScreen (0 list, 1 time record) and an add-friend
        // panel flagged by lFDAddFriend.
        if (lMainScreen == 4) {
            if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDBack, lPressPos.x, lPressPos.y, "ButFDBack", RunV.gTimeElapsed)) {
                lMainScreen = 0;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                lPressHold = 500;
                isPress = true;
            }

            // The time-record toggle is live only on views 0 and 1 and not while the add panel is
            // open. From view 0 it opens view 1: it resets lgetCupWinPicInternal and sets gFBAI to
            // 0 for the jockey selection, or 1 for AI or when jockey mode is closed. It then
            // requests "G02" only if gFBCupWinDataGet is false for that index and gUserID is above
            // 0. From view 1 it returns to view 0.
            if (isPress == false && lFDScreen <= 1 && lFDAddFriend == 0 && lButtonUp == true && PubF.isButtonUp(ButFDTimeRecord, lPressPos.x, lPressPos.y, "ButFDTimeRecord", RunV.gTimeElapsed)) {
                if (lFDScreen == 0 && lFDAddFriend == 0) {
                    lgetCupWinPicInternal = 0;
                    lFDScreen = 1;
                    if (LangF.gOpenJockey == true) {
                        if (lCupSelect == 1) gFBAI = 0;
                        else gFBAI = 1;
                    }
                    else gFBAI = 1;
                    if (gFBCupWinDataGet[gFBAI] == false && HorseInfoF.gUserID > 0) {
                        DataProcF.gShowConnectBar = true;
                        DataProcF.gConnectBarInterval = 0;
                        DataProcF.gConnectType = "G02";
                    }
                }
                else lFDScreen = 0;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
            // The add-panel block is tested after this one, so a tap that opens the panel here
            // cannot also hit a panel button in the same call.
            if (lFDAddFriend == 0) {
                if (lFDScreen == 0) {
                    // Toggles lSelectFriendRanking between the ranking-type picker (true) and the
                    // friend list with add, Facebook, paging and delete buttons (false).
                    if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDAllRanking, lPressPos.x, lPressPos.y, "ButFDAllRanking", RunV.gTimeElapsed)) {
                        if (lSelectFriendRanking == true) lSelectFriendRanking = false;
                        else lSelectFriendRanking = true;
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        lPressHold = 500;
                        isPress = true;
                    }
                    if (lSelectFriendRanking == true) {
                        // ChangeFriendMode receives 1 and 0 from ButFDJockey and ButFDAI, 3 and 2
                        // from the Champ pair, and 5 and 4 from the CupChamp pair. The odd jockey
                        // codes require gOpenJockey; the even AI codes are always live.
                        if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButFDJockey, lPressPos.x, lPressPos.y, "ButFDJockey", RunV.gTimeElapsed)) {
                            ChangeFriendMode(1);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            lPressHold = 500;
                            isPress = true;
                        }
                        if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDAI, lPressPos.x, lPressPos.y, "ButFDAI", RunV.gTimeElapsed)) {
                            ChangeFriendMode(0);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            lPressHold = 500;
                            isPress = true;
                        }
                        if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButFDChampJockey, lPressPos.x, lPressPos.y, "ButFDChampJockey", RunV.gTimeElapsed)) {
                            ChangeFriendMode(3);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            lPressHold = 500;
                            isPress = true;
                        }
                        if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDChampAI, lPressPos.x, lPressPos.y, "ButFDChampAI", RunV.gTimeElapsed)) {
                            ChangeFriendMode(2);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            lPressHold = 500;
                            isPress = true;
                        }
                        if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButFDCupChampJockey, lPressPos.x, lPressPos.y, "ButFDCupChampJockey", RunV.gTimeElapsed)) {
                            ChangeFriendMode(5);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            lPressHold = 500;
                            isPress = true;
                        }
                        if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDCupChampAI, lPressPos.x, lPressPos.y, "ButFDCupChampAI", RunV.gTimeElapsed)) {
                            ChangeFriendMode(4);
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            lPressHold = 500;
                            isPress = true;
                        }
                    }
                    else if (lSelectFriendRanking == false) {
                        // Opens the add panel with both entered-ID fields cleared and an
                        // email-type keyboard on the empty text.
                        if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDAdd, lPressPos.x, lPressPos.y, "ButFDAdd", RunV.gTimeElapsed)) {
                            lFDAddFriend = 1;
                            gInputMemberID = "";
                            InputMemberID = "";
                            lKeyboard = TouchScreenKeyboard.Open(InputMemberID, TouchScreenKeyboardType.EmailAddress);
                            lShowKeyboard = true;
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            lPressHold = 500;
                            isPress = true;
                        }
                        if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDFacebook, lPressPos.x, lPressPos.y, "ButFDFacebook", RunV.gTimeElapsed)) {
                            // With an empty Facebook ID it starts FacebookLogin. Otherwise it only
                            // raises lLogoutFB and shows MSG_FacebookLogout in MsgBoxF mode 2; no
                            // logout is done in this branch.
                            if (HorseInfoF.gUserFacebookID == "") FacebookLogin();
                            else {
                                lLogoutFB = true;
                                MsgBoxF.gMessageMode = 2;
                                MsgBoxF.gMessagePeople = 1;
                                MsgBoxF.gMessage[1] = TxtF.MSG_FacebookLogout;
                            }

                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }

                        // Friend list paging moves gRankingStart between 1 and 91 without
                        // refetching.
                        if (isPress == false && gRankingStart > 10 && lButtonUp == true && PubF.isButtonUp(ButFDRankPrev, lPressPos.x, lPressPos.y, "ButFDRankPrev", RunV.gTimeElapsed)) {
                            gRankingStart = gRankingStart - 10;
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }
                        if (isPress == false && gRankingStart <= 81 && lButtonUp == true && PubF.isButtonUp(ButFDRankNext, lPressPos.x, lPressPos.y, "ButFDRankNext", RunV.gTimeElapsed)) {
                            gRankingStart = gRankingStart + 10;
                            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                            isPress = true;
                        }
                        if (isPress == false) {
                            // Each visible row Key maps to sort position gRankingStart + Key - 1,
                            // whose gFBRecordSortID entry gives the record index. A delete button
                            // is live only when that record's user ID is positive and differs from
                            // the current user. For example, start 11 with Key 2 reads
                            // gFBRecordSortID[12], and that record index, not the rank 12, becomes
                            // gDeleteRankNo before DeleteMember runs.
                            for (Key = 1; Key < ButFDDelete.Length; Key++) {
                                if (gFBRecordUserID[gFBRecordSortID[gRankingStart + (Key - 1)]] != HorseInfoF.gUserID && gFBRecordUserID[gFBRecordSortID[gRankingStart + (Key - 1)]] > 0) {
                                    if (lButtonUp == true && PubF.isButtonUp(ButFDDelete[Key], lPressPos.x, lPressPos.y, "ButFDDelete" + PubF.CStr(Key), RunV.gTimeElapsed)) {
                                        gDeleteRankNo = gFBRecordSortID[gRankingStart + (Key - 1)];
                                        DeleteMember();
                                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                                        isPress = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (lFDScreen == 1) {
                    // ButFDChange cycles lFBCupWinShow: with AI selected it runs 0, 1, 2, 3, 0;
                    // otherwise it runs 0, 1, 2, 0. A 3 left from the AI cycle wraps to 0 after
                    // switching to jockey.
                    if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDChange, lPressPos.x, lPressPos.y, "ButFDChange", RunV.gTimeElapsed)) {
                        if (lCupSelect == 2) {
                            lFBCupWinShow = lFBCupWinShow + 1;
                            if (lFBCupWinShow > 3) lFBCupWinShow = 0;
                        }
                        else {
                            lFBCupWinShow = lFBCupWinShow + 1;
                            if (lFBCupWinShow > 2) lFBCupWinShow = 0;
                        }
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                    // Class filters use the same lCupWinClass and lCupWinINT pairs as screens 3
                    // and 5.
                    if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDINT, lPressPos.x, lPressPos.y, "ButFDINT", RunV.gTimeElapsed)) {
                        lCupWinClass = 8;
                        lCupWinINT = 1;
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                    if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDG1, lPressPos.x, lPressPos.y, "ButFDG1", RunV.gTimeElapsed)) {
                        lCupWinClass = 8;
                        lCupWinINT = 0;
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                    if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDG2, lPressPos.x, lPressPos.y, "ButFDG2", RunV.gTimeElapsed)) {
                        lCupWinClass = 7;
                        lCupWinINT = 0;
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                    if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDG3, lPressPos.x, lPressPos.y, "ButFDG3", RunV.gTimeElapsed)) {
                        lCupWinClass = 6;
                        lCupWinINT = 0;
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                    // Switching to jockey or AI here also sets gFBAI to match and resets
                    // lFBCupWinShow to 1. It requests "G02" data for that index under the same
                    // rule as the toggle above: not yet flagged in gFBCupWinDataGet and a user ID
                    // above 0.
                    if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButFDTRJockey, lPressPos.x, lPressPos.y, "ButFDTRJockey", RunV.gTimeElapsed)) {
                        lCupSelect = 1;
                        gFBAI = 0;
                        lFBCupWinShow = 1;
                        if (gFBCupWinDataGet[gFBAI] == false && HorseInfoF.gUserID > 0) {
                            DataProcF.gShowConnectBar = true;
                            DataProcF.gConnectBarInterval = 0;
                            DataProcF.gConnectType = "G02";
                        }
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                    if (isPress == false && LangF.gOpenJockey == true && lButtonUp == true && PubF.isButtonUp(ButFDTRAI, lPressPos.x, lPressPos.y, "ButFDTRAI", RunV.gTimeElapsed)) {
                        lCupSelect = 2;
                        gFBAI = 1;
                        lFBCupWinShow = 1;
                        if (gFBCupWinDataGet[gFBAI] == false && HorseInfoF.gUserID > 0) {
                            DataProcF.gShowConnectBar = true;
                            DataProcF.gConnectBarInterval = 0;
                            DataProcF.gConnectType = "G02";
                        }
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
                }
            }
            // The add panel handles only close, confirm and the input area; the list and
            // time-record buttons are skipped while lFDAddFriend is 1.
            if (lFDAddFriend == 1) {
                if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDAddClose, lPressPos.x, lPressPos.y, "ButFDAddClose", RunV.gTimeElapsed)) {
                    lFDAddFriend = 0;
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    lPressHold = 500;
                    isPress = true;
                }
                // Confirming hands the entered ID to ConfirmInputMember; this tap does not close
                // the panel itself.
                if (isPress == false && lButtonUp == true && PubF.isButtonUp(ButFDAddConfirm, lPressPos.x, lPressPos.y, "ButFDAddConfirm", RunV.gTimeElapsed)) {
                    ConfirmInputMember();
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    isPress = true;
                }
                // Tapping the input area opens the email keyboard again on the current
                // InputMemberID, replacing the handle in lKeyboard.
                if (isPress == false && lButtonUp == true && PubF.isButtonUp(InputMemberArea, lPressPos.x, lPressPos.y, "InputMemberArea", RunV.gTimeElapsed)) {
                    lKeyboard = TouchScreenKeyboard.Open(InputMemberID, TouchScreenKeyboardType.EmailAddress);
                    lShowKeyboard = true;
                    SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                    isPress = true;
                }
            }
        }
    }
}
