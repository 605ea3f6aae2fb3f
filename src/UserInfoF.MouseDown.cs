/*
 * Tracks which on-screen button a held mouse press lands on, across several ranking and friend
 * screens, and decides when ranking, champion and history tables need a new download. MouseDown
 * tests the press position against the buttons of the screen picked by lMainScreen and records a
 * hit in an lSHK field. The get…Ranking and get…History methods allocate their tables on first
 * use, work out which page gRankingStart falls on, and raise the DataProcF connect flags with a
 * request code when that page's refresh stamp is missing or older than today's date string.
 * Facebook login and the friend list advance through gFBStatus, which FacebookLogin sets to 1 and
 * getFacebookFriendList steps on each call. getFacebookPic then downloads one picture per friend
 * record, and getFBListTex looks those pictures up by ID.
 */
using UnityEngine;

public partial class UserInfoF : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Hit-tests the current press against the buttons of the active screen and marks each hit by
    /// writing 100, or 50 for some buttons, into its lSHK field. Only the screen whose number
    /// equals lMainScreen is tested. Within a screen, several checks can succeed on one call when
    /// button areas overlap. The returned isPress is not set to true anywhere in this method.
    /// </summary>
    public virtual bool MouseDown()
    {
        int lNo, cCount;


        Event e = Event.current;
        // The position is reset to -100,-100 on every call and is overwritten only while the left
        // button is held. A released button therefore never reuses the last press position.
        lPressPos.x = -100;
        lPressPos.y = -100;

        if (Input.GetMouseButton(0)) // If mouse button down
        {
            lPressPos.x = e.mousePosition.x;
            lPressPos.y = e.mousePosition.y;
        }
        else
        {
            // On release the PubF button-repeat state is cleared, so the next press starts its
            // timing from zero.
            PubF.gButLastStr = string.Empty;
            PubF.gButInterval = 0;
        }

        isPress = false;

        // Screen 0 has five buttons and no sub-states; each hit sets its own lSHK field, and the
        // button tested third uses 50 instead of 100.
        if (lMainScreen == 0)
        {
            if (PubF.isButtonDown(ButMainBack, lPressPos.x, lPressPos.y))
            {
                lSHKBack = 100;
            }

            if (PubF.isButtonDown(ButMainFB, lPressPos.x, lPressPos.y))
            {
                lSHKButton1 = 100;
            }
            if (PubF.isButtonDown(ButMainCupWin, lPressPos.x, lPressPos.y))
            {
                lSHKButton2 = 50;
            }

            if (PubF.isButtonDown(ButMainRefresh, lPressPos.x, lPressPos.y))
            {
                lSHKButton3 = 100;
            }

            if (PubF.isButtonDown(ButMainFriendRanking, lPressPos.x, lPressPos.y))
            {
                lSHKButton4 = 100;
            }
        }

        // On screen 1, lChampHistory picks between the current ranking (0) and the history view
        // (any other value), and each view has its own buttons and paging limit.
        if (lMainScreen == 1)
        {
            if (PubF.isButtonDown(ButCMBack, lPressPos.x, lPressPos.y))
            {
                lSHKBack = 100;
            }

            if (lChampHistory == 0)
            {
                // The Jockey, AI and History buttons are only live while lCMDisplayNoofHorse is 0.
                // The Prev, Next and horse-count buttons below stay live whatever its value.
                if (lCMDisplayNoofHorse == 0)
                {
                    // When gOpenJockey is false, the Jockey and AI buttons are not tested, and the
                    // History button moves down into the first slot (lSHKButton1 instead of
                    // lSHKButton3).
                    if (LangF.gOpenJockey == true)
                    {
                        if (PubF.isButtonDown(ButCMJockey, lPressPos.x, lPressPos.y))
                        {
                            lSHKButton1 = 100;
                        }

                        if (PubF.isButtonDown(ButCMAI, lPressPos.x, lPressPos.y))
                        {
                            lSHKButton2 = 100;
                        }
                    }

                    if (PubF.isButtonDown(ButCMHistory, lPressPos.x, lPressPos.y))
                    {
                        if (LangF.gOpenJockey == true)
                        {
                            lSHKButton3 = 50;
                        }
                        else
                        {
                            lSHKButton1 = 50;
                        }
                    }
                }

                // gRankingStart is a 1-based row position, so a value above 10 means the list is
                // past its first ten rows and Prev is offered.
                if (gRankingStart > 10)
                {
                    if (PubF.isButtonDown(ButCMRankPrev, lPressPos.x, lPressPos.y))
                    {
                        lSHKRankPrev = 100;
                    }
                }

                // Next is offered only while gRankingStart is at most 481. Stepping by ten, the
                // last page then starts at 491 and ends at row 500, which is the size of the
                // tables that getChampRanking allocates with 501 slots.
                if (gRankingStart <= 481)
                {
                    if (PubF.isButtonDown(ButCMRankNext, lPressPos.x, lPressPos.y))
                    {
                        lSHKRankNext = 100;
                    }
                }

                // Index 0 of the button array is skipped, matching the 1-based tables. A
                // horse-count button can be pressed only when its row has a count above 0 in the
                // table of the active type: the gJ… table when lChampScreen is 2, the plain table
                // when it is 1. For any other lChampScreen value, no row is testable.
                for (lNo = 1; lNo < ButCMNoofHorse.Length; lNo++)
                {
                    if (
                        (lChampScreen == 2 &&
                         gJChampNoofHorse[lNo] > 0) ||
                        (lChampScreen == 1 &&
                         gChampNoofHorse[lNo] > 0))
                    {
                        if (PubF.isButtonDown(ButCMNoofHorse[lNo], lPressPos.x, lPressPos.y))
                        {
                            lSHKChampNoofHorse[lNo] = 100;
                            // The loop stops at the first hit, so one press marks at most one row.
                            break;
                        }
                    }
                }
            }
            else
            {
                // In the history view, paging stops earlier than in the live ranking. Next is
                // allowed while gRankingStart is at most 81, so the last ten-row page ends at row
                // 100.
                if (LangF.gOpenJockey == true)
                {
                    if (PubF.isButtonDown(ButCMHistoryJockey, lPressPos.x, lPressPos.y))
                    {
                        lSHKButton1 = 100;
                    }

                    if (PubF.isButtonDown(ButCMHistoryAI, lPressPos.x, lPressPos.y))
                    {
                        lSHKButton2 = 100;
                    }
                }

                if (gRankingStart > 10)
                {
                    if (PubF.isButtonDown(ButCMHistoryRankPrev, lPressPos.x, lPressPos.y))
                    {
                        lSHKRankPrev = 100;
                    }
                }

                if (gRankingStart <= 81)
                {
                    if (PubF.isButtonDown(ButCMHistoryRankNext, lPressPos.x, lPressPos.y))
                    {
                        lSHKRankNext = 100;
                    }
                }
            }

        }

        // Screen 5 has three states, checked in this order: lCupChampTempRecord equal to 1, then
        // lCupChampHistory equal to 0, then the history view. A temp-record value of 1 takes
        // priority over the history flag.
        if (lMainScreen == 5)
        {
            if (PubF.isButtonDown(ButCCMBack, lPressPos.x, lPressPos.y))
            {
                lSHKBack = 100;
            }

            if (lCupChampTempRecord == 1)
            {
                if (LangF.gOpenJockey == true)
                {
                    if (PubF.isButtonDown(ButCCMTempJockey, lPressPos.x, lPressPos.y))
                    {
                        lSHKButton1 = 100;
                    }

                    if (PubF.isButtonDown(ButCCMTempAI, lPressPos.x, lPressPos.y))
                    {
                        lSHKButton2 = 100;
                    }
                }

                // Refresh takes the slot after Jockey and AI when they are shown, and takes the
                // first slot when they are hidden.
                if (PubF.isButtonDown(ButCCMTempRefresh, lPressPos.x, lPressPos.y))
                {
                    if (LangF.gOpenJockey == true)
                    {
                        lSHKButton3 = 100;
                    }
                    else
                    {
                        lSHKButton1 = 100;
                    }
                }
            }
            else if (lCupChampHistory == 0)
            {
                // Unlike screen 1, Prev and Next sit inside this check, so they are dead while
                // lCMDisplayNoofHorse is non-zero. The horse-count rows after the block are still
                // tested.
                if (lCMDisplayNoofHorse == 0)
                {
                    if (LangF.gOpenJockey == true)
                    {
                        if (PubF.isButtonDown(ButCCMJockey, lPressPos.x, lPressPos.y))
                        {
                            lSHKButton1 = 100;
                        }

                        if (PubF.isButtonDown(ButCCMAI, lPressPos.x, lPressPos.y))
                        {
                            lSHKButton2 = 100;
                        }
                    }

                    if (PubF.isButtonDown(ButCCMHistory, lPressPos.x, lPressPos.y))
                    {
                        if (LangF.gOpenJockey == true)
                        {
                            lSHKButton3 = 50;
                        }
                        else
                        {
                            lSHKButton1 = 50;
                        }
                    }

                    if (gRankingStart > 10)
                    {
                        if (PubF.isButtonDown(ButCCMRankPrev, lPressPos.x, lPressPos.y))
                        {
                            lSHKRankPrev = 100;
                        }
                    }

                    if (gRankingStart <= 481)
                    {
                        if (PubF.isButtonDown(ButCCMRankNext, lPressPos.x, lPressPos.y))
                        {
                            lSHKRankNext = 100;
                        }
                    }
                }

                // This is the same row test as on screen 1, but it is driven by lCupChampScreen
                // and the cup tables, and it marks lSHKCupChampNoofHorse.
                for (lNo = 1; lNo < ButCCMNoofHorse.Length; lNo++)
                {
                    if (
                        (lCupChampScreen == 2 &&
                         gJCupChampNoofHorse[lNo] > 0) ||
                        (lCupChampScreen == 1 &&
                         gCupChampNoofHorse[lNo] > 0))
                    {
                        if (PubF.isButtonDown(ButCCMNoofHorse[lNo], lPressPos.x, lPressPos.y))
                        {
                            lSHKCupChampNoofHorse[lNo] = 100;
                            break;
                        }
                    }
                }
            }
            else
            {
                // The cup history view mirrors the champion history view, including the limit of
                // 81 on Next.
                if (LangF.gOpenJockey == true)
                {
                    if (PubF.isButtonDown(ButCCMHistoryJockey, lPressPos.x, lPressPos.y))
                    {
                        lSHKButton1 = 100;
                    }

                    if (PubF.isButtonDown(ButCCMHistoryAI, lPressPos.x, lPressPos.y))
                    {
                        lSHKButton2 = 100;
                    }
                }

                if (gRankingStart > 10)
                {
                    if (PubF.isButtonDown(ButCCMHistoryRankPrev, lPressPos.x, lPressPos.y))
                    {
                        lSHKRankPrev = 100;
                    }
                }

                if (gRankingStart <= 81)
                {
                    if (PubF.isButtonDown(ButCCMHistoryRankNext, lPressPos.x, lPressPos.y))
                    {
                        lSHKRankNext = 100;
                    }
                }
            }
        }

        // Screen 7 has no history-view buttons. When lHorseChampHistory is non-zero, only Back can
        // be hit. Next stops at 81 because getHorseChampRanking keeps only 100 rows.
        if (lMainScreen == 7)
        {
            if (PubF.isButtonDown(ButHMBack, lPressPos.x, lPressPos.y))
            {
                lSHKBack = 100;
            }

            if (lHorseChampHistory == 0)
            {
                if (lCMDisplayNoofHorse == 0)
                {
                    if (LangF.gOpenJockey == true)
                    {
                        if (PubF.isButtonDown(ButHMJockey, lPressPos.x, lPressPos.y))
                        {
                            lSHKButton1 = 100;
                        }

                        if (PubF.isButtonDown(ButHMAI, lPressPos.x, lPressPos.y))
                        {
                            lSHKButton2 = 100;
                        }
                    }

                    if (gRankingStart > 10)
                    {
                        if (PubF.isButtonDown(ButHMRankPrev, lPressPos.x, lPressPos.y))
                        {
                            lSHKRankPrev = 100;
                        }
                    }

                    if (gRankingStart <= 81)
                    {
                        if (PubF.isButtonDown(ButHMRankNext, lPressPos.x, lPressPos.y))
                        {
                            lSHKRankNext = 100;
                        }
                    }
                }

                // Hits on this row set lSHKChampNoofHorse, the same field that screen 1 uses for
                // its horse-count rows.
                for (lNo = 1; lNo < ButHMNoofHorse.Length; lNo++)
                {
                    if (
                        (lHorseChampScreen == 2 &&
                         gJHorseChampNoofHorse[lNo] > 0) ||
                        (lHorseChampScreen == 1 &&
                         gHorseChampNoofHorse[lNo] > 0))
                    {
                        if (PubF.isButtonDown(ButHMNoofHorse[lNo], lPressPos.x, lPressPos.y))
                        {
                            lSHKChampNoofHorse[lNo] = 100;
                            break;
                        }
                    }
                }
            }
        }

        // Screen 2 has no sub-states. Next is offered while gRankingStart is at most 981, giving
        // 1000 rows, which matches the 1001-slot tables in getRanking.
        if (lMainScreen == 2)
        {
            if (PubF.isButtonDown(ButWRBack, lPressPos.x, lPressPos.y))
            {
                lSHKBack = 100;
            }

            if (LangF.gOpenJockey == true)
            {
                if (PubF.isButtonDown(ButWRJockey, lPressPos.x, lPressPos.y))
                {
                    lSHKButton1 = 100;
                }

                if (PubF.isButtonDown(ButWRAI, lPressPos.x, lPressPos.y))
                {
                    lSHKButton2 = 100;
                }
            }

            if (gRankingStart > 10)
            {
                if (PubF.isButtonDown(ButWRRankPrev, lPressPos.x, lPressPos.y))
                {
                    lSHKRankPrev = 100;
                }
            }

            if (gRankingStart <= 981)
            {
                if (PubF.isButtonDown(ButWRRankNext, lPressPos.x, lPressPos.y))
                {
                    lSHKRankNext = 100;
                }
            }
        }

        // Screen 3 tests three fixed buttons and marks them in the first three slots.
        if (lMainScreen == 3)
        {
            if (PubF.isButtonDown(ButCWBack, lPressPos.x, lPressPos.y))
            {
                lSHKBack = 100;
            }

            if (PubF.isButtonDown(ButCWFB, lPressPos.x, lPressPos.y))
            {
                lSHKButton1 = 100;
            }
            if (PubF.isButtonDown(ButCWChange, lPressPos.x, lPressPos.y))
            {
                lSHKButton2 = 100;
            }
        }

        // On screen 4, lFDAddFriend chooses between the friend screens (0) and the add-friend
        // confirmation (1). Back is live in both.
        if (lMainScreen == 4)
        {
            if (PubF.isButtonDown(ButFDBack, lPressPos.x, lPressPos.y))
            {
                lSHKBack = 100;
            }

            if (lFDAddFriend == 0)
            {
                if (PubF.isButtonDown(ButFDTimeRecord, lPressPos.x, lPressPos.y))
                {
                    lSHKButton1 = 100;
                }
                if (PubF.isButtonDown(ButFDAllRanking, lPressPos.x, lPressPos.y))
                {
                    lSHKButton2 = 100;
                }

                // lFDScreen 0 is the friend list and 1 is the alternative view that has only a
                // Change button.
                if (lFDScreen == 0)
                {
                    // In ranking-selection mode, the AI buttons are tested even when gOpenJockey
                    // is false, while the Jockey buttons need it. Every button in this group is
                    // marked with 50.
                    if (lSelectFriendRanking == true)
                    {
                        if (LangF.gOpenJockey == true)
                        {
                            if (PubF.isButtonDown(ButFDJockey, lPressPos.x, lPressPos.y))
                            {
                                lSHKFDJockey = 50;
                            }
                        }

                        if (PubF.isButtonDown(ButFDAI, lPressPos.x, lPressPos.y))
                        {
                            lSHKFDAI = 50;
                        }

                        if (LangF.gOpenJockey == true)
                        {
                            if (PubF.isButtonDown(ButFDChampJockey, lPressPos.x, lPressPos.y))
                            {
                                lSHKFDChampJockey = 50;
                            }
                        }

                        if (PubF.isButtonDown(ButFDChampAI, lPressPos.x, lPressPos.y))
                        {
                            lSHKFDChampAI = 50;
                        }


                        if (LangF.gOpenJockey == true)
                        {
                            if (PubF.isButtonDown(ButFDCupChampJockey, lPressPos.x, lPressPos.y))
                            {
                                lSHKFDCupChampJockey = 50;
                            }
                        }

                        if (PubF.isButtonDown(ButFDCupChampAI, lPressPos.x, lPressPos.y))
                        {
                            lSHKFDCupChampAI = 50;
                        }


                    }
                    else if (lSelectFriendRanking == false)
                    {
                        // In list mode, the Add and Facebook buttons, paging limited to 100 rows,
                        // and per-row delete buttons are live.
                        if (PubF.isButtonDown(ButFDAdd, lPressPos.x, lPressPos.y))
                        {
                            lSHKButton3 = 100;
                        }

                        if (PubF.isButtonDown(ButFDFacebook, lPressPos.x, lPressPos.y))
                        {
                            lSHKButton4 = 100;
                        }

                        if (gRankingStart > 10)
                        {
                            if (PubF.isButtonDown(ButFDRankPrev, lPressPos.x, lPressPos.y))
                            {
                                lSHKRankPrev = 100;
                            }
                        }

                        if (gRankingStart <= 81)
                        {
                            if (PubF.isButtonDown(ButFDRankNext, lPressPos.x, lPressPos.y))
                            {
                                lSHKRankNext = 100;
                            }
                        }

                        if (isPress == false)
                        {
                            for (lNo = 1; lNo < ButFDDelete.Length; lNo++)
                            {
                                // A row's record is found through the sort table at position
                                // gRankingStart + lNo - 1; for example, gRankingStart 11 and row 3
                                // read sort slot 13. Delete is offered only for records whose user
                                // ID is positive and differs from HorseInfoF.gUserID, so empty
                                // rows and the player's own row have no delete. gFBRecordSortID
                                // must reach index gRankingStart + ButFDDelete.Length - 2.
                                if (gFBRecordUserID[gFBRecordSortID[gRankingStart + (lNo - 1)]] != HorseInfoF.gUserID &&
                                    gFBRecordUserID[gFBRecordSortID[gRankingStart + (lNo - 1)]] > 0)
                                {
                                    if (PubF.isButtonDown(ButFDDelete[lNo], lPressPos.x, lPressPos.y))
                                    {
                                        lSHKFDDelete[lNo] = 100;
                                        // Only the first row whose delete button is hit is marked.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (lFDScreen == 1)
                {
                    if (PubF.isButtonDown(ButFDChange, lPressPos.x, lPressPos.y))
                    {
                        lSHKButton2 = 100;
                    }
                }
            }

            // Any lFDAddFriend value other than 0 or 1 leaves only Back testable.
            if (lFDAddFriend == 1)
            {
                if (PubF.isButtonDown(ButFDAddConfirm, lPressPos.x, lPressPos.y))
                {
                    lSHKAddConfirm = 100;
                }
            }
        }

        // The caller gets isPress; the button hits themselves are reported only through the lSHK
        // fields.
        return isPress;
    }// end  MouseDown


    /// <summary>
    /// Decides whether the current page of the world ranking must be downloaded. A type of 1
    /// selects the trainer tables, and any other value selects the jockey tables. Pages hold 100
    /// rows, and each page keeps its own refresh stamp, so a page is fetched again only when its
    /// stamp is missing or dated before today.
    /// </summary>
    public virtual void getRanking(int lType)
        {
            bool lDiffDay = false;

            int lPageNo;

            // The page number comes from gRankingStart before any reset below. For example,
            // gRankingStart 251 gives (250 / 100) + 1 = 3. On a type switch, the stamp checked is
            // therefore the one for the page the old list was showing.
            lPageNo = (int) (PubF.Int((gRankingStart - 1) / 100) + 1);

            // Switching type jumps back to row 1 and remembers the new type. MouseDown's paging
            // tests rely on this position.
            if (lWorldScreen != lType)
            {
                gRankingStart = 1;

                lWorldScreen = lType;
            }

            if (lWorldScreen == 1)
            {
                // The tables are created only while they are still empty. The fields must start as
                // empty arrays rather than null, since .Length is read. The 1001-slot tables hold
                // rows 1–1000 with slot 0 unused, and the 11 stamps cover pages 1–10.
                if (gTrainerUserID.Length == 0)
                {
                    gTrainerUserID = new long[1001];

                    gTrainerRankName = new string[1001];

                    gTrainerRankINT = new long[1001];

                    gTrainerRankG1 = new long[1001];

                    gTrainerRankG2 = new long[1001];

                    gTrainerRankG3 = new long[1001];

                    gTrainerRankRace = new long[1001];

                    gTrainerRefreshTime = new string[11];
                }

                lDiffDay = false;

                // A null or empty stamp counts as stale. CompareTo is reached only for a non-null
                // stamp, and any stamp that sorts before today's PubF.DateToStr text also counts
                // as stale.
                if (gTrainerRefreshTime[lPageNo] == string.Empty || gTrainerRefreshTime[lPageNo] == null)
                {
                    lDiffDay = true;
                }
                else if (gTrainerRefreshTime[lPageNo].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0)
                {
                    lDiffDay = true;
                }

                // The fetch is not made here. This block only raises the connect-bar flag,
                // restarts its timer and sets the request code for DataProcF to act on.
                if (lDiffDay == true)
                {
                    DataProcF.gShowConnectBar = true;

                    DataProcF.gConnectBarInterval = 0;

                    DataProcF.gConnectType = "R01";
                }
            }
            else
            {
                // The jockey branch follows the trainer branch step by step, with its own tables
                // and request code.
                if (gJockeyUserID.Length == 0)
                {
                    gJockeyUserID = new long[1001];

                    gJockeyRankName = new string[1001];

                    gJockeyRankINT = new long[1001];

                    gJockeyRankG1 = new long[1001];

                    gJockeyRankG2 = new long[1001];

                    gJockeyRankG3 = new long[1001];

                    gJockeyRankRace = new long[1001];

                    gJockeyRefreshTime = new string[11];
                }

                if (gJockeyRefreshTime[lPageNo] == string.Empty || gJockeyRefreshTime[lPageNo] == null)
                {
                    lDiffDay = true;
                }
                else if (gJockeyRefreshTime[lPageNo].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0)
                {
                    lDiffDay = true;
                }

                if (lDiffDay == true)
                {
                    DataProcF.gShowConnectBar = true;

                    DataProcF.gConnectBarInterval = 0;

                    DataProcF.gConnectType = "R02";
                }
            }
        }// end getRanking



        // Champ

        public virtual void getChampRanking(int lType)
        {
            // Does the same check as getRanking for the champion ranking, but with 50-row pages.
            // lChampScreen 1 selects the plain tables, and any other value selects the gJ… tables,
            // which MouseDown reads when the value is 2.
            bool lDiffDay = false;

            int lPageNo;

            // Example: gRankingStart 481 gives (480 / 50) + 1 = 10, the last of the ten stamped
            // pages. Ten pages of 50 rows cover the 500 rows held in the 501-slot tables.
            lPageNo = (int) (PubF.Int((gRankingStart - 1) / 50) + 1);

            if (lChampScreen != lType)
            {
                gRankingStart = 1;

                lChampScreen = lType;
            }

            if (lChampScreen == 1)
            {
                // This is first-use allocation, as in getRanking. gChampNoofHorse created here is
                // the count that MouseDown checks before it enables a horse-count row.
                if (gChampUserID.Length == 0)
                {
                    gChampUserID = new long[501];

                    gChampRankName = new string[501];

                    gChampRankG1 = new int[501];

                    gChampRankG2 = new int[501];

                    gChampRankG3 = new int[501];

                    gChampCoin = new int[501];

                    gChampCredits = new long[501];

                    gChampNoofHorse = new int[501];

                    gChampHorseList = new string[501];

                    gChampRefreshTime = new string[11];
                }

                lDiffDay = false;

                if (gChampRefreshTime[lPageNo] == string.Empty || gChampRefreshTime[lPageNo] == null)
                {
                    lDiffDay = true;
                }
                else if (gChampRefreshTime[lPageNo].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0)
                {
                    lDiffDay = true;
                }

                if (lDiffDay == true)
                {
                    DataProcF.gShowConnectBar = true;

                    DataProcF.gConnectBarInterval = 0;

                    DataProcF.gConnectType = "R03";
                }
            } //end champscreen = 1
            else
            {
                if (gJChampUserID.Length == 0)
                {
                    gJChampUserID = new long[501];

                    gJChampRankName = new string[501];

                    gJChampRankG1 = new int[501];

                    gJChampRankG2 = new int[501];

                    gJChampRankG3 = new int[501];

                    gJChampCoin = new int[501];

                    gJChampCredits = new long[501];

                    gJChampNoofHorse = new int[501];

                    gJChampHorseList = new string[501];

                    gJChampRefreshTime = new string[11];
                }

                Debug.Log("Define VAr");

                // lDiffDay is still false from its declaration, so this branch needs no reset
                // before the check.
                if (gJChampRefreshTime[lPageNo] == string.Empty || gJChampRefreshTime[lPageNo] == null)
                {
                    lDiffDay = true;
                }
                else if (gJChampRefreshTime[lPageNo].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0)
                {
                    lDiffDay = true;
                }

                if (lDiffDay == true)
                {
                    DataProcF.gShowConnectBar = true;

                    DataProcF.gConnectBarInterval = 0;

                    DataProcF.gConnectType = "R04";
                }
            }// end else
        } // end getChampRanking


        // CupChamp

        public virtual void getCupChampRanking(int lType)
        {
            // Does the same check for the cup champion ranking, with 50-row pages and ten stamps.
            // lCupChampScreen 1 selects the plain tables, and any other value selects the gJ…
            // tables.
            bool lDiffDay = false;

            int lPageNo;

            lPageNo = (int) (PubF.Int((gRankingStart - 1) / 50) + 1);

            if (lCupChampScreen != lType)
            {
                gRankingStart = 1;

                lCupChampScreen = lType;
            }

            if (lCupChampScreen == 1)
            {
                if (gCupChampUserID.Length == 0)
                {
                    gCupChampUserID = new long[501];

                    gCupChampRankName = new string[501];

                    gCupChampRankINT = new int[501];

                    gCupChampRankG1 = new int[501];

                    gCupChampRankG2 = new int[501];

                    gCupChampRankG3 = new int[501];

                    gCupChampCoin = new int[501];

                    gCupChampCredits = new long[501];

                    gCupChampNoofHorse = new int[501];

                    gCupChampHorseList = new string[501];

                    gCupChampRefreshTime = new string[11];
                }

                lDiffDay = false;

                // The rule is the same as for the other rankings: a null or empty stamp, or one
                // dated before today, triggers a download request.
                if ((gCupChampRefreshTime[lPageNo] == string.Empty ||
                     gCupChampRefreshTime[lPageNo] == null))
                {
                    lDiffDay = true;
                }
                else if (gCupChampRefreshTime[lPageNo].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0)
                {
                    lDiffDay = true;
                }

                if (lDiffDay == true)
                {
                    DataProcF.gShowConnectBar = true;

                    DataProcF.gConnectBarInterval = 0;

                    DataProcF.gConnectType = "R06";
                }
            }
            else
            {
                // The gJ… cup tables are allocated on first use with the same sizes as the plain
                // ones.
                if (gJCupChampUserID.Length == 0)
                {
                    gJCupChampUserID = new long[501];

                    gJCupChampRankName = new string[501];

                    gJCupChampRankINT = new int[501];

                    gJCupChampRankG1 = new int[501];

                    gJCupChampRankG2 = new int[501];

                    gJCupChampRankG3 = new int[501];

                    gJCupChampCoin = new int[501];

                    gJCupChampCredits = new long[501];

                    gJCupChampNoofHorse = new int[501];

                    gJCupChampHorseList = new string[501];

                    gJCupChampRefreshTime = new string[11];
                }

                if ((gJCupChampRefreshTime[lPageNo] == string.Empty ||
                     gJCupChampRefreshTime[lPageNo] == null))
                {
                    lDiffDay = true;
                }
                else if (gJCupChampRefreshTime[lPageNo].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0)
                {
                    lDiffDay = true;
                }

                if (lDiffDay == true)
                {
                    DataProcF.gShowConnectBar = true;

                    DataProcF.gConnectBarInterval = 0;

                    DataProcF.gConnectType = "R07";
                }
            }
        }// end getCupChampRanking



        // HorseChamp

        public virtual void getHorseChampRanking(int lType)
        {
            bool lDiffDay = false;

            int lPageNo;

            // Does the same check for the horse champion ranking. The page size is 50, but only
            // two pages are stamped, so the list is limited to 100 rows.
            lPageNo = (int) (PubF.Int((gRankingStart - 1) / 50) + 1);

            if (lHorseChampScreen != lType)
            {
                gRankingStart = 1;

                lHorseChampScreen = lType;
            }

            if (lHorseChampScreen == 1)
            {
                // The 101-slot tables hold rows 1–100. The 3-slot stamp array serves pages 1 and 2
                // with slot 0 unused; for example, gRankingStart 51 gives page 2. A page number
                // above 2 would index past the array.
                if (gHorseChampUserID.Length == 0)
                {
                    gHorseChampUserID = new long[101];

                    gHorseChampUserName = new string[101];

                    gHorseChampHorseName = new string[101];

                    gHorseChampTotal = new int[101];

                    gHorseChampNoofRace = new int[101];

                    gHorseChampNoofHorse = new int[101];

                    gHorseChampHorseList = new string[101];

                    gHorseChampRefreshTime = new string[3];
                }

                lDiffDay = false;

                // Same staleness rule as the other rankings.
                if ((gHorseChampRefreshTime[lPageNo] == string.Empty ||
                     gHorseChampRefreshTime[lPageNo] == null))
                {
                    lDiffDay = true;
                }
                else if (gHorseChampRefreshTime[lPageNo].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0)
                {
                    lDiffDay = true;
                }

                if (lDiffDay == true)
                {
                    DataProcF.gShowConnectBar = true;

                    DataProcF.gConnectBarInterval = 0;

                    DataProcF.gConnectType = "R13";
                }
            }
            else
            {
                if (gJHorseChampUserID.Length == 0)
                {
                    gJHorseChampUserID = new long[101];

                    gJHorseChampUserName = new string[101];

                    gJHorseChampHorseName = new string[101];

                    gJHorseChampTotal = new int[101];

                    gJHorseChampNoofRace = new int[101];

                    gJHorseChampNoofHorse = new int[101];

                    gJHorseChampHorseList = new string[101];

                    gJHorseChampRefreshTime = new string[3];
                }

                if ((gJHorseChampRefreshTime[lPageNo] == string.Empty ||
                     gJHorseChampRefreshTime[lPageNo] == null))
                {
                    lDiffDay = true;
                }
                else if (gJHorseChampRefreshTime[lPageNo].CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0)
                {
                    lDiffDay = true;
                }

                if (lDiffDay == true)
                {
                    DataProcF.gShowConnectBar = true;

                    DataProcF.gConnectBarInterval = 0;

                    DataProcF.gConnectType = "R14";
                }
            }
        }// end getHorseChampRanking



        /// <summary>
        /// Checks the champion history, which has a single refresh stamp and no paging, and
        /// requests a download when that stamp is missing or dated before today.
        /// </summary>
        public virtual void getChampHistory()
        {
            bool lDiffDay;

            lDiffDay = false;

            // A null or empty stamp counts as stale; otherwise the stamp is compared as text
            // against today's PubF.DateToStr value.
            if (gChampHistoryRefreshTime == string.Empty || gChampHistoryRefreshTime == null)
            {
                lDiffDay = true;
            }
            else if (gChampHistoryRefreshTime.CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0)
            {
                lDiffDay = true;
            }

            if (lDiffDay == true)
            {
                DataProcF.gShowConnectBar = true;

                DataProcF.gConnectBarInterval = 0;

                DataProcF.gConnectType = "R05";
            }
        }

        /// <summary>
        /// Does the same single-stamp check for the cup history, with its own request code.
        /// </summary>
        public virtual void getCupChampHistory()
        {
            bool lDiffDay;

            lDiffDay = false;

            if (gCupChampHistoryRefreshTime == string.Empty || gCupChampHistoryRefreshTime == null)
            {
                lDiffDay = true;
            }
            else if (gCupChampHistoryRefreshTime.CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0)
            {
                lDiffDay = true;
            }

            if (lDiffDay == true)
            {
                DataProcF.gShowConnectBar = true;

                DataProcF.gConnectBarInterval = 0;

                DataProcF.gConnectType = "R08";
            }
        }

        /// <summary>
        /// Starts a fresh Facebook login. The cup-win fetch flags at slots 0 and 1 and the ID list
        /// are cleared first, so no data from an earlier session is reused. Setting gFBStatus to 1
        /// hands control to getFacebookFriendList.
        /// </summary>
        public virtual void FacebookLogin()
        {
            gFBCupWinDataGet[0] = false;
            gFBCupWinDataGet[1] = false;

            gFBIDList = string.Empty;

            // Login
            FBF.FacebookLogin(3, false,true);
            // gFBStatus is set after the login call. A status of 1 makes the next
            // getFacebookFriendList call wait for the login result.
            gFBStatus = 1;
        }

        /// <summary>
        /// Advances the login and friend-list state machine held in gFBStatus by at most one step
        /// per call, so it must be called repeatedly. 1 waits for the first login, 2 waits for the
        /// second FBF step, 3 records the player's ID, 4 checks that ID and requests the friend
        /// data, and 6 resets to 0. Any failure logs out and shows an error.
        /// </summary>
        public virtual void getFacebookFriendList()
        {
            int lNo;

            int lName;

            // The connect bar is drawn only while the login steps 1–3 are pending. From step 4 on,
            // the DataProcF connect flags take over.
            if (gFBStatus >= 1 && gFBStatus <= 3)
            {
                DataProcF.Draw_ConnectBar2(RunV.gTimeElapsed);
            }

            if (gFBStatus == 1)
            {
                // A result of 0 counts as success here, and -1 as failure. Any other value leaves
                // the status unchanged, so the same check runs again on the next call.
                if (New_ResultLogger.gFBLoginStatus == 0)
                { // login OK
                    FBF.FacebookLogin(5, false,false);
                    gFBStatus = 2;
                }
                else if (New_ResultLogger.gFBLoginStatus == -1)
                { // no login
                    // On failure, the status and the logger result are both reset to 0 before
                    // logout, so a later FacebookLogin starts clean. The message-box fields are
                    // then set to the connection error text.
                    gFBStatus = 0;

                    New_ResultLogger.gFBLoginStatus = 0;

                    FBF.FacebookLogout();

                    MsgBoxF.gMessageMode = 1;

                    MsgBoxF.gMessagePeople = 1;

                    MsgBoxF.gMessage[1] = TxtF.MSG_ConnectFacebookError;
                }
            }
            else if (gFBStatus == 2)
            {
                // Step 2 applies the same success and failure test to the result of the second
                // FBF.FacebookLogin call.
                if (New_ResultLogger.gFBLoginStatus == 0)
                {
                    gFBStatus = 3;
                }
                else if (New_ResultLogger.gFBLoginStatus == -1)
                {
                    gFBStatus = 0;

                    New_ResultLogger.gFBLoginStatus = 0;

                    FBF.FacebookLogout();

                    MsgBoxF.gMessageMode = 1;

                    MsgBoxF.gMessagePeople = 1;

                    MsgBoxF.gMessage[1] = TxtF.MSG_ConnectFacebookError;
                }
            }
            else if (gFBStatus == 3)
            {
                // The player's own ID becomes the start of gFBIDList. Clearing lFBGetAllPic makes
                // getFacebookPic reset its picture slots on its next run.
                gFBIDList = FBF.gFBMeID;

                gFBStatus = 4;

                lFBGetAllPic = false;
            }
            else if (gFBStatus == 4)
            {
                // An empty player ID is treated like a failed login, with the same reset, logout
                // and error message.
                if (FBF.gFBMeID == string.Empty)
                {
                    gFBStatus = 0;
                    New_ResultLogger.gFBLoginStatus = 0;
                    FBF.FacebookLogout();

                    MsgBoxF.gMessageMode = 1;
                    MsgBoxF.gMessagePeople = 1;
                    MsgBoxF.gMessage[1] = TxtF.MSG_ConnectFacebookError;
                }
                else
                {
                    // This block requests the friend data through DataProcF and moves to status 5.
                    // This method has no branch for 5, so the status stays there until it is
                    // changed to 6 outside these steps.
                    DataProcF.gShowConnectBar = true;

                    DataProcF.gConnectBarInterval = 0;

                    DataProcF.gConnectType = "G05";

                    gFBStatus = 5;
                }
            }
            else if (gFBStatus == 6)
            {
                // Status 6 ends the cycle. The picture flag is cleared again so the pictures
                // reload for the new list, and the status returns to idle.
                lFBGetAllPic = false;
                gFBStatus = 0;
            }
        }// end getFacebookFriendList

        /// <summary>
        /// Downloads friend pictures in the background, one slot per friend record, and does
        /// nothing until gFDListReady is true. Each slot in lFBGetPic moves from 0 (not started) to
        /// 1 (downloading) to 2 (finished or nothing to fetch). Calls must repeat, because a
        /// download is only polled, never waited on.
        /// </summary>
        public virtual void getFacebookPic()
        {
            int lNo, lCount;

            if (gFDListReady == true)
            {
                // On the first call after the flag is cleared, every slot is reset and its texture
                // dropped, and no download starts. Downloads begin on the following call.
                if (lFBGetAllPic == false)
                {
                    for (lNo = 1; lNo < lFBWWW.Length; lNo++)
                    {
                        lFBGetPic[lNo] = 0;

                        gFBRecordTex[lNo] = null;
                    }

                    lFBGetAllPic = true;
                }
                else
                {
                    // The loop runs over the record array's length. lFBGetPic, lFBWWW and
                    // gFBRecordTex must therefore be at least as long as gFBRecordFacebookID.
                    for (lNo = 1; lNo < gFBRecordFacebookID.Length; lNo++)
                    {
                        // Only records 1–100 can start a download. A slot beyond 100 stays at 0
                        // and never gets a texture.
                        if (lNo >= 1 && lNo <= 100) if (lFBGetPic[lNo] == 0)
                            {
                                if (gFBRecordFacebookID[lNo] != string.Empty && gFBRecordFacebookID[lNo] != null)
                                {
                                    lFBGetPic[lNo] = 1;

                                    // Requests the profile picture for this record's ID with
                                    // Unity's WWW class. A record with no ID is marked 2 at once,
                                    // so it is never retried.
                                    lFBWWW[lNo] = new WWW("http://graph.facebook.com/" +
                                                          gFBRecordFacebookID[lNo] +
                                                          "/picture");

                                    // Low thread priority keeps the picture downloads from
                                    // competing with the rest of the frame.
                                    lFBWWW[lNo].threadPriority = ThreadPriority.Low;
                                }
                                else
                                {
                                    lFBGetPic[lNo] = 2;
                                }
                            }

                        // A slot is checked in the same pass that started it, and it is completed
                        // only once WWW reports isDone.
                        if (lFBGetPic[lNo] == 1)
                        {
                            if (lFBWWW[lNo].isDone)
                            {
                                lFBGetPic[lNo] = 2;

                                // A failed download leaves a null texture, and getFBListTex then
                                // falls back to the default picture.
                                if (lFBWWW[lNo].error == null)
                                {
                                    gFBRecordTex[lNo] = lFBWWW[lNo].texture;
                                }
                                else
                                {
                                    gFBRecordTex[lNo] = null;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the downloaded picture for a Facebook ID, or TexUD_TP_PIC when there is none.
        /// The search is linear over the records and takes the first match.
        /// </summary>
        public virtual Texture getFBListTex(string lFBID)
        {
            int lNo;

            Texture lTex = null;

            lTex = null;

            // A null or empty ID skips the search and gets the default picture.
            if (lFBID != "" && lFBID != null)
            {
                for (lNo = 1; lNo < gFBRecordFacebookID.Length; lNo++)
                {
                    // Textures under 30 pixels in either dimension are skipped. For example, a
                    // 20×20 result counts as missing, and the default picture is used.
                    if (gFBRecordTex[lNo] != null && gFBRecordTex[lNo].width >= 30 && gFBRecordTex[lNo].height >= 30)
                    {
                        if (gFBRecordFacebookID[lNo] != null && lFBID == gFBRecordFacebookID[lNo])
                        {
                            lTex = gFBRecordTex[lNo];

                            break;
                        }
                    }
                }
            }

            // Any lookup that found nothing, including an ID whose download is still running,
            // returns the default texture instead of null.
            if (lTex == null)
            {
                lTex = TexUD_TP_PIC;
            }

            return lTex;

        }
}
