/*
 * Draws one of two friend-ranking screens on each GUI pass, chosen by lFDScreen: a paged ten-row
 * table of friends' records whose columns follow gFDRecordMode, or a two-column grid of cup races
 * filtered by lCupWinClass and lCupWinINT. After either screen, the add-friend overlay either
 * polls the on-screen keyboard through InputMemberIDProcess or shows the ID typed so far.
 * InputUserNameProcess polls the same keyboard to commit a new user name, checks it with
 * CheckUserName, and then saves through HorseInfoF. Both keyboard methods read lKeyboard on every
 * call and clear lShowKeyboard when input ends, which stops Draw_FriendRanking from calling
 * InputMemberIDProcess again.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class UserInfoF : MonoBehaviour
{
	/// <summary>
	/// Rebuilds the whole screen on every call from shared fields; it keeps no state of its own
	/// between calls apart from the textures it loads lazily.
	/// </summary>
	public virtual void Draw_FriendRanking()
	{
		// on is only the constant true, so comparing with on is the same as testing the flag
		// itself.
		var on = true;
		int i = 0, idx = 0, row = 0, rowBase = 0, xOffset = 0;
		// Zero selects the paged friend table; any other value selects the cup-win grid.
		if (lFDScreen == 0)
		{
			// Only bg1 is checked, so all three background pieces load together the first time
			// this screen is drawn.
			if (TexUD_Friend_bg1 == null)
			{
				TexUD_Friend_bg1 = (Texture)Resources.Load("UD_Friend_bg1");
				TexUD_Friend_bg2 = (Texture)Resources.Load("UD_Friend_bg2");
				TexUD_Friend_bg3 = (Texture)Resources.Load("UD_Friend_bg3");
			}
			PubF.DrawSimpleTexture(TexUD_Friend_bg1, 0, 0);
			// Ten strips at y = 92 + (i - 1) * 46 put the last at 506, and 506 + 46 = 552 is where
			// the bottom piece starts.
			for (i = 1; i <= 10; i++) PubF.DrawSimpleTexture(TexUD_Friend_bg2, 0, 92 + (i - 1) * 46);
			PubF.DrawSimpleTexture(TexUD_Friend_bg3, 0, 552);
			HorseInfoF.DrawLogoBar();
			HorseInfoF.DrawButtonBar2();
			PubF.DrawSimpleTexture(TexUD_btn_Time, 860, 75);
			PubF.DrawSimpleTexture(TexUD_btn_jockey_AIxMyself, 860, 141);
			PubF.DrawSimpleTexture(TexUD_btn_add_fds2, 860, 207);
			// An empty Facebook ID shows the login button, with a number tag on it when
			// gUserRegFBCoin is above zero; otherwise the logout button is shown.
			if (HorseInfoF.gUserFacebookID == string.Empty)
			{
				PubF.DrawSimpleTexture(TexUD_btn_FB, 860, 273);
				if (HorseInfoF.gUserRegFBCoin > 0) PubF.DrawSimpleTexture(TexHI_number_tag[1], 858, 272);
			}
			else PubF.DrawSimpleTexture(TexUD_btn_FB_logout, 860, 273);
			// The title follows gFDRecordMode 0 to 5; any other mode draws no title and no figures
			// in the rows.
			if (gFDRecordMode == 0) PubF.DrawText(TxtF.BTN_FacebookRecord + " - " + TxtF.TXT_RecordTimeAI, 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
			else if (gFDRecordMode == 1) PubF.DrawText(TxtF.BTN_FacebookRecord + " - " + TxtF.TXT_RecordTimeMe, 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
			else if (gFDRecordMode == 2) PubF.DrawText(TxtF.TXT_ChampTitle, 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
			else if (gFDRecordMode == 3) PubF.DrawText(TxtF.TXT_JChampTitle, 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
			else if (gFDRecordMode == 4)
			{
				// Cup modes 4 and 5 also draw the extra header texture for the added total column.
				PubF.DrawText(TxtF.TXT_CupChampTitle, 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
				PubF.DrawSimpleTexture(TexUD_total_title, 323, 50);
			}
			else if (gFDRecordMode == 5)
			{
				PubF.DrawText(TxtF.TXT_JCupChampTitle, 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
				PubF.DrawSimpleTexture(TexUD_total_title, 323, 50);
			}
			PubF.DrawText(TxtF.TXT_FacebookFriend, 75, 52, 244, 36, TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
			// Shows ranks gRankingStart to gRankingStart + 9, so gFBRecordSortID must have at
			// least gRankingStart + 10 entries. Each row sits at 98 + (i - gRankingStart) * 46;
			// for example, with a start of 11, rank 13 is drawn at y 190.
			for (i = gRankingStart; i <= gRankingStart + 9; i++)
			{
				// gFBRecordSortID maps a display rank to a record index, and every per-friend
				// array below is read through that index.
				idx = gFBRecordSortID[i];
				// The printed number is the rank i, not the row offset.
				PubF.DrawText(PubF.CStr((object)(i)), 19, 98 + (i - gRankingStart) * 46, 50, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				// A record whose user ID is zero or below leaves an empty row with only its rank
				// number.
				if (gFBRecordUserID[idx] > 0)
				{
					// The player's own row gets the highlight bar under its cells.
					if (gFBRecordUserID[idx] == HorseInfoF.gUserID) PubF.DrawSimpleTexture(TexUD_ranking_palyer_bar, 15, 97 + (i - gRankingStart) * 46);
					// Only when lFBGetPic is 2 is the friend's texture used, and even then it
					// falls back to TexUD_TP_PIC if it is null or under 30 pixels on either side.
					if (lFBGetPic[idx] == 2)
					{
						if (gFBRecordTex[idx] != null && gFBRecordTex[idx].width >= 30 && gFBRecordTex[idx].height >= 30)
							GUI.DrawTexture(PubF.ARect(75, 98 + (i - gRankingStart) * 46, 37, 37), gFBRecordTex[idx], ScaleMode.StretchToFill, true, 0);
						else GUI.DrawTexture(PubF.ARect(75, 98 + (i - gRankingStart) * 46, 37, 37), TexUD_TP_PIC, ScaleMode.StretchToFill, true, 0);
					}
					else GUI.DrawTexture(PubF.ARect(75, 98 + (i - gRankingStart) * 46, 37, 37), TexUD_TP_PIC, ScaleMode.StretchToFill, true, 0);
					PubF.DrawName(gFBRecordName[idx], 120, 97 + (i - gRankingStart) * 46, 268, 37, 1, Color.white, PubF.gDefaultColor, 3);
					// Five numeric columns sit at x 328, 417, 506, 595 and 684, 89 apart; a zero
					// or negative value leaves its cell blank.
					if (gFDRecordMode == 0)
					{
						if (gFBRecordINT[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordINT[idx])), 328, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
						if (gFBRecordG1[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordG1[idx])), 417, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordG2[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordG2[idx])), 506, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordG3[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordG3[idx])), 595, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordRace[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordRace[idx])), 684, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.gray, PubF.gDefaultColor, 4);
					}
					else if (gFDRecordMode == 1)
					{
						if (gFBRecordJINT[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordJINT[idx])), 328, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
						if (gFBRecordJG1[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordJG1[idx])), 417, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordJG2[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordJG2[idx])), 506, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordJG3[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordJG3[idx])), 595, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordJRace[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordJRace[idx])), 684, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.gray, PubF.gDefaultColor, 4);
					}
					else if (gFDRecordMode == 2)
					{
						// In the champion modes the yellow highlight moves from the first column
						// to the second.
						if (gFBRecordChampINT[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordChampINT[idx])), 328, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordChampG1[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordChampG1[idx])), 417, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
						if (gFBRecordChampG2[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordChampG2[idx])), 506, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordChampG3[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordChampG3[idx])), 595, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordChampRace[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordChampRace[idx])), 684, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.gray, PubF.gDefaultColor, 4);
					}
					else if (gFDRecordMode == 3)
					{
						if (gFBRecordChampJINT[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordChampJINT[idx])), 328, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordChampJG1[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordChampJG1[idx])), 417, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
						if (gFBRecordChampJG2[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordChampJG2[idx])), 506, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordChampJG3[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordChampJG3[idx])), 595, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordChampJRace[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordChampJRace[idx])), 684, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.gray, PubF.gDefaultColor, 4);
					}
					else if (gFDRecordMode == 4)
					{
						// In cup modes the total takes the first column and the other fields move
						// one column right, so G3, not a race count, fills the last gray slot.
						if (gFBRecordCupChampTotal[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordCupChampTotal[idx])), 328, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
						if (gFBRecordCupChampINT[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordCupChampINT[idx])), 417, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordCupChampG1[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordCupChampG1[idx])), 506, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordCupChampG2[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordCupChampG2[idx])), 595, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordCupChampG3[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordCupChampG3[idx])), 684, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.gray, PubF.gDefaultColor, 4);
					}
					else if (gFDRecordMode == 5)
					{
						if (gFBRecordCupChampJTotal[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordCupChampJTotal[idx])), 328, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
						if (gFBRecordCupChampJINT[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordCupChampJINT[idx])), 417, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordCupChampJG1[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordCupChampJG1[idx])), 506, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordCupChampJG2[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordCupChampJG2[idx])), 595, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
						if (gFBRecordCupChampJG3[idx] > 0) PubF.DrawText(PubF.CStr((object)(gFBRecordCupChampJG3[idx])), 684, 98 + (i - gRankingStart) * 46, 80, 37, TxtF.gFont_1_1_2, Color.gray, PubF.gDefaultColor, 4);
					}
					// Every filled row except the player's own gets a delete button.
					if (gFBRecordUserID[idx] != HorseInfoF.gUserID) PubF.DrawSimpleTexture(TexUD_btn_Delete_Fds, 769, 97 + (i - gRankingStart) * 46);
				}
			}
			// Only the box and labels are drawn here; the ID field itself is drawn near the end,
			// after both screens.
			if (lFDAddFriend == 1)
			{
				PubF.DrawSimpleTexture(TexUD_add_fds_box, 542, 43);
				PubF.DrawText(TxtF.TXT_AddFriend, 571, 60, 261, 57, TxtF.gFont_09_09, Color.yellow, PubF.gDefaultColor, 3);
				PubF.DrawText(TxtF.TXT_FriendLoginID, 567, 132, 261, 36, TxtF.gFont_09_09, Color.white, PubF.gDefaultColor, 4);
			}
			if (lSelectFriendRanking == on)
			{
				// The jockey buttons appear only when LangF.gOpenJockey is set; the three AI
				// buttons are always shown in the popup.
				PubF.DrawSimpleTexture(TexUD_btn_jockey_AIxMyself_box, 442, 133);
				if (LangF.gOpenJockey == on)
				{
					PubF.DrawSimpleTexture(TexUD_btn_Jockey, 459, 170);
					PubF.DrawSimpleTexture(TexUD_btn_jockey_myself_CUP, 653, 170);
					PubF.DrawSimpleTexture(TexUD_btn_jockey_myself_TIME, 459, 231);
				}
				PubF.DrawSimpleTexture(TexUD_btn_AI, 556, 170);
				PubF.DrawSimpleTexture(TexUD_btn_jockey_AI_CUP, 750, 170);
				PubF.DrawSimpleTexture(TexUD_btn_jockey_AI_TIME, 556, 231);
			}
		}
		else
		{
			// Same lazy loading as the friend table: bg1 stands for all three pieces.
			if (TexUD_ranking2_bg1 == null)
			{
				TexUD_ranking2_bg1 = (Texture)Resources.Load("UD_ranking2_bg1");
				TexUD_ranking2_bg2 = (Texture)Resources.Load("UD_ranking2_bg2");
				TexUD_ranking2_bg3 = (Texture)Resources.Load("UD_ranking2_bg3");
			}
			PubF.DrawSimpleTexture(TexUD_ranking2_bg1, 0, 0);
			// Nine strips at 174 + (i - 1) * 42 end at 510 + 42 = 552, where the bottom piece
			// starts.
			for (i = 1; i <= 9; i++) PubF.DrawSimpleTexture(TexUD_ranking2_bg2, 0, 174 + (i - 1) * 42);
			PubF.DrawSimpleTexture(TexUD_ranking2_bg3, 0, 552);
			HorseInfoF.DrawLogoBar();
			HorseInfoF.DrawButtonBar2();
			if (LangF.gOpenJockey == on) PubF.DrawSimpleTexture(TexUD_ranking2_btn, 427, 472);
			PubF.DrawSimpleTexture(TexUD_btn_Table, 860, 75);
			PubF.DrawSimpleTexture(TexUD_btn_Exchange, 860, 141);
			if (LangF.gOpenJockey == on)
			{
				// When lCupSelect is 2 the left button is dimmed and the Me label is grayed; any
				// other value dims the right button and grays the AI label.
				if (lCupSelect == 2)
				{
					PubF.DrawSimpleTexture(TexUD_ranking2_btn_L_dark, 437, 483);
					PubF.DrawText(TxtF.BTN_CupWinMe, 451, 488, 173, 51, TxtF.gFont_11_11_J, Color.gray, PubF.gDefaultColor, 4);
					PubF.DrawText(TxtF.BTN_CupWinAI, 647, 488, 173, 51, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 4);
				}
				else
				{
					PubF.DrawSimpleTexture(TexUD_ranking2_btn_R_dark, 635, 483);
					PubF.DrawText(TxtF.BTN_CupWinMe, 451, 488, 173, 51, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 4);
					PubF.DrawText(TxtF.BTN_CupWinAI, 647, 488, 173, 51, TxtF.gFont_11_11, Color.gray, PubF.gDefaultColor, 4);
				}
			}
			PubF.DrawText(TxtF.TXT_FacebookFriend + " " + TxtF.BTN_FullCupWin, 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
			// Four tabs sit at x 18, 223, 428 and 633, and the three not selected are drawn dark:
			// class 8 with INT 1 leaves tab 1 lit, 8 with 0 tab 2, 7 tab 3, and 6 tab 4. Any other
			// combination darkens none.
			if (lCupWinClass == 8 && lCupWinINT == 1)
			{
				PubF.DrawSimpleTexture(TexUD_ranking2_btn2_dark, 223, 50);
				PubF.DrawSimpleTexture(TexUD_ranking2_btn3_dark, 428, 50);
				PubF.DrawSimpleTexture(TexUD_ranking2_btn4_dark, 633, 50);
			}
			if (lCupWinClass == 8 && lCupWinINT == 0)
			{
				PubF.DrawSimpleTexture(TexUD_ranking2_btn1_dark, 18, 50);
				PubF.DrawSimpleTexture(TexUD_ranking2_btn3_dark, 428, 50);
				PubF.DrawSimpleTexture(TexUD_ranking2_btn4_dark, 633, 50);
			}
			if (lCupWinClass == 7)
			{
				PubF.DrawSimpleTexture(TexUD_ranking2_btn1_dark, 18, 50);
				PubF.DrawSimpleTexture(TexUD_ranking2_btn2_dark, 223, 50);
				PubF.DrawSimpleTexture(TexUD_ranking2_btn4_dark, 633, 50);
			}
			if (lCupWinClass == 6)
			{
				PubF.DrawSimpleTexture(TexUD_ranking2_btn1_dark, 18, 50);
				PubF.DrawSimpleTexture(TexUD_ranking2_btn2_dark, 223, 50);
				PubF.DrawSimpleTexture(TexUD_ranking2_btn3_dark, 428, 50);
			}
			// row counts only the races that match, so it differs from the race index i, which is
			// still the number printed.
			row = 0;
			// Index 0 of gRaceList is skipped. Fields 6 and 7 of each entry are turned into
			// strings, passed through PubF.Val, and compared with the selected class and INT.
			for (i = 1; i < ComHorseF.gRaceList.Length; i++)
			{
				if (PubF.Val((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(i, 6), typeof(string))) == lCupWinClass)
				{
					if (PubF.Val((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(i, 7), typeof(string))) == lCupWinINT)
					{
						row++;
						// The first ten matches fill the left column; from the eleventh on, the
						// right column is used, 416 pixels over. Match 3 lands at y 132 + 2 * 42 =
						// 216, and match 11 at y 132 in the right column. Matches past 20 keep
						// going down the right column.
						if (row >= 11)
						{
							xOffset = 416;
							rowBase = 11;
						}
						else
						{
							xOffset = 0;
							rowBase = 1;
						}
						PubF.DrawSimpleTexture(TexUD_ranking2_bar, 17 + xOffset, 132 + (row - rowBase) * 42);
						// gFBAI selects the first dimension of the cup-win arrays. A time above
						// zero counts as a recorded win; otherwise the race number and name are
						// drawn in gray with no time.
						if (gFBCupWinTime[gFBAI, i] > 0)
						{
							PubF.DrawText(PubF.CStr((object)(i)), 19 + xOffset, 133 + (row - rowBase) * 42, 27, 37, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
							// lFBCupWinShow picks the middle cell: 0 shows the race name, 1 the
							// winner's picture and name, 2 the horse name, and any other value the
							// jockey name.
							if (lFBCupWinShow == 0)	PubF.DrawText((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(i, PubF.gRaceListArrID), typeof(string)), 58 + xOffset, 133 + (row - rowBase) * 42, 284, 37, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 3);
							else if (lFBCupWinShow == 1)
							{
								GUI.DrawTexture(PubF.ARect(53 + xOffset, 133 + (row - rowBase) * 42, 37, 37), getFBListTex(gFBCupWinFBID[gFBAI, i]), ScaleMode.StretchToFill, true, 0);
								// The index returned by FindNameandFBID for the winner's user ID
								// is used directly to read gFBRecordName.
								PubF.DrawName(gFBRecordName[FindNameandFBID(gFBCupWinUserID[gFBAI, i])], 95 + xOffset, 133 + (row - rowBase) * 42, 248, 37, 1, Color.yellow, PubF.gDefaultColor, 3);
							}
							else if (lFBCupWinShow == 2) PubF.DrawText(TxtF.TXT_HorseName + ":" + ComHorseF.getHorseValue(gFBCupWinHORID[gFBAI, i], PubF.gHorseArrID), 58 + xOffset, 133 + (row - rowBase) * 42, 284, 37, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 3);
							else PubF.DrawText(TxtF.TXT_JockeyName + ":" + ComHorseF.getJockeyValue(gFBCupWinJockeyID[gFBAI, i], PubF.gJockeyArrID), 58 + xOffset, 133 + (row - rowBase) * 42, 284, 37, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 3);
							// The stored time is formatted by RunF.DispRacTime with argument 2.
							PubF.DrawText(RunF.DispRacTime(gFBCupWinTime[gFBAI, i], 2), 329 + xOffset, 133 + (row - rowBase) * 42, 103, 37, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
						}
						else
						{
							PubF.DrawText(PubF.CStr((object)(i)), 19 + xOffset, 133 + (row - rowBase) * 42, 27, 37, TxtF.gFont_08_1_2, Color.gray, PubF.gDefaultColor, 4);
							PubF.DrawText((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(i, PubF.gRaceListArrID), typeof(string)), 58 + xOffset, 133 + (row - rowBase) * 42, 284, 37, TxtF.gFont_1_1, Color.gray, PubF.gDefaultColor, 3);
						}
					}
				}
			}
		}
		// The page arrows belong only to the friend table. The left arrow shows when gRankingStart
		// is above 10 and the right while it is 81 or below, so a start of 1 shows only the right
		// arrow and 91 only the left.
		if (lFDScreen == 0)
		{
			if (gRankingStart > 10) PubF.DrawSimpleTexture(TexUD_ranking_page_L, 38, 4);
			if (gRankingStart <= 81) PubF.DrawSimpleTexture(TexUD_ranking_page_R, 772, 4);
		}
		// Checked on both screens, so the ID field can appear over the cup grid too, even though
		// its box is drawn only on the friend table.
		if (lFDAddFriend == 1)
		{
			// While the keyboard is up, InputMemberIDProcess draws the field itself; otherwise the
			// last typed ID is shown as it stands.
			if (lShowKeyboard == on) InputMemberIDProcess();
			else PubF.DrawText(InputMemberID, 570, 180, 253, 38, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
		}
	}

	/// <summary>
	/// Handles three keyboard states on each call: finished, closed without finishing, or still
	/// open for editing.
	/// </summary>
	public virtual void InputUserNameProcess()
	{
		bool yes = true;
		if (lKeyboard.done)
		{
			// Only a finished entry that passes CheckUserName is committed; a failed one shows a
			// message and restores the old name.
			if (CheckUserName(InputUserName) == yes)
			{
				HorseInfoF.getUserCredits();
				// The stored name is the number PubF.gLang as text, followed by the typed name;
				// with gLang 2 and "Ann" it becomes "2Ann".
				HorseInfoF.gUserName = PubF.CStr((object)(PubF.gLang)) + InputUserName;
				// The saves run in this order after the name is set, so each of them writes the
				// new name.
				HorseInfoF.SaveUserInfo();
				HorseInfoF.ReEncodeData();
				HorseInfoF.SaveSecurityInfo();
				HorseInfoF.SaveSystemInfo();
				HorseInfoF.DataSave();
				// When gUserRegInfoCoin is above zero, a "U03" connection is queued by showing the
				// connect bar and resetting its interval.
				if (HorseInfoF.gUserRegInfoCoin > 0)
				{
					DataProcF.gShowConnectBar = true;
					DataProcF.gConnectBarInterval = 0;
					DataProcF.gConnectType = "U03";
				}
			}
			else
			{
				// Shows a single-message box with the length error.
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_UserNameLength;
				HorseInfoF.gUserName = InputOldUserName;
			}
			// Cleared after both outcomes, so the keyboard is polled only once after it finishes.
			lShowKeyboard = false;
		}
		else if (!(lKeyboard.active))
		{
			// A keyboard closed without finishing discards the edit and restores the old name.
			HorseInfoF.gUserName = InputOldUserName;
			lShowKeyboard = false;
		}
		else if ((lKeyboard as TouchScreenKeyboard) != null)
		{
			// While the keyboard is open, its text is copied on every call and drawn as a preview
			// with the same language prefix that is saved.
			InputUserName = lKeyboard.text;
			PubF.DrawName(PubF.CStr((object)(PubF.gLang)) + InputUserName, 240, 43, 355, 36, 2, Color.white, PubF.gDefaultColor, 3);
		}
	}

	/// <summary>
	/// Unlike the name input, finishing and closing both commit the typed ID to gInputMemberID, and
	/// both stop the polling.
	/// </summary>
	public virtual void InputMemberIDProcess()
	{
		if (lKeyboard.done)
		{
			gInputMemberID = InputMemberID;
			lShowKeyboard = false;
		}
		else if (!(lKeyboard.active))
		{
			gInputMemberID = InputMemberID;
			lShowKeyboard = false;
		}
		else if ((lKeyboard as TouchScreenKeyboard) != null)
		{
			// The ID is upper-cased while typing, so both the preview and the committed value are
			// in upper case.
			InputMemberID = lKeyboard.text.ToUpper();
			PubF.DrawText(InputMemberID, 570, 180, 253, 38, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
		}
	}

	/// <summary>
	/// The length limit depends on PubF.gLang: languages 1 and 3 allow up to 20, languages 2 and 4
	/// up to 4, and any other language has no length limit.
	/// </summary>
	public virtual bool CheckUserName(string lName)
	{
		bool ok = true;
		// The literal "<unknown>" is rejected whatever its language.
		if (lName == "<unknown>") ok = false;
		else if (PubF.gLang == 1) { if (PubF.Len(lName) > 20) ok = false; }
		else if (PubF.gLang == 2) { if (PubF.Len(lName) > 4) ok = false; }
		else if (PubF.gLang == 3) { if (PubF.Len(lName) > 20) ok = false; }
		else if (PubF.gLang == 4) { if (PubF.Len(lName) > 4) ok = false; }
		// Returns true unless the name was rejected above.
		return ok;
	}
}
