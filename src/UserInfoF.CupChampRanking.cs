/*
 * Draws three ranking screens from ranking arrays and user totals already stored in fields: cup
 * champion standings, the user's current cup race record, and horse champion standings. Each draw
 * method builds the page the same way. It loads its background textures on first use, tiles the
 * backgrounds, draws the shared logo and button bars, and then draws the content. The standings
 * pages draw ten rows starting at index gRankingStart, and one of two branches picks either the
 * jockey arrays or the trainer arrays. The fields lCupChampScreen, lHorseChampScreen, lCupSelect,
 * lCupWinClass, lCupWinINT and lCMDisplayNoofHorse choose what is shown, and gRankingStart sets
 * the visible page.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class UserInfoF : MonoBehaviour
{
    /// <summary>
    /// Draws the cup champion ranking page. When lCupChampScreen is 2 it uses the gJCupChamp*
    /// arrays with the TXT_Jockey header, and when it is 1 it uses the gCupChamp* arrays with the
    /// TXT_Trainer header. For any other value it draws only the frame, the side buttons, the
    /// best-record label, the event status button and the page arrows.
    /// </summary>
    public  virtual  void Draw_CupChampRanking()
    {
        // f is only ever true, so the comparison below simply tests whether LangF.gOpenJockey is
        // true.
        bool f = true;
        int a = 0;
        DateTime e = new DateTime();
        // The current local time is read once per call and is used only by the date-range test
        // near the end of the method.
        e = DateTime.Now;
        // Only the first texture is checked, so all three are loaded together. If the first one
        // comes back null, the load is tried again on the next call.
        if (TexUD_season_data_bg_cut1 == null)
        {
            TexUD_season_data_bg_cut1 = (Texture)Resources.Load("UD_season_data_bg_cut1");
            TexUD_season_data_bg_cut2 = (Texture)Resources.Load("UD_season_data_bg_cut2");
            TexUD_season_data_bg_cut3 = (Texture)Resources.Load("UD_season_data_bg_cut3");
        }
        PubF.DrawSimpleTexture(TexUD_season_data_bg_cut1, 0, 0);
        // Ten middle strips 42 px apart start at y=97, so strip 10 sits at 97+9*42=475. The footer
        // at 517 is exactly one strip below that.
        for (a = 1; a <= 10; a++)
        {
            PubF.DrawSimpleTexture(TexUD_season_data_bg_cut2, (0), (97 + (a - 1) * 42));
        }
        PubF.DrawSimpleTexture(TexUD_season_data_bg_cut3, (0), (517));
        HorseInfoF.DrawLogoBar();
        HorseInfoF.DrawButtonBar2();
        // With jockey mode on, three buttons stack 66 px apart at y=75, 141 and 207. Otherwise the
        // HISTORY button takes the top slot by itself.
        if ((LangF.gOpenJockey == f))
        {
            PubF.DrawSimpleTexture(TexUD_btn_jockey_myself_TIME, 860, 75);
            PubF.DrawSimpleTexture(TexUD_btn_jockey_AI_TIME, 860, 141);
            PubF.DrawSimpleTexture(TexUD_btn_HISTORY, 860, 207);
        }
        else
        {
            PubF.DrawSimpleTexture(TexUD_btn_HISTORY, 860, 75);
        }
        // The label text is the gLang value converted by CStr, followed by the best-record text.
        // The label sits on the footer row, to the left of the user's totals.
        PubF.DrawName((PubF.CStr(PubF.gLang) + TxtF.TXT_CupChampBestRecord), (74), (520), (192), (37), (5), (Color.white), PubF.gDefaultColor, 4);
        if ((lCupChampScreen == 2))
        {
            // Jockey view. The footer row at y=521 shows the user's own jockey counts, which come
            // from HorseInfoF rather than from the ranking arrays.
            PubF.DrawText(TxtF.TXT_JCupChampTitle, (8), (8), (833), (37), TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
            PubF.DrawText(TxtF.TXT_Jockey, (75), (57), (192), (36), TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
            // The yellow total is the sum of the four counters. For example, INT 1, G1 2, G2 0 and
            // G3 3 give 6. The counters then follow one by one at x=352, 420, 488 and 555.
            PubF.DrawText(PubF.CStr((HorseInfoF.gUserCupChampJINT + HorseInfoF.gUserCupChampJG1 + HorseInfoF.gUserCupChampJG2 + HorseInfoF.gUserCupChampJG3)), (273), (521), (71), (33), TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserCupChampJINT), (352), (521), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserCupChampJG1), (420), (521), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserCupChampJG2), (488), (521), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserCupChampJG3), (555), (521), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            // The loop shows indices gRankingStart through gRankingStart+9 inclusive, so every
            // array must reach index gRankingStart+9. The rank number printed is the index itself,
            // and the row offset is (a-gRankingStart)*42. For example, with a start of 11, a=15 is
            // drawn at y=101+4*42=269.
            for (a = gRankingStart; a <= (gRankingStart + 9); a++)
            {
                // The highlight bar is drawn before the row's text, and only for the row whose ID
                // equals the logged-in user's.
                if ((gJCupChampUserID[a] == HorseInfoF.gUserID))
                {
                    PubF.DrawSimpleTexture(TexUD_season_palyer_bar, (16), (98 + (a - gRankingStart) * 42));
                }
                PubF.DrawText(PubF.CStr(a), (19), (101 + (a - gRankingStart) * 42), (50), (37), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                PubF.DrawName(gJCupChampRankName[a], (74), (100 + (a - gRankingStart) * 42), (192), (37), (5), (Color.white), PubF.gDefaultColor, 4);
                // A total of zero leaves the cell blank rather than printing 0. Every numeric
                // column below follows the same rule.
                if (((gJCupChampRankINT[a] + gJCupChampRankG1[a] + gJCupChampRankG2[a] + gJCupChampRankG3[a]) > 0))
                {
                    PubF.DrawText(PubF.CStr(((gJCupChampRankINT[a]) + (gJCupChampRankG1[a]) + (gJCupChampRankG2[a]) + (gJCupChampRankG3[a]))), (273), (101 + (a - gRankingStart) * 42), (71), (33), TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
                }
                if ((gJCupChampRankINT[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gJCupChampRankINT[a]), (352), (101 + (a - gRankingStart) * 42), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                if ((gJCupChampRankG1[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gJCupChampRankG1[a]), (420), (101 + (a - gRankingStart) * 42), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                if ((gJCupChampRankG2[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gJCupChampRankG2[a]), (488), (101 + (a - gRankingStart) * 42), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                if ((gJCupChampRankG3[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gJCupChampRankG3[a]), (555), (101 + (a - gRankingStart) * 42), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                if ((gJCupChampCoin[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gJCupChampCoin[a]), (630), (101 + (a - gRankingStart) * 42), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                if ((gJCupChampCredits[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gJCupChampCredits[a]), (695), (101 + (a - gRankingStart) * 42), (65), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                // The star icon and the horse count appear together, and only when the count is
                // positive.
                if ((gJCupChampNoofHorse[a] > 0))
                {
                    PubF.DrawSimpleTexture(TexUD_btn_6star_select_2, (765), (99 + (a - gRankingStart) * 42));
                    PubF.DrawText(PubF.CStr(gJCupChampNoofHorse[a]), (767), (101 + (a - gRankingStart) * 42), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
            }
            // A positive lCMDisplayNoofHorse is used as the index into the horse-list array, and
            // that entry is passed to DrawGiftHorseList with true. Zero or less draws no list.
            if ((lCMDisplayNoofHorse > 0))
            {
                DrawGiftHorseList(gJCupChampHorseList[lCMDisplayNoofHorse], true);
            }
        }
        else if ((lCupChampScreen == 1))
        {
            // Trainer view. It has the same layout as the jockey branch, but uses the gCupChamp*
            // arrays and the user's non-J counters.
            PubF.DrawText(TxtF.TXT_CupChampTitle, (8), (8), (833), (37), TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
            PubF.DrawText(TxtF.TXT_Trainer, (75), (57), (192), (36), TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr((HorseInfoF.gUserCupChampINT + HorseInfoF.gUserCupChampG1 + HorseInfoF.gUserCupChampG2 + HorseInfoF.gUserCupChampG3)), (273), (521), (71), (33), TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr((HorseInfoF.gUserCupChampINT)), (352), (521), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr((HorseInfoF.gUserCupChampG1)), (420), (521), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr((HorseInfoF.gUserCupChampG2)), (488), (521), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr((HorseInfoF.gUserCupChampG3)), (555), (521), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            for (a = gRankingStart; a <= (gRankingStart + 9); a++)
            {
                if ((gCupChampUserID[a] == HorseInfoF.gUserID))
                {
                    PubF.DrawSimpleTexture(TexUD_season_palyer_bar, (16), (98 + (a - gRankingStart) * 42));
                }
                PubF.DrawText(PubF.CStr(a), (19), (101 + (a - gRankingStart) * 42), (50), (37), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                PubF.DrawName(gCupChampRankName[a], (74), (100 + (a - gRankingStart) * 42), (192), (37), (5), (Color.white), PubF.gDefaultColor, 4);
                if (((gCupChampRankINT[a] + gCupChampRankG1[a] + gCupChampRankG2[a] + gCupChampRankG3[a]) > 0))
                {
                    PubF.DrawText(PubF.CStr(((gCupChampRankINT[a]) + (gCupChampRankG1[a]) + (gCupChampRankG2[a]) + (gCupChampRankG3[a]))), (273), (101 + (a - gRankingStart) * 42), (71), (33), TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
                }
                if ((gCupChampRankINT[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gCupChampRankINT[a]), (352), (101 + (a - gRankingStart) * 42), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                if ((gCupChampRankG1[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gCupChampRankG1[a]), (420), (101 + (a - gRankingStart) * 42), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                if ((gCupChampRankG2[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gCupChampRankG2[a]), (488), (101 + (a - gRankingStart) * 42), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                if ((gCupChampRankG3[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gCupChampRankG3[a]), (555), (101 + (a - gRankingStart) * 42), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                if ((gCupChampCoin[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gCupChampCoin[a]), (630), (101 + (a - gRankingStart) * 42), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                if ((gCupChampCredits[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gCupChampCredits[a]), (695), (101 + (a - gRankingStart) * 42), (65), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                if ((gCupChampNoofHorse[a] > 0))
                {
                    PubF.DrawSimpleTexture(TexUD_btn_6star_select_2, (765), (99 + (a - gRankingStart) * 42));
                    PubF.DrawText(PubF.CStr(gCupChampNoofHorse[a]), (767), (101 + (a - gRankingStart) * 42), (60), (33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
            }
            if ((lCMDisplayNoofHorse > 0))
            {
                DrawGiftHorseList(gCupChampHorseList[lCMDisplayNoofHorse], true);
            }
        }
        // The status button has three states. If event 8 is off, it shows gray stop text with no
        // frame. If both date strings are non-empty and now falls within the inclusive range from
        // start to end, it shows the framed temporary-record label. In every other case it shows
        // the framed start label. Because && short-circuits, StrToDate is never called on an empty
        // string.
        if ((HorseInfoF.CheckEvent((8)) == false))
        {
            PubF.DrawText(TxtF.TXT_CupChampStop, (634), (523), (194), (28), TxtF.gFont_11_11, Color.gray, PubF.gDefaultColor, 4);
        }
        else if ((((HorseInfoF.gUserCupChampStartDate != string.Empty) && (HorseInfoF.gUserCupChampEndDate != string.Empty)) && (((e >= PubF.StrToDate(HorseInfoF.gUserCupChampStartDate)) && (e <= PubF.StrToDate(HorseInfoF.gUserCupChampEndDate))))))
        {
            // The frame is drawn with RunV.gTimeElapsed, so its drawing takes the running
            // elapsed-time value into account.
            PubF.DrawTextureShrink(TexUD_season_data_btn_light_frame, RunV.gTimeElapsed, (624), (514), (1), (1));
            PubF.DrawText(TxtF.TXT_CupChampTempRecord, (634), (523), (194), (28), TxtF.gFont_11_11, Color.yellow, PubF.gDefaultColor, 4);
        }
        else
        {
            PubF.DrawTextureShrink(TexUD_season_data_btn_light_frame, RunV.gTimeElapsed, (624), (514), (1), (1));
            PubF.DrawText(TxtF.TXT_StartCupChamp, (634), (523), (194), (28), TxtF.gFont_11_11, Color.yellow, PubF.gDefaultColor, 4);
        }
        // The left arrow is hidden when gRankingStart is 10 or less. The right arrow shows while
        // the start is 481 or less. If starts step by ten from 1, a start of 481 still shows the
        // right arrow but 491 does not, which makes 491–500 the last reachable page.
        if ((gRankingStart > 10))
        {
            PubF.DrawSimpleTexture(TexUD_ranking_page_L, 38, 4);
        }
        if ((gRankingStart <= 481))
        {
            PubF.DrawSimpleTexture(TexUD_ranking_page_R, 772, 4);
        }
    }
    /// <summary>
    /// Lists the races whose class and INT values match the selected tab, with the user's cup score
    /// for each race. Matches fill two columns of ten rows, and the tab buttons that do not match
    /// are darkened.
    /// </summary>
    public  virtual  void Draw_CupChampTempRecord()
    {
        // n is only ever true, so the check below just reads LangF.gOpenJockey.
        bool n = true;
        int a = 0;
        int b = 0;
        int e = 0;
        int f = 0;
        int g = 0;
        if (TexUD_ranking2_bg1 == null)
        {
            TexUD_ranking2_bg1 = (Texture)Resources.Load("UD_ranking2_bg1");
            TexUD_ranking2_bg2 = (Texture)Resources.Load("UD_ranking2_bg2");
            TexUD_ranking2_bg3 = (Texture)Resources.Load("UD_ranking2_bg3");
        }
        PubF.DrawSimpleTexture(TexUD_ranking2_bg1, 0, 0);
        // Nine strips start at y=174 and sit 42 px apart. The footer at 552 equals 174+9*42.
        for (a = 1; a <= 9; a++)
        {
            PubF.DrawSimpleTexture(TexUD_ranking2_bg2, (0), (174 + (a - 1) * 42));
        }
        PubF.DrawSimpleTexture(TexUD_ranking2_bg3, (0), (552));
        HorseInfoF.DrawLogoBar();
        HorseInfoF.DrawButtonBar2();
        PubF.DrawSimpleTexture(TexUD_ranking2_box, 427, 472);
        if ((LangF.gOpenJockey == n))
        {
            PubF.DrawSimpleTexture(TexUD_btn_jockey_myself_TIME, 860, 75);
            PubF.DrawSimpleTexture(TexUD_btn_jockey_AI_TIME, 860, 141);
            // In this view the third side button is REFRESH rather than HISTORY.
            PubF.DrawSimpleTexture(TexUD_btn_REFRESH, 860, 207);
        }
        else
        {
            PubF.DrawSimpleTexture(TexUD_btn_REFRESH, 860, 75);
        }
        // The header joins the first 16 characters of the start and end date strings with " - ".
        PubF.DrawText((PubF.Left(HorseInfoF.gUserCupChampStartDate, 16) + " - " + PubF.Left(HorseInfoF.gUserCupChampEndDate, 16)), (8), (8), (833), (37), TxtF.gFont_08_1_2, Color.red, PubF.gDefaultColor, 4);
        // A value of 2 selects the AI total. Any other value, including 0, selects the jockey
        // total. The same choice decides which score string is passed to CalCupChampScore below.
        if ((lCupSelect == 2))
        {
            PubF.DrawText(TxtF.TXT_CupChampTotalAI, 439, 485, 391, 30, TxtF.gFont_08_1_2, Color.yellow, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr((HorseInfoF.gUserCupChampCurTotal)), (439), (514), (391), (30), TxtF.gFont_08_1_2, Color.yellow, PubF.gDefaultColor, 4);
        }
        else
        {
            PubF.DrawText(TxtF.TXT_CupChampTotalJockey, 439, 485, 391, 30, TxtF.gFont_08_1_2, Color.yellow, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr((HorseInfoF.gUserCupChampCurJTotal)), (439), (514), (391), (30), TxtF.gFont_08_1_2, Color.yellow, PubF.gDefaultColor, 4);
        }
        // Four tabs sit at x=18, 223, 428 and 633, and every tab except the selected one is
        // darkened. Class 8 with INT 1 leaves tab 1 lit, class 8 with INT 0 leaves tab 2 lit,
        // class 7 leaves tab 3 lit and class 6 leaves tab 4 lit. Any other pair darkens nothing.
        if (((lCupWinClass == 8) && (lCupWinINT == 1)))
        {
            PubF.DrawSimpleTexture(TexUD_ranking2_btn2_dark, 223, 50);
            PubF.DrawSimpleTexture(TexUD_ranking2_btn3_dark, 428, 50);
            PubF.DrawSimpleTexture(TexUD_ranking2_btn4_dark, 633, 50);
        }
        if (((lCupWinClass == 8) && (lCupWinINT == 0)))
        {
            PubF.DrawSimpleTexture(TexUD_ranking2_btn1_dark, (18), (50));
            PubF.DrawSimpleTexture(TexUD_ranking2_btn3_dark, 428, 50);
            PubF.DrawSimpleTexture(TexUD_ranking2_btn4_dark, 633, 50);
        }
        if ((lCupWinClass == 7))
        {
            PubF.DrawSimpleTexture(TexUD_ranking2_btn1_dark, (18), (50));
            PubF.DrawSimpleTexture(TexUD_ranking2_btn2_dark, 223, 50);
            PubF.DrawSimpleTexture(TexUD_ranking2_btn4_dark, 633, 50);
        }
        if ((lCupWinClass == 6))
        {
            PubF.DrawSimpleTexture(TexUD_ranking2_btn1_dark, (18), (50));
            PubF.DrawSimpleTexture(TexUD_ranking2_btn2_dark, 223, 50);
            PubF.DrawSimpleTexture(TexUD_ranking2_btn3_dark, 428, 50);
        }
        // b counts matching races in order, so it sets the row position independently of the race
        // index a.
        b = 0;
        // Race indices run from 1 to gUserRaceTime.Length-1, so index 0 is skipped. The length of
        // gUserRaceTime is used as the race count.
        for (a = 1; a < (HorseInfoF.gUserRaceTime).Length; a++)
        {
            // Race-list columns 6 and 7 come back as objects. They are coerced to strings and
            // parsed with Val, then compared with the selected class and INT.
            if ((PubF.Val(((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(a, 6), typeof(string))))) == lCupWinClass)
            {
                if ((PubF.Val(((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(a, 7), typeof(string))))) == lCupWinINT)
                {
                    b += 1;
                    // The first ten matches go in the left column (f=0, e=1). From the 11th match
                    // on, rows move 416 px to the right and restart at the top (e=11). For
                    // example, b=13 is drawn at x=17+416=433 and y=132+2*42=216. There is no upper
                    // limit on b.
                    if ((b >= 11))
                    {
                        e = 11;
                        f = 416;
                    }
                    else
                    {
                        f = 0;
                        e = 1;
                    }
                    PubF.DrawSimpleTexture(TexUD_ranking2_bar, (17 + f), (132 + (b - e) * 42));
                    if ((lCupSelect == 2))
                    {
                        // CalCupChampScore takes the user's score string and the race index. A
                        // positive score draws white and yellow text plus the score. A score of
                        // zero or less grays out the row and leaves the score cell empty.
                        g = CalCupChampScore(HorseInfoF.gUserCupChampStr, a);
                        if ((g > 0))
                        {
                            // The number shown is the race index a, not the match count b.
                            PubF.DrawText(PubF.CStr(a), (19 + f), (133 + (b - e) * 42), (27), (37), TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
                            // gRaceListArrID picks the column of the race list that holds the race
                            // name text.
                            PubF.DrawText(((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(a, PubF.gRaceListArrID), typeof(string))), (58 + f), (133 + (b - e) * 42), (284), (37), TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 3);
                            PubF.DrawText(PubF.CStr(g), (329 + f), (133 + (b - e) * 42), (103), (37), TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
                        }
                        else
                        {
                            PubF.DrawText(PubF.CStr(a), (19 + f), (133 + (b - e) * 42), (27), (37), TxtF.gFont_08_1_2, Color.gray, PubF.gDefaultColor, 4);
                            PubF.DrawText(((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(a, PubF.gRaceListArrID), typeof(string))), (58 + f), (133 + (b - e) * 42), (284), (37), TxtF.gFont_1_1, Color.gray, PubF.gDefaultColor, 3);
                        }
                    }
                    else
                    {
                        // Same as the branch above, but scored from the jockey string
                        // gUserCupChampJStr.
                        g = CalCupChampScore(HorseInfoF.gUserCupChampJStr, a);
                        if ((g > 0))
                        {
                            PubF.DrawText(PubF.CStr(a), (19 + f), (133 + (b - e) * 42), (27), (37), TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
                            PubF.DrawText(((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(a, PubF.gRaceListArrID), typeof(string))), (58 + f), (133 + (b - e) * 42), (284), (37), TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 3);
                            PubF.DrawText(PubF.CStr(g), (329 + f), (133 + (b - e) * 42), (103), (37), TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
                        }
                        else
                        {
                            PubF.DrawText(PubF.CStr(a), (19 + f), (133 + (b - e) * 42), (27), (37), TxtF.gFont_08_1_2, Color.gray, PubF.gDefaultColor, 4);
                            PubF.DrawText(((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(a, PubF.gRaceListArrID), typeof(string))), (58 + f), (133 + (b - e) * 42), (284), (37), TxtF.gFont_1_1, Color.gray, PubF.gDefaultColor, 3);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Draws the horse champion ranking. It uses a jockey branch (lHorseChampScreen 2) and a
    /// trainer branch (lHorseChampScreen 1), and each row shows the owner, the horse name, the
    /// total, the race count and the horse count.
    /// </summary>
    public  virtual  void Draw_HorseChampRanking()
    {
        // e is only ever true, so the check below just reads LangF.gOpenJockey.
        bool e = true;
        int a = 0;
        string b = string.Empty;
        if (TexUD_6STAR_data_bg_cut_1 == null)
        {
            TexUD_6STAR_data_bg_cut_1 = (Texture)Resources.Load("UD_6STAR_data_bg_cut_1");
            TexUD_6STAR_data_bg_cut_2 = (Texture)Resources.Load("UD_6STAR_data_bg_cut_2");
            TexUD_6STAR_data_bg_cut_3 = (Texture)Resources.Load("UD_6STAR_data_bg_cut_3");
        }
        PubF.DrawSimpleTexture(TexUD_6STAR_data_bg_cut_1, 0, 0);
        // Ten strips start at y=135 and sit 42 px apart. The footer at 555 equals 135+10*42.
        for (a = 1; a <= 10; a++)
        {
            PubF.DrawSimpleTexture(TexUD_6STAR_data_bg_cut_2, (0), (135 + (a - 1) * 42));
        }
        PubF.DrawSimpleTexture(TexUD_6STAR_data_bg_cut_3, (0), (555));
        HorseInfoF.DrawLogoBar();
        HorseInfoF.DrawButtonBar2();
        // There is no else branch, so with jockey mode off no side buttons are drawn on this page.
        if ((LangF.gOpenJockey == e))
        {
            PubF.DrawSimpleTexture(TexUD_btn_jockey_myself_HORSE, 860, 75);
            PubF.DrawSimpleTexture(TexUD_btn_jockey_AI_HORSE, 860, 141);
        }
        // The date range is shown only when both strings are non-empty.
        if (((gHorseChampStartDate != string.Empty) && (gHorseChampEndDate != string.Empty)))
        {
            PubF.DrawText((gHorseChampStartDate + " - " + gHorseChampEndDate), (104), (53), (645), (37), TxtF.gFont_08_1_2, Color.blue, PubF.gDefaultColor, 4);
        }
        if ((lHorseChampScreen == 2))
        {
            // Types 9 through 14 map to title entries 1 through 6, which is the type minus 8. Any
            // other type leaves b empty, so an empty title is drawn.
            if ((gHorseChampType == 9))
            {
                b = TxtF.TXT_JHorseChampTitle[1];
            }
            else if ((gHorseChampType == 10))
            {
                b = TxtF.TXT_JHorseChampTitle[2];
            }
            else if ((gHorseChampType == 11))
            {
                b = TxtF.TXT_JHorseChampTitle[3];
            }
            else if ((gHorseChampType == 12))
            {
                b = TxtF.TXT_JHorseChampTitle[4];
            }
            else if ((gHorseChampType == 13))
            {
                b = TxtF.TXT_JHorseChampTitle[5];
            }
            else if ((gHorseChampType == 14))
            {
                b = TxtF.TXT_JHorseChampTitle[6];
            }
            PubF.DrawText(b, (8), (8), (833), (37), TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
            PubF.DrawText(TxtF.TXT_Jockey, (75), (94), (213), (36), TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(TxtF.TXT_HorseName, (296), (94), (213), (36), TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
            // The rows use the same indexing as the cup page, but the base y moves down to 135,
            // 138 and 139 to fit the extra header row at y=94.
            for (a = gRankingStart; a <= (gRankingStart + 9); a++)
            {
                if ((gJHorseChampUserID[a] == HorseInfoF.gUserID))
                {
                    PubF.DrawSimpleTexture(TexUD_season_palyer_bar, (16), (135 + (a - gRankingStart) * 42));
                }
                PubF.DrawText(PubF.CStr(a), (19), (139 + (a - gRankingStart) * 42), (50), (37), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                PubF.DrawName(gJHorseChampUserName[a], (75), (138 + (a - gRankingStart) * 42), (213), (37), (5), (Color.white), PubF.gDefaultColor, 4);
                PubF.DrawName(gJHorseChampHorseName[a], (296), (138 + (a - gRankingStart) * 42), (213), (37), (5), (Color.white), PubF.gDefaultColor, 4);
                if ((gJHorseChampTotal[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gJHorseChampTotal[a]), (524), (139 + (a - gRankingStart) * 42), (103), (37), TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
                }
                if ((gJHorseChampNoofRace[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gJHorseChampNoofRace[a]), (635), (139 + (a - gRankingStart) * 42), (95), (37), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                // The star icon and the yellow count share the column at x=735, and both appear
                // only when the count is positive.
                if ((gJHorseChampNoofHorse[a] > 0))
                {
                    PubF.DrawSimpleTexture(TexUD_btn_6star_select, (735), (137 + (a - gRankingStart) * 42));
                    PubF.DrawText(PubF.CStr(gJHorseChampNoofHorse[a]), (735), (139 + (a - gRankingStart) * 42), (96), (33), TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
                }
            }
            // The horse list here is drawn with false, where the cup page passes true.
            if ((lCMDisplayNoofHorse > 0))
            {
                DrawGiftHorseList(gJHorseChampHorseList[lCMDisplayNoofHorse], false);
            }
        }
        else if ((lHorseChampScreen == 1))
        {
            // Trainer titles use the same type-to-index mapping from TXT_HorseChampTitle.
            if ((gHorseChampType == 9))
            {
                b = TxtF.TXT_HorseChampTitle[1];
            }
            else if ((gHorseChampType == 10))
            {
                b = TxtF.TXT_HorseChampTitle[2];
            }
            else if ((gHorseChampType == 11))
            {
                b = TxtF.TXT_HorseChampTitle[3];
            }
            else if ((gHorseChampType == 12))
            {
                b = TxtF.TXT_HorseChampTitle[4];
            }
            else if ((gHorseChampType == 13))
            {
                b = TxtF.TXT_HorseChampTitle[5];
            }
            else if ((gHorseChampType == 14))
            {
                b = TxtF.TXT_HorseChampTitle[6];
            }
            PubF.DrawText(b, (8), (8), (833), (37), TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
            PubF.DrawText(TxtF.TXT_Trainer, (75), (94), (213), (36), TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(TxtF.TXT_HorseName, (296), (94), (213), (36), TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
            for (a = gRankingStart; a <= (gRankingStart + 9); a++)
            {
                if ((gHorseChampUserID[a] == HorseInfoF.gUserID))
                {
                    PubF.DrawSimpleTexture(TexUD_season_palyer_bar, (16), (135 + (a - gRankingStart) * 42));
                }
                PubF.DrawText(PubF.CStr(a), (19), (139 + (a - gRankingStart) * 42), (50), (37), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                PubF.DrawName(gHorseChampUserName[a], (75), (138 + (a - gRankingStart) * 42), (213), (37), (5), (Color.white), PubF.gDefaultColor, 4);
                PubF.DrawName(gHorseChampHorseName[a], (296), (138 + (a - gRankingStart) * 42), (213), (37), (5), (Color.white), PubF.gDefaultColor, 4);
                if ((gHorseChampTotal[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gHorseChampTotal[a]), (524), (139 + (a - gRankingStart) * 42), (103), (37), TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
                }
                if ((gHorseChampNoofRace[a] > 0))
                {
                    PubF.DrawText(PubF.CStr(gHorseChampNoofRace[a]), (635), (139 + (a - gRankingStart) * 42), (95), (37), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                }
                if ((gHorseChampNoofHorse[a] > 0))
                {
                    PubF.DrawSimpleTexture(TexUD_btn_6star_select, (735), (137 + (a - gRankingStart) * 42));
                    PubF.DrawText(PubF.CStr(gHorseChampNoofHorse[a]), (735), (139 + (a - gRankingStart) * 42), (96), (33), TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
                }
            }
            if ((lCMDisplayNoofHorse > 0))
            {
                DrawGiftHorseList(gHorseChampHorseList[lCMDisplayNoofHorse], false);
            }
        }
        // The right arrow shows while the start is 81 or less. If starts step by ten from 1, the
        // last reachable page is 91–100.
        if ((gRankingStart > 10))
        {
            PubF.DrawSimpleTexture(TexUD_ranking_page_L, 38, 4);
        }
        if ((gRankingStart <= 81))
        {
            PubF.DrawSimpleTexture(TexUD_ranking_page_R, 772, 4);
        }
    }
}
