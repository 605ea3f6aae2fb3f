/*
 * Draws the horse-info screen's button highlights and its sliding horse detail panel, once per
 * frame. Draw_Button draws the refresh button and its animated frame while gRefreshButton is set.
 * Draw_ButtonShrink works through a set of per-button timer fields: for each one above zero it
 * draws a light texture over that button and subtracts RunV.gTimeElapsed, and this is the only
 * place shown that lowers those timers. Draw_HorseInfo slides the panel between x -344 and 0, then
 * draws one of three pages chosen by gHorseDetailScreen, gHorseDetailChamp and gHorseChamp, and
 * finally the name or keyboard input. All of it reads shared class fields and per-horse arrays
 * indexed by gCurHORNo.
 */
using System;
using UnityEngine;
using Boo.Lang;
public partial class HorseInfoF : MonoBehaviour
{
    /// <summary>
    /// Draws the refresh button only while gRefreshButton is true; otherwise it draws nothing.
    /// </summary>
    public virtual void Draw_Button()
    {
        if (gRefreshButton)
        {
            PubF.DrawSimpleTexture(TexHI_diamond_refresh_bth, 859, 425);
            // The animated frame is placed 3 pixels left and 4 pixels up from the button so that
            // it surrounds it, and it advances with the frame's elapsed time.
            PubF.DrawTextureShrink(TexHI_diamond_refresh_frame, RunV.gTimeElapsed, 856, 421, 2, 5);
        }
        return;
    }
    /// <summary>
    /// Each lSHK timer that is above zero makes its button show a light overlay, and the timer
    /// drops by the frame's elapsed time on every call. For example, a timer of 100 with 16 elapsed
    /// per frame is drawn at 100, 84, 68, 52, 36, 20 and 4, which is seven frames, then stops at
    /// -12. Timers can therefore end below zero, which has the same effect as zero.
    /// </summary>
    public virtual void Draw_ButtonShrink()
    {
        int i;
        // The overlay coordinates match fixed button positions on screen and are not offset by the
        // detail panel's slide position.
        if (lSHKFlagLeft > 0)
        {
            PubF.DrawSimpleTexture(TexLO_flag_arrow_L_light, 221, 251);
            lSHKFlagLeft -= RunV.gTimeElapsed;
        }
        if (lSHKFlagRight > 0)
        {
            PubF.DrawSimpleTexture(TexLO_flag_arrow_R_light, 621, 251);
            lSHKFlagRight -= RunV.gTimeElapsed;
        }
        if (lSHKFlagConfirm > 0)
        {
            PubF.DrawSimpleTexture(TexLO_flag_confirm_btn_light, 378, 359);
            lSHKFlagConfirm -= RunV.gTimeElapsed;
        }
        if (lSHKUserRecord > 0)
        {
            // These five bottom-column slots share a single light texture at x 863, stepping down
            // 66 pixels each: 14, 80, 146, 212 and 278.
            PubF.DrawSimpleTexture(TexHI_bottom_button_light, 863, 14);
            lSHKUserRecord -= RunV.gTimeElapsed;
        }
        if (lSHKShop > 0)
        {
            PubF.DrawSimpleTexture(TexHI_bottom_button_light, 863, 80);
            lSHKShop -= RunV.gTimeElapsed;
        }
        if (lSHKSetup > 0)
        {
            PubF.DrawSimpleTexture(TexHI_bottom_button_light, 863, 146);
            lSHKSetup -= RunV.gTimeElapsed;
        }
        if (lSHKInfo > 0)
        {
            PubF.DrawSimpleTexture(TexHI_bottom_button_light, 863, 212);
            lSHKInfo -= RunV.gTimeElapsed;
        }
        // The fifth slot is drawn only when PubF.gStopIOSBabi is 0. When it is not, lSHKButton4 is
        // also left undecremented, so it keeps its value until the flag returns to 0.
        if (PubF.gStopIOSBabi == 0 && lSHKButton4 > 0)
        {
            PubF.DrawSimpleTexture(TexHI_bottom_button_light, 863, 278);
            lSHKButton4 -= RunV.gTimeElapsed;
        }
        if (lSHKRefresh > 0)
        {
            PubF.DrawSimpleTexture(TexHI_diamond_refresh_bth_light, 859, 425);
            lSHKRefresh -= RunV.gTimeElapsed;
        }
        // The six right-hand buttons share TexHI_button_light at x 740, spaced about 93 pixels
        // apart from y 15 down to y 479.
        if (lSHKRace > 0)
        {
            PubF.DrawSimpleTexture(TexHI_button_light, 740, 15);
            lSHKRace -= RunV.gTimeElapsed;
        }
        if (lSHKHorseDetail > 0)
        {
            PubF.DrawSimpleTexture(TexHI_button_light, 740, 108);
            lSHKHorseDetail -= RunV.gTimeElapsed;
        }
        if (lSHKTrain > 0)
        {
            PubF.DrawSimpleTexture(TexHI_button_light, 740, 201);
            lSHKTrain -= RunV.gTimeElapsed;
        }
        if (lSHKItem > 0)
        {
            PubF.DrawSimpleTexture(TexHI_button_light, 740, 293);
            lSHKItem -= RunV.gTimeElapsed;
        }
        if (lSHKPurchase > 0)
        {
            PubF.DrawSimpleTexture(TexHI_button_light, 740, 386);
            lSHKPurchase -= RunV.gTimeElapsed;
        }
        if (lSHKRetire > 0)
        {
            PubF.DrawSimpleTexture(TexHI_button_light, 740, 479);
            lSHKRetire -= RunV.gTimeElapsed;
        }
        if (lSHKHorseList > 0)
        {
            PubF.DrawSimpleTexture(TexHL_open_board_light, 483, 28);
            lSHKHorseList -= RunV.gTimeElapsed;
        }
        // The horse-list controls sit along the top (previous and next at y 4) and the bottom
        // (page and move buttons at y 460).
        if (lSHKHorsePrev > 0)
        {
            PubF.DrawSimpleTexture(TexHL_left_btn_light, 390, 4);
            lSHKHorsePrev -= RunV.gTimeElapsed;
        }
        if (lSHKHorseNext > 0)
        {
            PubF.DrawSimpleTexture(TexHL_right_btn_light, 604, 4);
            lSHKHorseNext -= RunV.gTimeElapsed;
        }
        if (lSHKHorsePageUp > 0)
        {
            PubF.DrawSimpleTexture(TexHL_L_btn_light, 370, 460);
            lSHKHorsePageUp -= RunV.gTimeElapsed;
        }
        if (lSHKHorsePageDown > 0)
        {
            PubF.DrawSimpleTexture(TexHL_R_btn_light, 623, 460);
            lSHKHorsePageDown -= RunV.gTimeElapsed;
        }
        if (lSHKHorseMoveUp > 0)
        {
            PubF.DrawSimpleTexture(TexHL_select_UP_btn_light, 462, 460);
            lSHKHorseMoveUp -= RunV.gTimeElapsed;
        }
        if (lSHKHorseMoveDown > 0)
        {
            PubF.DrawSimpleTexture(TexHL_select_DOWN_btn_light, 540, 460);
            lSHKHorseMoveDown -= RunV.gTimeElapsed;
        }
        if (lSHKChangeName > 0)
        {
            // This spot matches where Draw_HorseInfo places the rename button when the panel is
            // fully open at x 0.
            PubF.DrawSimpleTexture(TexHI_button_name_light, 259, 13);
            lSHKChangeName -= RunV.gTimeElapsed;
        }
        // Index 0 of lSHKTrainItem is skipped, and the loop runs to the array's length. Row i is
        // drawn at y 135 + (i - 1) * 73; for example, i = 3 gives y 281.
        i = 1;
        while (i < ((Array)lSHKTrainItem).Length)
        {
            if (lSHKTrainItem[i] > 0)
            {
                PubF.DrawSimpleTexture(TexTR_train_button_light, 16, 135 + (i - 1) * 73);
                lSHKTrainItem[i] = lSHKTrainItem[i] - RunV.gTimeElapsed;
            }
            i++;
        }
        // Only the equip slots at indices 1 to 4 are checked, each with its own fixed y. Index 0
        // and any higher index are ignored.
        if (lSHKEquipItem[1] > 0)
        {
            PubF.DrawSimpleTexture(TexEQ_train_button_light, 14, 84);
            lSHKEquipItem[1] = lSHKEquipItem[1] - RunV.gTimeElapsed;
        }
        if (lSHKEquipItem[2] > 0)
        {
            PubF.DrawSimpleTexture(TexEQ_train_button_light, 14, 203);
            lSHKEquipItem[2] = lSHKEquipItem[2] - RunV.gTimeElapsed;
        }
        if (lSHKEquipItem[3] > 0)
        {
            PubF.DrawSimpleTexture(TexEQ_train_button_light, 14, 321);
            lSHKEquipItem[3] = lSHKEquipItem[3] - RunV.gTimeElapsed;
        }
        if (lSHKEquipItem[4] > 0)
        {
            PubF.DrawSimpleTexture(TexEQ_train_button_light, 14, 440);
            lSHKEquipItem[4] = lSHKEquipItem[4] - RunV.gTimeElapsed;
        }
        if (lSHKPaidSpec > 0)
        {
            PubF.DrawSimpleTexture(TexHI_btn_SpecTrain_selecting, 309, 511);
            lSHKPaidSpec -= RunV.gTimeElapsed;
        }
        // The Yes highlight's y depends on gPaidTrainScreen: 373, 294 or 310 for values 1, 2 and
        // 3. Any other value draws nothing, but the timer still counts down.
        if (lSHKPaidYes > 0)
        {
            {
                int paidScreen = gPaidTrainScreen;
                if (paidScreen == 1)
                {
                    PubF.DrawSimpleTexture(TexHI_SpecTrain_table_Yes_light, 336, 373);
                }
                else if (paidScreen == 2)
                {
                    PubF.DrawSimpleTexture(TexHI_SpecTrain_table_Yes_light, 336, 294);
                }
                else if (paidScreen == 3)
                {
                    PubF.DrawSimpleTexture(TexHI_SpecTrain_table_Yes_light, 336, 310);
                }
            }
            lSHKPaidYes -= RunV.gTimeElapsed;
        }
        // This mirrors the Yes case at x 477, with the same three y positions chosen by
        // gPaidTrainScreen.
        if (lSHKPaidNo > 0)
        {
            {
                int paidScreen = gPaidTrainScreen;
                if (paidScreen == 1)
                {
                    PubF.DrawSimpleTexture(TexHI_SpecTrain_table_No_light, 477, 373);
                }
                else if (paidScreen == 2)
                {
                    PubF.DrawSimpleTexture(TexHI_SpecTrain_table_No_light, 477, 294);
                }
                else if (paidScreen == 3)
                {
                    PubF.DrawSimpleTexture(TexHI_SpecTrain_table_No_light, 477, 310);
                }
            }
            lSHKPaidNo -= RunV.gTimeElapsed;
        }
        return;
    }
    /// <summary>
    /// Draws the detail panel for horse gCurHORNo. gHorseDetailVec is its current slide offset, and
    /// every texture is placed relative to that offset. The page drawn depends on
    /// gHorseDetailScreen: 2 selects the championship table or the cup-win list, and any other
    /// value selects the stats page.
    /// </summary>
    public virtual void Draw_HorseInfo()
    {
        int gAllHorse, a, b, lTotalPoint;
        // yes is used only as the true constant in the bool comparisons below.
        bool yes = true;
        // Nothing at all is drawn while the current horse has a nonzero gHORCurTrain value.
        if (gHORCurTrain[gCurHORNo] == 0)
        {
            // While closing, the panel moves from x 0 toward x -344, speed 200, scaled by elapsed
            // time. When VectorMove lands on the target, gHorseInfoSubScreen is reset to 0, which
            // ends the subscreen.
            if (gHorseDetailClose == yes)
            {
                gHorseDetailVec = PubF.VectorMove(new Vector2(0, 0), new Vector2(-344, 0), gHorseDetailVec, 200, RunV.gTimeElapsed);
                if (gHorseDetailVec == new Vector2(-344, 0))
                {
                    gHorseInfoSubScreen = 0;
                }
            }
            else
            {
                // While open, the panel slides back toward x 0. Both paths keep y at 0, and the
                // absolute y values used by several rows below depend on that.
                gHorseDetailVec = PubF.VectorMove(new Vector2(-344, 0), new Vector2(0, 0), gHorseDetailVec, 200, RunV.gTimeElapsed);
            }
            if (gHorseDetailScreen == 2)
            {
                // The championship table is shown only when gHorseChamp is positive and
                // gHorseDetailChamp is 1. In every other case, page 2 falls back to the cup-win
                // list.
                if (gHorseChamp > 0 && gHorseDetailChamp == 1)
                {
                    PubF.DrawSimpleTexture(TexHI_info3_bg, (int)gHorseDetailVec.x, (int)gHorseDetailVec.y);
                    PubF.DrawSimpleTexture(TexHI_info2_btn_info3, (int)(gHorseDetailVec.x + 215), (int)(gHorseDetailVec.y + 462));
                    // lHorseChampAI selects the overlay shown here, and it also selects which set
                    // of four strings the loop reads: the ChampStr arrays or the ChampJStr arrays.
                    if (lHorseChampAI == yes)
                    {
                        PubF.DrawSimpleTexture(TexHI_info3_NOT_self, (int)(gHorseDetailVec.x + 5), (int)(gHorseDetailVec.y + 61));
                    }
                    else
                    {
                        PubF.DrawSimpleTexture(TexHI_info3_NOT_AI, (int)(gHorseDetailVec.x + 154), (int)(gHorseDetailVec.y + 61));
                    }
                    // The loop fills five columns at x offset 6 + (a - 1) * 61, reading a
                    // two-character slice at position a * 2 - 1 from each of the four strings.
                    // Each string is one row, at y offsets 178, 255, 332 and 409. For example, a =
                    // 2 reads the slice starting at position 3 and draws it at x + 67.
                    lTotalPoint = 0;
                    a = 1;
                    while (a <= 5)
                    {
                        if (lHorseChampAI == yes)
                        {
                            gAllHorse = (int)PubF.Val(PubF.Mid(gHORHorseChampStr1[gCurHORNo], a * 2 - 1, 2));
                        }
                        else
                        {
                            gAllHorse = (int)PubF.Val(PubF.Mid(gHORHorseChampJStr1[gCurHORNo], a * 2 - 1, 2));
                        }
                        // Values that parse to zero or less are neither drawn nor added to the
                        // total, so a blank slot leaves an empty cell.
                        if (gAllHorse > 0)
                        {
                            lTotalPoint = lTotalPoint + gAllHorse;
                            PubF.DrawText(PubF.CStr(gAllHorse), (int)(gHorseDetailVec.x + 6 + (a - 1) * 61), (int)(gHorseDetailVec.y + 178), 36, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                        }
                        if (lHorseChampAI == yes)
                        {
                            gAllHorse = (int)PubF.Val(PubF.Mid(gHORHorseChampStr2[gCurHORNo], a * 2 - 1, 2));
                        }
                        else
                        {
                            gAllHorse = (int)PubF.Val(PubF.Mid(gHORHorseChampJStr2[gCurHORNo], a * 2 - 1, 2));
                        }
                        if (gAllHorse > 0)
                        {
                            lTotalPoint = lTotalPoint + gAllHorse;
                            PubF.DrawText(PubF.CStr(gAllHorse), (int)(gHorseDetailVec.x + 6 + (a - 1) * 61), (int)(gHorseDetailVec.y + 255), 36, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                        }
                        if (lHorseChampAI == yes)
                        {
                            gAllHorse = (int)PubF.Val(PubF.Mid(gHORHorseChampStr3[gCurHORNo], a * 2 - 1, 2));
                        }
                        else
                        {
                            gAllHorse = (int)PubF.Val(PubF.Mid(gHORHorseChampJStr3[gCurHORNo], a * 2 - 1, 2));
                        }
                        if (gAllHorse > 0)
                        {
                            lTotalPoint = lTotalPoint + gAllHorse;
                            PubF.DrawText(PubF.CStr(gAllHorse), (int)(gHorseDetailVec.x + 6 + (a - 1) * 61), (int)(gHorseDetailVec.y + 332), 36, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                        }
                        if (lHorseChampAI == yes)
                        {
                            gAllHorse = (int)PubF.Val(PubF.Mid(gHORHorseChampStr4[gCurHORNo], a * 2 - 1, 2));
                        }
                        else
                        {
                            gAllHorse = (int)PubF.Val(PubF.Mid(gHORHorseChampJStr4[gCurHORNo], a * 2 - 1, 2));
                        }
                        if (gAllHorse > 0)
                        {
                            lTotalPoint = lTotalPoint + gAllHorse;
                            PubF.DrawText(PubF.CStr(gAllHorse), (int)(gHorseDetailVec.x + 6 + (a - 1) * 61), (int)(gHorseDetailVec.y + 409), 36, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                        }
                        a++;
                    }
                    // The sum of every positive cell across all four rows is shown in yellow under
                    // the table.
                    PubF.DrawText(PubF.CStr(lTotalPoint), (int)(gHorseDetailVec.x + 11), (int)(gHorseDetailVec.y + 455), 114, 22, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 3);
                }
                else
                {
                    PubF.DrawSimpleTexture(TexHI_info2_bg, (int)gHorseDetailVec.x, (int)gHorseDetailVec.y);
                    if (gHorseChamp > 0)
                    {
                        PubF.DrawSimpleTexture(TexHI_info3_btn_info2, (int)(gHorseDetailVec.x + 215), (int)(gHorseDetailVec.y + 462));
                    }
                    // The right arrow appears while entries remain past the nine on screen. For
                    // example, with gListStartNo 1 and gHorseCupWinCount 10, the check is 1 + 9 <=
                    // 10, so the arrow is shown.
                    if (gListStartNo + 9 <= gHorseCupWinCount)
                    {
                        PubF.DrawSimpleTexture(TexHI_info2_right_btn, (int)(gHorseDetailVec.x + 71), (int)(gHorseDetailVec.y + 437));
                    }
                    if (gListStartNo > 1)
                    {
                        PubF.DrawSimpleTexture(TexHI_info2_left_btn, (int)(gHorseDetailVec.x + 10), (int)(gHorseDetailVec.y + 437));
                    }
                    // Each of the four class tabs that is not the selected gHorseDetailClass gets
                    // a NOT overlay. If the value lies outside 1 to 4, all four overlays are
                    // drawn.
                    if (gHorseDetailClass != 1)
                    {
                        PubF.DrawSimpleTexture(TexHI_info2_NOT_INT, (int)(gHorseDetailVec.x + 4), (int)(gHorseDetailVec.y + 92));
                    }
                    if (gHorseDetailClass != 2)
                    {
                        PubF.DrawSimpleTexture(TexHI_info2_NOT_GI, (int)(gHorseDetailVec.x + 79), (int)(gHorseDetailVec.y + 92));
                    }
                    if (gHorseDetailClass != 3)
                    {
                        PubF.DrawSimpleTexture(TexHI_info2_NOT_GII, (int)(gHorseDetailVec.x + 154), (int)(gHorseDetailVec.y + 92));
                    }
                    if (gHorseDetailClass != 4)
                    {
                        PubF.DrawSimpleTexture(TexHI_info2_NOT_GIII, (int)(gHorseDetailVec.x + 229), (int)(gHorseDetailVec.y + 92));
                    }
                    // The page shows nine rows, from gListStartNo to gListStartNo + 8. Row y is
                    // 140 + (a - gListStartNo) * 33 and is absolute, not offset by the panel's y.
                    a = gListStartNo;
                    while (a <= gListStartNo + 8)
                    {
                        // The length check keeps a page near the end of the array from indexing
                        // past it. Zero entries are skipped but still take up their row slot.
                        if (a < ((Array)gHorseCupWinList).Length && gHorseCupWinList[a] > 0)
                        {
                            PubF.DrawText(PubF.CStr(gHorseCupWinList[a]), (int)(gHorseDetailVec.x + 2), 140 + (a - gListStartNo) * 33, 29, 32, TxtF.gFont_09_1_2, Color.yellow, PubF.gDefaultColor, 4);
                            // The race name is looked up by the stored race id through
                            // ComHorseF.getRaceListValue and converted with gUTF8ToStr before
                            // drawing.
                            PubF.DrawText(PubF.gUTF8ToStr((string)ComHorseF.getRaceListValue(gHorseCupWinList[a], PubF.gRaceListArrID)), (int)(gHorseDetailVec.x + 39), 140 + (a - gListStartNo) * 33, 250, 32, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 3);
                        }
                        a++;
                    }
                    // The top row shows the horse's first, second, third and lost counts at y 61,
                    // and the row below shows its per-class counts in yellow at y 101.
                    PubF.DrawText(PubF.CStr(gHORFirst[gCurHORNo]), (int)(gHorseDetailVec.x + 39), 61, 30, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                    PubF.DrawText(PubF.CStr(gHORSecond[gCurHORNo]), (int)(gHorseDetailVec.x + 120), 61, 30, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                    PubF.DrawText(PubF.CStr(gHORThird[gCurHORNo]), (int)(gHorseDetailVec.x + 195), 61, 30, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                    PubF.DrawText(PubF.CStr(gHORLost[gCurHORNo]), (int)(gHorseDetailVec.x + 269), 61, 30, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                    PubF.DrawText(PubF.CStr(gHORINT[gCurHORNo]), (int)(gHorseDetailVec.x + 45), 101, 30, 26, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
                    PubF.DrawText(PubF.CStr(gHORG1[gCurHORNo]), (int)(gHorseDetailVec.x + 120), 101, 30, 26, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
                    PubF.DrawText(PubF.CStr(gHORG2[gCurHORNo]), (int)(gHorseDetailVec.x + 195), 101, 30, 26, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
                    PubF.DrawText(PubF.CStr(gHORG3[gCurHORNo]), (int)(gHorseDetailVec.x + 269), 101, 30, 26, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
                }
            }
            else
            {
                // The stats page always draws its labels. The values are drawn only when
                // gUserNoofHorse is positive, so with no horses the labels stand alone.
                PubF.DrawSimpleTexture(TexHI_info1_bg, (int)gHorseDetailVec.x, (int)gHorseDetailVec.y);
                if (gHorseChamp > 0)
                {
                    // The championship button appears here only when championship data exists, the
                    // same gHorseChamp test used on page 2.
                    PubF.DrawSimpleTexture(TexHI_info3_btn, (int)(gHorseDetailVec.x + 209), (int)(gHorseDetailVec.y + 495));
                }
                PubF.DrawText(TxtF.TXT_Speed, (int)(gHorseDetailVec.x + 5), 59, 300, 29, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
                PubF.DrawText(TxtF.TXT_Stamina, (int)(gHorseDetailVec.x + 5), 95, 300, 29, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
                PubF.DrawText(TxtF.TXT_Start, (int)(gHorseDetailVec.x + 5), 131, 300, 29, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
                PubF.DrawText(TxtF.TXT_Turn, (int)(gHorseDetailVec.x + 5), 167, 300, 29, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
                PubF.DrawText(TxtF.TXT_Temper, (int)(gHorseDetailVec.x + 5), 203, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
                PubF.DrawText(TxtF.TXT_OptimalDistance, (int)(gHorseDetailVec.x + 5), 239, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
                PubF.DrawText(TxtF.TXT_Distance, (int)(gHorseDetailVec.x + 5), 275, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
                PubF.DrawText(TxtF.TXT_Sex, (int)(gHorseDetailVec.x + 5), 311, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
                PubF.DrawText(TxtF.TXT_Weight, (int)(gHorseDetailVec.x + 121), 311, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
                PubF.DrawText(TxtF.TXT_Age, (int)(gHorseDetailVec.x + 5), 347, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
                PubF.DrawText(TxtF.TXT_Rating, (int)(gHorseDetailVec.x + 121), 347, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
                PubF.DrawText(TxtF.TXT_Style, (int)(gHorseDetailVec.x + 5), 383, 300, 29, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
                PubF.DrawText(TxtF.TXT_Father, (int)(gHorseDetailVec.x + 5), 420, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
                PubF.DrawText(TxtF.TXT_Mother, (int)(gHorseDetailVec.x + 5), 458, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
                if (gUserNoofHorse > 0)
                {
                    // The optimal distance and the min-to-max distance range are shown in meters,
                    // with an "M" suffix.
                    PubF.DrawText(PubF.CStr(gHORDistance[gCurHORNo]) + "M", (int)(gHorseDetailVec.x + 122), 240, 167, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                    PubF.DrawText(PubF.CStr(gHORMinDistance[gCurHORNo]) + "M - " + PubF.CStr(gHORMaxDistance[gCurHORNo]) + "M", (int)(gHorseDetailVec.x + 122), 276, 167, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                    // Only the exact string "F" selects the female text; any other value,
                    // including empty, shows the male text.
                    if (gHORSex[gCurHORNo] == "F")
                    {
                        PubF.DrawText(TxtF.TXT_SexF, (int)(gHorseDetailVec.x + 60), 312, 55, 26, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
                    }
                    else
                    {
                        PubF.DrawText(TxtF.TXT_SexM, (int)(gHorseDetailVec.x + 60), 312, 55, 26, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
                    }
                    // The weight is shown in green when it is more than 20 below gHORBWeight1, in
                    // red when it is more than 20 above gHORBWeight2, and in white otherwise. For
                    // example, with gHORBWeight1 at 460, a weight of 435 is green because 435 <
                    // 440.
                    if (gHORWeight[gCurHORNo] < gHORBWeight1[gCurHORNo] - 20)
                    {
                        PubF.DrawText(PubF.CStr(gHORWeight[gCurHORNo]), (int)(gHorseDetailVec.x + 208), 312, 83, 26, TxtF.gFont_1_1_2, Color.green, PubF.gDefaultColor, 4);
                    }
                    else if (gHORWeight[gCurHORNo] > gHORBWeight2[gCurHORNo] + 20)
                    {
                        PubF.DrawText(PubF.CStr(gHORWeight[gCurHORNo]), (int)(gHorseDetailVec.x + 208), 312, 83, 26, TxtF.gFont_1_1_2, Color.red, PubF.gDefaultColor, 4);
                    }
                    else
                    {
                        PubF.DrawText(PubF.CStr(gHORWeight[gCurHORNo]), (int)(gHorseDetailVec.x + 208), 312, 83, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                    }
                    PubF.DrawText(PubF.CStr(gHORAge[gCurHORNo]), (int)(gHorseDetailVec.x + 60), 348, 55, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                    PubF.DrawText(PubF.CStr(gHORPoint[gCurHORNo]), (int)(gHorseDetailVec.x + 208), 348, 83, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
                    PubF.DrawText(gHORFather[gCurHORNo], (int)(gHorseDetailVec.x + 117), 421, 177, 26, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
                    PubF.DrawText(gHORMother[gCurHORNo], (int)(gHorseDetailVec.x + 117), 459, 177, 26, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
                    // Both the current value and its bound are shifted down by 950 before
                    // CalBarRatio, so the bar is measured from that floor. For example, speed 1100
                    // against a bound of 1250 is passed as 150 and 300. The power bar below uses a
                    // floor of 200 in the same way.
                    lBarRatio = PubF.CalBarRatio(gHORMaxSpeed[gCurHORNo] - 950, gHORBMaxSpeed[gCurHORNo] - 950);
                    PubF.DrawSimpleTexturePartial(TexHI_info1_bar1, (int)(gHorseDetailVec.x + 123), (int)(gHorseDetailVec.y + 63), lBarRatio, 1);
                    lBarRatio = PubF.CalBarRatio(gHORTopPower[gCurHORNo] - 200, gHORBTopPower[gCurHORNo] - 200);
                    PubF.DrawSimpleTexturePartial(TexHI_info1_bar2, (int)(gHorseDetailVec.x + 123), (int)(gHorseDetailVec.y + 99), lBarRatio, 1);
                    // The shine overlays on the two power bars are drawn only when both per-horse
                    // strings are non-empty.
                    if (gHORBuyFireOK[gCurHORNo] != string.Empty && gHORBuyFireSecrityCode[gCurHORNo] != string.Empty)
                    {
                        PubF.DrawTextureShrink(TexHI_power_bar_blue_shine, RunV.gTimeElapsed, (int)(gHorseDetailVec.x + 120), (int)(gHorseDetailVec.y + 59), 2, 9);
                        PubF.DrawTextureShrink(TexHI_power_bar_red_shine, RunV.gTimeElapsed, (int)(gHorseDetailVec.x + 120), (int)(gHorseDetailVec.y + 95), 2, 10);
                    }
                    // Each of these three stat rows draws two bars in the same spot. First comes
                    // bar4 for the base value plus gHORHB plus three times a second bonus, capped
                    // at 100. Then bar3_5 is drawn on top for the base value alone, so the bonus
                    // shows as the part extending past it. For example, Starting 40, HB 10 and HD
                    // 20 give 40 + 10 + 60 = 110, which is capped to 100.
                    lTotalPoint = gHORStarting[gCurHORNo] + gHORHB[gCurHORNo] + gHORHD[gCurHORNo] * 3;
                    if (lTotalPoint > 100)
                    {
                        lTotalPoint = 100;
                    }
                    lBarRatio = PubF.CalBarRatio(lTotalPoint, 100);
                    PubF.DrawSimpleTexturePartial(TexHI_info1_bar4, (int)(gHorseDetailVec.x + 123), (int)(gHorseDetailVec.y + 135), lBarRatio, 1);
                    lBarRatio = PubF.CalBarRatio(gHORStarting[gCurHORNo], 100);
                    PubF.DrawSimpleTexturePartial(TexHI_info1_bar3_5, (int)(gHorseDetailVec.x + 123), (int)(gHorseDetailVec.y + 135), lBarRatio, 1);
                    // The turn row works the same way but uses gHORHA as the tripled bonus.
                    lTotalPoint = gHORTurnRound[gCurHORNo] + gHORHB[gCurHORNo] + gHORHA[gCurHORNo] * 3;
                    if (lTotalPoint > 100)
                    {
                        lTotalPoint = 100;
                    }
                    lBarRatio = PubF.CalBarRatio(lTotalPoint, 100);
                    PubF.DrawSimpleTexturePartial(TexHI_info1_bar4, (int)(gHorseDetailVec.x + 123), (int)(gHorseDetailVec.y + 171), lBarRatio, 1);
                    lBarRatio = PubF.CalBarRatio(gHORTurnRound[gCurHORNo], 100);
                    PubF.DrawSimpleTexturePartial(TexHI_info1_bar3_5, (int)(gHorseDetailVec.x + 123), (int)(gHorseDetailVec.y + 171), lBarRatio, 1);
                    // The control row uses gHORHC as the tripled bonus.
                    lTotalPoint = gHORControl[gCurHORNo] + gHORHB[gCurHORNo] + gHORHC[gCurHORNo] * 3;
                    if (lTotalPoint > 100)
                    {
                        lTotalPoint = 100;
                    }
                    lBarRatio = PubF.CalBarRatio(lTotalPoint, 100);
                    PubF.DrawSimpleTexturePartial(TexHI_info1_bar4, (int)(gHorseDetailVec.x + 123), (int)(gHorseDetailVec.y + 207), lBarRatio, 1);
                    lBarRatio = PubF.CalBarRatio(gHORControl[gCurHORNo], 100);
                    PubF.DrawSimpleTexturePartial(TexHI_info1_bar3_5, (int)(gHorseDetailVec.x + 123), (int)(gHorseDetailVec.y + 207), lBarRatio, 1);
                    // Running methods 1 to 4 put the style sign at x offsets 137, 164, 191 and
                    // 218, 27 pixels apart. When gHORFoot is 1, a half sign goes one step to the
                    // right, except for method 4, where it goes one step left at 191. Any other
                    // method value draws no sign.
                    int runningMethod = gHORRunningMethod[gCurHORNo];
                    if (runningMethod == 1)
                    {
                        PubF.DrawSimpleTexture(TexHI_info1_style_sign, (int)(gHorseDetailVec.x + 137), (int)(gHorseDetailVec.y + 386));
                        if (gHORFoot[gCurHORNo] == 1)
                        {
                            PubF.DrawSimpleTexture(TexHI_info1_style_sign_half, (int)(gHorseDetailVec.x + 164), (int)(gHorseDetailVec.y + 386));
                        }
                    }
                    else if (runningMethod == 2)
                    {
                        PubF.DrawSimpleTexture(TexHI_info1_style_sign, (int)(gHorseDetailVec.x + 164), (int)(gHorseDetailVec.y + 386));
                        if (gHORFoot[gCurHORNo] == 1)
                        {
                            PubF.DrawSimpleTexture(TexHI_info1_style_sign_half, (int)(gHorseDetailVec.x + 191), (int)(gHorseDetailVec.y + 386));
                        }
                    }
                    else if (runningMethod == 3)
                    {
                        PubF.DrawSimpleTexture(TexHI_info1_style_sign, (int)(gHorseDetailVec.x + 191), (int)(gHorseDetailVec.y + 386));
                        if (gHORFoot[gCurHORNo] == 1)
                        {
                            PubF.DrawSimpleTexture(TexHI_info1_style_sign_half, (int)(gHorseDetailVec.x + 218), (int)(gHorseDetailVec.y + 386));
                        }
                    }
                    else if (runningMethod == 4)
                    {
                        PubF.DrawSimpleTexture(TexHI_info1_style_sign, (int)(gHorseDetailVec.x + 218), (int)(gHorseDetailVec.y + 386));
                        if (gHORFoot[gCurHORNo] == 1)
                        {
                            PubF.DrawSimpleTexture(TexHI_info1_style_sign_half, (int)(gHorseDetailVec.x + 191), (int)(gHorseDetailVec.y + 386));
                        }
                    }
                    // One star is drawn per grade point, starting at x offset 2 and moving 22
                    // pixels each time. A grade of 3 places stars at 2, 24 and 46, and a grade of
                    // zero or less draws none.
                    b = 2;
                    a = 1;
                    while (a <= gHORGrade[gCurHORNo])
                    {
                        PubF.DrawSimpleTexture(TexHI_info_star, (int)(gHorseDetailVec.x + b), (int)(gHorseDetailVec.y + 496));
                        b += 22;
                        a++;
                    }
                }
            }
            // While the keyboard is showing, InputHorseProcess is given the panel's current x and
            // draws in place of the name.
            if (lShowKeyboard == yes)
            {
                InputHorseProcess((int)gHorseDetailVec.x);
            }
            else
            {
                // A horse with status 0 has its name drawn 2 pixels to the right with alignment
                // argument 3. Any other status uses the panel's own x with alignment argument 4.
                if (gHORStatus[gCurHORNo] == 0)
                {
                    PubF.DrawName(gHORName[gCurHORNo], (int)(gHorseDetailVec.x + 2), 14, 298, 36, 4, Color.yellow, PubF.gDefaultColor, 3);
                }
                else
                {
                    PubF.DrawName(gHORName[gCurHORNo], (int)(gHorseDetailVec.x), 14, 298, 36, 4, Color.yellow, PubF.gDefaultColor, 4);
                }
            }
            // The rename button is shown only for a horse with status 0, at the same offset that
            // Draw_ButtonShrink highlights when the panel is open.
            if (gHORCurTrain[gCurHORNo] == 0 && gHORStatus[gCurHORNo] == 0)
            {
                PubF.DrawSimpleTexture(TexHI_button_name, (int)(gHorseDetailVec.x + 259), (int)(gHorseDetailVec.y + 13));
            }
        }
    }
}
