/*
 * Draws two screens of the user-info area: a profile summary and a paged championship ranking
 * table. Each method paints its background first, then the shared logo and button bars from
 * HorseInfoF, then text and textures at fixed pixel positions through the PubF helpers, so later
 * calls appear above earlier ones. Player totals are read through the HorseInfoF class, and
 * ranking rows come from arrays on this partial class. LangF.gOpenJockey switches both layouts
 * between a jockey variant and a plain one. Draw_ChampRanking also uses lChampScreen to choose the
 * table and gRankingStart to choose the first row shown.
 */
using UnityEngine;

public partial class UserInfoF : MonoBehaviour
{
    public virtual void Draw_Main()
    {
        bool isOn;
        // isOn is only compared against, so each "== isOn" test is simply a test for true.
        isOn = true;
        // The full-screen background goes first because everything after it is painted on top of
        // it.
        PubF.DrawSimpleTexture(TexUD_bg, 0, 0);
        HorseInfoF.DrawLogoBar();
        HorseInfoF.DrawButtonBar();
        HorseInfoF.Draw_Credits();
        // The four side buttons sit in one column at x=860, spaced 66 px apart (75, 141, 207,
        // 273).
        PubF.DrawSimpleTexture(TexUD_btn_FB, 860, 75);
        PubF.DrawSimpleTexture(TexUD_btn_Time, 860, 141);
        PubF.DrawSimpleTexture(TexUD_btn_REFRESH, 860, 207);
        PubF.DrawSimpleTexture(TexUD_btn_add_fds, 860, 273);
        PubF.DrawSimpleTexture(TexUD_button_name, 524, 38);
        // The four championship captions are spaced 70 px apart (38, 108, 178, 248) in a 207x54
        // wrapping box.
        PubF.DrawTextWrap(TxtF.BTN_Championship, 610, 38, 207, 54, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawTextWrap(TxtF.BTN_CupWinChamp, 610, 108, 207, 54, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawTextWrap(TxtF.BTN_UserGroupChamp, 610, 178, 207, 54, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawTextWrap(TxtF.BTN_HorseChamp, 610, 248, 207, 54, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawTextWrap(TxtF.BTN_WorldRanking, 40, 343, 170, 46, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 4);
        // Row labels in the left column are spaced 54 px apart (43, 97, 151, 205, 259). Their
        // values are drawn at the same y from x=231 or 240.
        PubF.DrawText(TxtF.TXT_UserName, 37, 43, 179, 36, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawText(TxtF.TXT_LoginID, 37, 97, 179, 36, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawText(TxtF.TXT_NoofHorse, 37, 151, 179, 36, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 4);
        if (LangF.gOpenJockey == isOn) PubF.DrawText(TxtF.TXT_TopJockey, 37, 205, 179, 36, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawText(TxtF.TXT_TopAI, 37, 259, 179, 36, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 4);
        if (LangF.gOpenJockey == isOn) PubF.DrawText(TxtF.TXT_JockeyRecord, 37, 407, 179, 36, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 4); else PubF.DrawText(TxtF.BTN_Championship, 37, 407, 179, 36, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawText(TxtF.TXT_TrainerRecord, 37, 470, 179, 36, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawText(HorseInfoF.gUserLoginID, 231, 97, 355, 36, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
        PubF.DrawText(PubF.CStr(HorseInfoF.gUserNoofHorse), 240, 151, 355, 36, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
        // The else belongs to the inner rank test. A positive jockey rank is shown in yellow, and
        // zero or a negative rank shows a white "-". With jockeys closed, nothing at all is drawn
        // at y=205.
        if (LangF.gOpenJockey == isOn) if (HorseInfoF.gUserJRank > 0) PubF.DrawText(PubF.CStr(HorseInfoF.gUserJRank), 240, 205, 355, 36, TxtF.gFont_11_11, Color.yellow, PubF.gDefaultColor, 3); else PubF.DrawText("-", 240, 205, 355, 36, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
        // A positive rank is shown in yellow, and zero or a negative rank is shown as a white "-".
        if (HorseInfoF.gUserRank > 0) PubF.DrawText(PubF.CStr(HorseInfoF.gUserRank), 240, 259, 355, 36, TxtF.gFont_11_11, Color.yellow, PubF.gDefaultColor, 3); else PubF.DrawText("-", 240, 259, 355, 36, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
        // Eight 70-px cells step 75 px from x=222 (222, 297, … 747). The first cell is yellow and
        // the others are white.
        if (LangF.gOpenJockey == isOn)
        {
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserJINT), 222, 407, 70, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserJG1), 297, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserJG2), 372, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserJG3), 447, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserJFirst), 522, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserJSecond), 597, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserJThird), 672, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserJLost), 747, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
        }
        else
        {
            // The same eight cells are fed from the championship totals instead of the jockey
            // totals.
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampINT), 222, 407, 70, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampG1), 297, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampG2), 372, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampG3), 447, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampFirst), 522, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampSecond), 597, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampThird), 672, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampLost), 747, 407, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
        }
        // The trainer record row at y=470 is drawn in both modes, using the same column layout.
        PubF.DrawText(PubF.CStr(HorseInfoF.gUserINT), 222, 470, 70, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
        PubF.DrawText(PubF.CStr(HorseInfoF.gUserG1), 297, 470, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawText(PubF.CStr(HorseInfoF.gUserG2), 372, 470, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawText(PubF.CStr(HorseInfoF.gUserG3), 447, 470, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawText(PubF.CStr(HorseInfoF.gUserFirst), 522, 470, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawText(PubF.CStr(HorseInfoF.gUserSecond), 597, 470, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawText(PubF.CStr(HorseInfoF.gUserThird), 672, 470, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
        PubF.DrawText(PubF.CStr(HorseInfoF.gUserLost), 747, 470, 70, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
        // A highlight frame is animated from RunV.gTimeElapsed only while the matching coin count
        // is positive.
        if (HorseInfoF.gUserRegInfoCoin > 0) PubF.DrawTextureShrink(TexUD_button_name_light_frame, RunV.gTimeElapsed, 519, 31, 1, 1);
        if (HorseInfoF.gUserRegFBCoin > 0) PubF.DrawTextureShrink(TexHI_btn_NOTICE_frame_light, RunV.gTimeElapsed, 855, 268, 2, 8);
        // The name field is handled last. While lShowKeyboard is on, InputUserNameProcess replaces
        // the plain name text.
        if (lShowKeyboard == isOn) InputUserNameProcess(); else PubF.DrawName(HorseInfoF.gUserName, 240, 43, 355, 36, 2, Color.white, PubF.gDefaultColor, 3);
    }

    public virtual void Draw_ChampRanking()
    {
        bool isOn;
        isOn = true;
        // i serves as both the background loop counter and the ranking index in the table loops.
        int i = default(int);
        // The three season textures are loaded on first use. Only bg1 is checked, so bg2 and bg3
        // are expected to load together with it.
        if (TexUD_season6STAR_bg1 == null)
        {
            TexUD_season6STAR_bg1 = (Texture)Resources.Load("UD_season6STAR_bg1");
            TexUD_season6STAR_bg2 = (Texture)Resources.Load("UD_season6STAR_bg2");
            TexUD_season6STAR_bg3 = (Texture)Resources.Load("UD_season6STAR_bg3");
        }

        PubF.DrawSimpleTexture(TexUD_season6STAR_bg1, 0, 0);
        // Ten 42-px row strips are drawn at y=135, 177 … 513, and the footer follows at 555 (513 +
        // 42).
        for (i = 1; i <= 10; i++) PubF.DrawSimpleTexture(TexUD_season6STAR_bg2, 0, 135 + (i - 1) * 42);
        PubF.DrawSimpleTexture(TexUD_season6STAR_bg3, 0, 555);
        HorseInfoF.DrawLogoBar();
        HorseInfoF.DrawButtonBar2();
        PubF.DrawSimpleTexture(TexUD_list_season_box, 860, 407);
        // With jockeys open there are three buttons. Otherwise only the history button is drawn,
        // moved up into the top slot at y=75.
        if (LangF.gOpenJockey == isOn)
        {
            PubF.DrawSimpleTexture(TexUD_btn_jockey_myself_CUP, 860, 75);
            PubF.DrawSimpleTexture(TexUD_btn_jockey_AI_CUP, 860, 141);
            PubF.DrawSimpleTexture(TexUD_btn_HISTORY, 860, 207);
        }
        else PubF.DrawSimpleTexture(TexUD_btn_HISTORY, 860, 75);
        // The season date range is shown only when both the start and end strings are non-empty.
        if (gChampStartDate != string.Empty && gChampEndDate != string.Empty) PubF.DrawText(gChampStartDate + " - " + gChampEndDate, 104, 53, 645, 37, TxtF.gFont_08_1_2, Color.blue, PubF.gDefaultColor, 4);
        // A value of 2 draws the jockey table and 1 draws the trainer table. Any other value draws
        // neither, but the background, buttons and page arrows still appear.
        if (lChampScreen == 2)
        {
            PubF.DrawText(TxtF.TXT_JChampTitle, 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
            PubF.DrawText(TxtF.TXT_Jockey, 75, 94, 192, 36, TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
            // The user's own G1 to G3 totals go into the side box at x=865, 51 px apart.
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampJG1), 865, 432, 83, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampJG2), 865, 483, 83, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampJG3), 865, 534, 83, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            // The loop shows ten ranks starting at gRankingStart, so the arrays must hold index
            // gRankingStart + 9. For example, with gRankingStart = 11 it shows ranks 11 to 20, and
            // rank 13 lands at y = 135 + 2*42 = 219.
            for (i = gRankingStart; i <= gRankingStart + 9; i++)
            {
                // The current user's row gets a highlight bar, drawn before that row's text so the
                // text stays on top.
                if (gJChampUserID[i] == HorseInfoF.gUserID) PubF.DrawSimpleTexture(TexUD_season_palyer_bar, 16, 135 + (i - gRankingStart) * 42);
                // The number shown is the index i itself, so each array is indexed directly by
                // rank.
                PubF.DrawText(PubF.CStr(i), 19, 139 + (i - gRankingStart) * 42, 50, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                PubF.DrawName(gJChampRankName[i], 74, 138 + (i - gRankingStart) * 42, 192, 37, 5, Color.white, PubF.gDefaultColor, 4);
                // Zero counts are left blank rather than printed as 0.
                if (gJChampRankG1[i] > 0) PubF.DrawText(PubF.CStr(gJChampRankG1[i]), 274, 139 + (i - gRankingStart) * 42, 83, 33, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                if (gJChampRankG2[i] > 0) PubF.DrawText(PubF.CStr(gJChampRankG2[i]), 363, 139 + (i - gRankingStart) * 42, 83, 33, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                if (gJChampRankG3[i] > 0) PubF.DrawText(PubF.CStr(gJChampRankG3[i]), 452, 139 + (i - gRankingStart) * 42, 83, 33, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                if (gJChampCoin[i] > 0) PubF.DrawText(PubF.CStr(gJChampCoin[i]), 549, 139 + (i - gRankingStart) * 42, 80, 33, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                if (gJChampCredits[i] > 0) PubF.DrawText(PubF.CStr(gJChampCredits[i]), 642, 139 + (i - gRankingStart) * 42, 80, 33, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                // A row with horses shows a select-style texture carrying the horse count in
                // yellow.
                if (gJChampNoofHorse[i] > 0)
                {
                    PubF.DrawSimpleTexture(TexUD_btn_6star_select, 735, 137 + (i - gRankingStart) * 42);
                    PubF.DrawText(PubF.CStr(gJChampNoofHorse[i]), 735, 139 + (i - gRankingStart) * 42, 96, 33, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
                }
            }

            // lCMDisplayNoofHorse is used as a rank index, and 0 means no list is shown. That
            // rank's horse list is drawn after the loop, so it overlays the table.
            if (lCMDisplayNoofHorse > 0) DrawGiftHorseList(gJChampHorseList[lCMDisplayNoofHorse], false);
        }
        else if (lChampScreen == 1)
        {
            // The trainer table uses the same layout as the jockey table, fed from the gChamp
            // arrays.
            PubF.DrawText(TxtF.TXT_ChampTitle, 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
            PubF.DrawText(TxtF.TXT_Trainer, 75, 94, 192, 36, TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampG1), 865, 432, 83, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampG2), 865, 483, 83, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(PubF.CStr(HorseInfoF.gUserChampG3), 865, 534, 83, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
            for (i = gRankingStart; i <= gRankingStart + 9; i++)
            {
                if (gChampUserID[i] == HorseInfoF.gUserID) PubF.DrawSimpleTexture(TexUD_season_palyer_bar, 16, 135 + (i - gRankingStart) * 42);
                PubF.DrawText(PubF.CStr(i), 19, 139 + (i - gRankingStart) * 42, 50, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                PubF.DrawName(gChampRankName[i], 74, 138 + (i - gRankingStart) * 42, 192, 37, 5, Color.white, PubF.gDefaultColor, 4);
                if (gChampRankG1[i] > 0) PubF.DrawText(PubF.CStr(gChampRankG1[i]), 274, 139 + (i - gRankingStart) * 42, 83, 33, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                if (gChampRankG2[i] > 0) PubF.DrawText(PubF.CStr(gChampRankG2[i]), 363, 139 + (i - gRankingStart) * 42, 83, 33, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                if (gChampRankG3[i] > 0) PubF.DrawText(PubF.CStr(gChampRankG3[i]), 452, 139 + (i - gRankingStart) * 42, 83, 33, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                if (gChampCoin[i] > 0) PubF.DrawText(PubF.CStr(gChampCoin[i]), 549, 139 + (i - gRankingStart) * 42, 80, 33, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                if (gChampCredits[i] > 0) PubF.DrawText(PubF.CStr(gChampCredits[i]), 642, 139 + (i - gRankingStart) * 42, 80, 33, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                if (gChampNoofHorse[i] > 0)
                {
                    PubF.DrawSimpleTexture(TexUD_btn_6star_select, 735, 137 + (i - gRankingStart) * 42);
                    PubF.DrawText(PubF.CStr(gChampNoofHorse[i]), 735, 139 + (i - gRankingStart) * 42, 96, 33, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
                }
            }

            // The horse list overlay works as in the jockey table, but reads from gChampHorseList.
            if (lCMDisplayNoofHorse > 0) DrawGiftHorseList(gChampHorseList[lCMDisplayNoofHorse], false);
        }

        // With pages starting at 1, 11, 21 …, the left arrow is hidden on the first page. The
        // right arrow disappears once gRankingStart reaches 491, the page showing ranks 491 to
        // 500.
        if (gRankingStart > 10) PubF.DrawSimpleTexture(TexUD_ranking_page_L, 38, 4);
        if (gRankingStart <= 481) PubF.DrawSimpleTexture(TexUD_ranking_page_R, 772, 4);
    }
}
