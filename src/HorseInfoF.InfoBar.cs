/*
 * Draws panels of a horse info screen through PubF and Unity GUI calls: a paid-item panel chosen
 * by gPaidTrainScreen, a region flag picker, an ad image, and the user's stat and credit readouts,
 * plus a helper that finds the first number of the horse list page. Draw_PaidSpec keeps a timer
 * toggle in lShrinkOn that swaps its panel between a preview state and the current values, and
 * advances it and a fire animation by RunV.gTimeElapsed, so it must be called every frame to
 * animate. gCurHORNo picks the horse whose entries are read from the gHOR arrays.
 */
using System;using UnityEngine;using UnityScript.Lang;public partial class HorseInfoF:MonoBehaviour
{
public virtual void  Draw_PaidSpec (){
	int num = 0;
	// Subtracting 500 instead of zeroing keeps the remainder so the toggle period does not drift;
	// for example 480 plus 30 elapsed gives 510, which flips lShrinkOn and leaves 10.
	lShrinkInterval += RunV.gTimeElapsed;
	if (lShrinkInterval>500) {
		lShrinkInterval -= 500;
		if (lShrinkOn==0) {
			lShrinkOn = 1;
		} else {
			lShrinkOn = 0;
		}
	}
	switch (gPaidTrainScreen) {
	case 1:
		PubF.DrawSimpleTexture(TexHI_SpecTrain_table, 321, 120);
		PubF.DrawTextWrap(TxtF.TXT_FastTrainDetail, 342, 134, 274, 76, TxtF.gFont_08_08_J, Color.red, PubF.gDefaultColor, 4);
		PubF.DrawText(TxtF.TXT_Speed, 339, 218, 122, 28, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Stamina, 339, 248, 122, 28, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Start, 339, 278, 122, 28, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Turn, 339, 308, 122, 28, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Temper, 339, 338, 122, 28, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
		// In the preview state the speed bar is drawn at full ratio 1; otherwise both values are
		// offset by 950 before CalBarRatio, and the stamina bar below uses an offset of 200 the
		// same way.
		if (lShrinkOn==1) {
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar1, 456, 221, 1, 1);
		} else {
			lBarRatio = PubF.CalBarRatio(gHORMaxSpeed[gCurHORNo] - 950, gHORBMaxSpeed[gCurHORNo] - 950);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar1, 456, 221, lBarRatio, 1);
		}
		if (lShrinkOn==1) {
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar2, 456, 251, 1, 1);
		} else {
			lBarRatio = PubF.CalBarRatio(gHORTopPower[gCurHORNo] - 200, gHORBTopPower[gCurHORNo] - 200);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar2, 456, 251, lBarRatio, 1);
		}
		// Each of the three bars draws two overlays at the same spot: bar4 shows base plus gHORHB
		// plus three times the second bonus array, capped at 100, and bar3_5 on top shows the base
		// alone, so the gap reads as the bonus. In the preview state the base is fixed at 80, e.g.
		// 80 + 5 + 3 * 4 = 97, while 80 + 10 + 3 * 5 = 105 is cut to 100.
		if (lShrinkOn==1) {
			num = 80 + gHORHB[gCurHORNo] + gHORHD[gCurHORNo] * 3;
			if (num > 100) {
				num = 100;
			}
			lBarRatio = PubF.CalBarRatio(num, 100);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar4, 456, 281, lBarRatio, 1);
			lBarRatio = PubF.CalBarRatio(80, 100);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar3_5, 456, 281, lBarRatio, 1);
		} else {
			num = gHORStarting[gCurHORNo] + gHORHB[gCurHORNo] + gHORHD[gCurHORNo] * 3;
			if (num > 100) {
				num = 100;
			}
			lBarRatio = PubF.CalBarRatio(num, 100);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar4, 456, 281, lBarRatio, 1);
			lBarRatio = PubF.CalBarRatio(gHORStarting[gCurHORNo], 100);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar3_5, 456, 281, lBarRatio, 1);
		}
		// Same two-layer bar as above, with gHORHA as the tripled bonus and gHORTurnRound as the
		// base.
		if (lShrinkOn==1) {
			num = 80 + gHORHB[gCurHORNo] + gHORHA[gCurHORNo] * 3;
			if (num > 100) {
				num = 100;
			}
			lBarRatio = PubF.CalBarRatio(num, 100);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar4, 456, 311, lBarRatio, 1);
			lBarRatio = PubF.CalBarRatio(80, 100);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar3_5, 456, 311, lBarRatio, 1);
		} else {
			num = gHORTurnRound[gCurHORNo] + gHORHB[gCurHORNo] + gHORHA[gCurHORNo] * 3;
			if (num > 100) {
				num = 100;
			}
			lBarRatio = PubF.CalBarRatio(num, 100);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar4, 456, 311, lBarRatio, 1);
			lBarRatio = PubF.CalBarRatio(gHORTurnRound[gCurHORNo], 100);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar3_5, 456, 311, lBarRatio, 1);
		}
		// Same two-layer bar, with gHORHC as the tripled bonus and gHORControl as the base.
		if (lShrinkOn==1) {
			num = 80 + gHORHB[gCurHORNo] + gHORHC[gCurHORNo] * 3;
			if (num > 100) {
				num = 100;
			}
			lBarRatio = PubF.CalBarRatio(num, 100);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar4, 456, 341, lBarRatio, 1);
			lBarRatio = PubF.CalBarRatio(80, 100);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar3_5, 456, 341, lBarRatio, 1);
		} else {
			num = gHORControl[gCurHORNo] + gHORHB[gCurHORNo] + gHORHC[gCurHORNo] * 3;
			if (num > 100) {
				num = 100;
			}
			lBarRatio = PubF.CalBarRatio(num, 100);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar4, 456, 341, lBarRatio, 1);
			lBarRatio = PubF.CalBarRatio(gHORControl[gCurHORNo], 100);
			PubF.DrawSimpleTexturePartial(TexHI_info1_bar3_5, 456, 341, lBarRatio, 1);
		}
		break;
	case 2:
		PubF.DrawSimpleTexture(TexHI_SpecTrain_table_2, 321, 160);
		PubF.DrawTextWrap(TxtF.TXT_ExtendLifeDetail, 342, 173, 274, 76, TxtF.gFont_08_08_J, Color.red, PubF.gDefaultColor, 4);
		PubF.DrawText(TxtF.TXT_Age, 336, 258, 122, 28, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(PubF.CStr(gHORAge[gCurHORNo]), 458, 256, 84, 28, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
		PubF.DrawText("->", 531, 256, 20, 28, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
		if (lShrinkOn==1) {
			// In the preview state the first character of gHORPeriod sets a cap on the age drawn
			// after the arrow: "1" shows 6 once age is 8 or more, "2" shows 7 from 9, "3" shows 8
			// from 10, and younger horses show their current age; for example period "2" with age
			// 9 shows a yellow 7. Any other character draws nothing after the arrow.
			string text = PubF.Left(gHORPeriod[gCurHORNo], 1);
			if (text=="1") {
				if (gHORAge[gCurHORNo] >= 8) {
					PubF.DrawText("6", 544, 256, 84, 28, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				} else {
					PubF.DrawText(PubF.CStr(gHORAge[gCurHORNo]), 544, 256, 84, 28, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				}
			} else if (text=="2") {
				if (gHORAge[gCurHORNo] >= 9) {
					PubF.DrawText("7", 544, 256, 84, 28, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				} else {
					PubF.DrawText(PubF.CStr(gHORAge[gCurHORNo]), 544, 256, 84, 28, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				}
			} else if (text=="3") {
				if (gHORAge[gCurHORNo] >= 10) {
					PubF.DrawText("8", 544, 256, 84, 28, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				} else {
					PubF.DrawText(PubF.CStr(gHORAge[gCurHORNo]), 544, 256, 84, 28, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				}
			}
		}
		break;
	case 3:
		PubF.DrawSimpleTexture(TexHI_buy_fire_table, 321, 160);
		PubF.DrawTextWrap(TxtF.TXT_BlueFireDetail, 342, 239, 274, 68, TxtF.gFont_08_08_J, Color.red, PubF.gDefaultColor, 4);
		// Animation frames run 1 to 8, so a zero index is moved to 1 and TexMM_OnFireC[0] is never
		// drawn.
		if (lMinimapOnFireNo==0) {
			lMinimapOnFireNo = 1;
		}
		lMinimapOnFireInterval += RunV.gTimeElapsed;
		if (lMinimapOnFireInterval>60) {
			// The modulo keeps the leftover time, but the frame advances by only one step even if
			// several 60-unit periods passed, wrapping from 8 back to 1.
			lMinimapOnFireInterval %= 60.0f;
			lMinimapOnFireNo++;
			if (lMinimapOnFireNo>8) {
				lMinimapOnFireNo = 1;
			}
		}
		PubF.DrawSimpleTexture(TexMM_OnFireC[lMinimapOnFireNo], 340, 173);
		break;
	}
}
public virtual void  Draw_SelectFlag (){
	PubF.DrawSimpleTexture(TexLO_flag_box, 206, 175);
	PubF.DrawText(TxtF.TXT_SelectRegion, 215, 182, 426, 30, TxtF.gFont_08_08, Color.white, PubF.gDefaultColor, 4);
	// The centre slot shows entry lStartFlagNo + 1 of Texflag and lFlagName, and the neighbours
	// use the entries one below and one above it.
	PubF.DrawName(TxtF.TXT_DisplayLangOnly[getLocationLang(lStartFlagNo + 1)], 215, 315, 426, 30, 6, Color.white, PubF.gDefaultColor, 4);
	PubF.DrawSimpleTexture(TexLO_flag_frame, 236, 214);
	PubF.DrawSimpleTexture(TexLO_flag_frame, 364, 214);
	PubF.DrawSimpleTexture(TexLO_flag_frame, 492, 214);
	PubF.DrawSimpleTexture(Texflag[lStartFlagNo + 1], 388, 222);
	PubF.DrawName(lFlagName[lStartFlagNo + 1], 370, 278, 116, 28, 6, Color.yellow, PubF.gDefaultColor, 4);
	// The gray tint applies to the neighbour flags and is reset before the highlight and confirm
	// button so those keep their normal colour.
	GUI.color = Color.gray;
	// The left neighbour is drawn only when lStartFlagNo is above zero, so index 0 of Texflag is
	// never shown there.
	if (lStartFlagNo>0) {
		PubF.DrawSimpleTexture(Texflag[lStartFlagNo], 260, 222);
		PubF.DrawName(lFlagName[lStartFlagNo], 242, 278, 116, 28, 6, Color.gray, Color.gray, 4);
	}
	// The right neighbour is drawn only when index lStartFlagNo + 2 exists in Texflag; the right
	// arrow on the later check uses the same bound.
	if (lStartFlagNo + 2 <= Texflag.Length - 1) {
		PubF.DrawSimpleTexture(Texflag[lStartFlagNo + 2], 516, 222);
		PubF.DrawName(lFlagName[lStartFlagNo + 2], 498, 278, 116, 28, 6, Color.gray, Color.gray, 4);
	}
	GUI.color = PubF.gDefaultColor;
	PubF.DrawSimpleTexture(TexLO_flag_selected_light, 364, 214);
	PubF.DrawSimpleTexture(TexLO_flag_confirm_btn, 378, 360);
	PubF.DrawText("OK", 388, 370, 80, 40, TxtF.gFont_12_12_2, Color.yellow, PubF.gDefaultColor, 4);
	if (lStartFlagNo>0) {
		PubF.DrawSimpleTexture(TexLO_flag_arrow_L, 221, 251);
	}
	if (lStartFlagNo < Texflag.Length - 2) {
		PubF.DrawSimpleTexture(TexLO_flag_arrow_R, 621, 251);
	}
}
public virtual void  Draw_Adv (){
	PubF.DrawSimpleTexture(Texingame_ad, 130, 125);
}
/// <summary>
/// Pages hold ten horses, numbered from 1: horse 20 gives 2 * 10 - 9 = 11 (page 11 to 20), horse 23
/// gives 2 * 10 + 1 = 21, and horse 0 falls back to 1.
/// </summary>
public static void  CalHorseListStartNo (){
	if (gCurHORNo==0) {
		gHorseListStartNo = 1;
	} else if (gCurHORNo % 10==0) {
		gHorseListStartNo = (int)(PubF.Int(gCurHORNo / 10) * 10 - 9);
	} else {
		gHorseListStartNo = (int)(PubF.Int(gCurHORNo / 10) * 10 + 1);
	}
}
public static void  Display_UserInfoBar (){
	// Each readout is the sum of two counters, such as gUserINT plus gUserJINT, drawn in one
	// right-hand column at x 865.
	PubF.DrawText(PubF.CStr(gUserINT + gUserJINT), 865, 236, 83, 26, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
	PubF.DrawText(PubF.CStr(gUserG1 + gUserJG1), 865, 287, 83, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
	PubF.DrawText(PubF.CStr(gUserG2 + gUserJG2), 865, 337, 83, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
	PubF.DrawText(PubF.CStr(gUserG3 + gUserJG3), 865, 388, 83, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
}
public static void  Draw_Credits (){
	PubF.DrawText(PubF.CStr(gCoin), 865, 460, 83, 26, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
	PubF.DrawText(PubF.CStr(gCredits), 865, 531, 83, 26, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
}
public static void  DisplaySystemInfo (){
}
}
