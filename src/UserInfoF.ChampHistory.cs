/*
 * Computes a cup championship score for one race and draws three paged, ten-row tables: the
 * trainer or jockey championship history, the cup (total) championship history, and the world
 * ranking for trainers or jockeys. CalCupChampScore is a static lookup. It reads one placing digit
 * from a 60-character string and combines it with two columns of the race list to pick a point
 * value. The three Draw methods share one layout: three textures loaded on first use, ten row
 * strips 46 pixels apart, the logo and button bars, then text cells read from parallel static
 * arrays. All three take gRankingStart as the index of the first row shown and use it to decide
 * which page arrows appear, so the caller sets it, and the mode field each method checks, before
 * drawing.
 */
using System;
using UnityEngine;

public partial class UserInfoF : MonoBehaviour
{
	/// <summary>
	/// Returns 0 unless lStr is exactly 60 characters. Otherwise the digit at position lRacNo picks
	/// a row of the point table, and race list columns 6 and 7 pick the column. The columns are:
	/// column 6 = 8 with column 7 = 1; column 6 = 8 otherwise; column 6 = 7; anything else. By
	/// digit, 1 gives 40/25/15/10, 2 gives 20/12/8/6, 3 gives 12/8/6/4, 4 gives 6/4/3/2, and any
	/// other nonzero value 5/3/2/1. Example: digit 2, column 6 = 8 and column 7 = 1 gives 20.
	/// </summary>
	public static int CalCupChampScore( String lStr, int lRacNo)
	{
		
		// The result stays 0 for a string of the wrong length and for a 0 digit, so both count as
		// no points.
		int CalCupChampScore =0;
		
		 int M =0;
		
		   // This length check is the only guard on lStr. lRacNo must already be a position inside
		   // the 60 characters and a valid race list row, because the same number indexes both.
		   if (PubF.Len((string)(lStr)) ==60) 
		   {
		        // One character at position lRacNo, as cut by PubF.Mid and converted by PubF.Val,
		        // becomes the placing digit M.
		        M= (int)PubF.Val(PubF.Mid(lStr, lRacNo, 1));
	            if (M ==0) 
		                CalCupChampScore =0;
	            else if (M ==1) 
	            {
                    // Every branch compares column 6 first against 8 and then against 7, and reads
                    // column 7 only when column 6 is 8. So 8 always outranks 7, and 7 outranks any
                    // other value.
                    if (PubF.Val((string)(ComHorseF.getRaceListValue(( lRacNo), 6)))==8) 
	                {
                        // Inside the column 6 = 8 case, column 7 equal to 1 gives the row's top
                        // value (40 here) and anything else gives the second (25).
                        if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 7)))==1) 
	                        CalCupChampScore =40;
	                    else
		                    CalCupChampScore =25;
	                } 
	                else
	                {
                        // Column 6 is fetched again rather than reused. If it is 7 the third value
                        // (15) applies, otherwise the lowest (10).
                        if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 6)))==7) 
	                        CalCupChampScore =15;
	                    else
		                    CalCupChampScore =10;
	                }
	            } 
	            else if (M ==2) 
	            {
                    // Digit 2 uses the same checks with values 20, 12, 8 and 6.
                    if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 6)))==8) 
	                {
                        if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 7)))==1) 
	                        CalCupChampScore =20;
	                    else
		                    CalCupChampScore =12;
	                } 
	                else
	                {
                        if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 6)))==7) 
	                        CalCupChampScore =8;
	                    else
		                    CalCupChampScore =6;
	                }
	            } 
	            else if (M ==3) 
	            {
                    // Digit 3 uses the same checks with values 12, 8, 6 and 4.
                    if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 6)))==8) 
	                {
                        if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 7)))==1) 
	                        CalCupChampScore =12;
	                    else
		                    CalCupChampScore =8;
	                } 
	                else
	                {
                        if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 6)))==7) 
	                        CalCupChampScore =6;
	                    else
		                    CalCupChampScore =4;
	                }
	            } 
	            else if (M ==4) 
	            {
                    // Digit 4 uses the same checks with values 6, 4, 3 and 2.
                    if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 6)))==8) 
	                {
                        if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 7)))==1) 
	                        CalCupChampScore =6;
	                    else
		                    CalCupChampScore =4;
	                } 
	                else
	                {
                        if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 6)))==7) 
	                        CalCupChampScore =3;
	                    else
		                    CalCupChampScore =2;
	                }
	            }
	            else
	            {
                    // Reached for any M other than 0 to 4, for example 5. It gives 5, 3, 2 or 1 in
                    // the same column order.
                    if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 6)))==8) 
	                {
                        if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 7)))==1)
		                    CalCupChampScore =5;
	                    else
		                    CalCupChampScore =3;
	                } 
	                else
	                {
                        if (PubF.Val((string)(ComHorseF.getRaceListValue(lRacNo, 6)))==7) 
	                        CalCupChampScore =2;
	                    else
		                    CalCupChampScore =1;
	                }
		        }
		   }
		  // Worked trace: a 60-character lStr with '1' at lRacNo and column 6 = 7 returns 15.
		  return CalCupChampScore;
	}

	//'チャンプヒストリー------------
	//'------------------------------------------------
	public void Draw_ChampHistory()
	{
		// lChampHistoryType 1 selects the trainer arrays (gChampHistory...) and any other value
		// the jockey arrays (gJChampHistory...). isContinue is always true, so the later test only
		// asks whether LangF.gOpenJockey is true.
		bool isContinue=true;

		int i=0;
		// Only the first texture is checked. All three are loaded together on the first call and
		// reused on later frames.
		if (TexUD_history1==null){
			TexUD_history1=((Texture)(Resources.Load("UD_history1")));
			TexUD_history2=((Texture)(Resources.Load("UD_history2")));
			TexUD_history3=((Texture)(Resources.Load("UD_history3")));
		}

		// The header texture is drawn at the top-left corner, and everything after it is drawn
		// over it.
		PubF.DrawSimpleTexture(TexUD_history1, (int)(int)(0), (int)(int)(0));
		// The loop runs i = 0 to 9 and stacks ten strips from y = 92 down to y = 92 + 9*46 = 506.
		for ( i=(int)(1-1);i<=(int)(10-1);i++)
		{
			PubF.DrawSimpleTexture(TexUD_history2, (int)(int)(0), (int)(int)((int)(92)+i*46));
		}
		// 92 + 10*46 = 552, so the footer starts exactly where the tenth strip ends.
		PubF.DrawSimpleTexture(TexUD_history3, (int)(int)(0), (int)(int)(552));
		
		HorseInfoF.DrawLogoBar();
		HorseInfoF.DrawButtonBar2();
		
		// The two jockey switch buttons at x = 860 are drawn only when LangF.gOpenJockey is true.
		if (LangF.gOpenJockey == isContinue)
		{
			PubF.DrawSimpleTexture(TexUD_btn_jockey_myself_CUP, (int)(int)(860),(int)(75));
			PubF.DrawSimpleTexture(TexUD_btn_jockey_AI_CUP, (int)(int)(860), (int)(int)(141));
		}

		if (lChampHistoryType == 1)
		{        
			PubF.DrawText(TxtF.TXT_ChampHistoryTitle, (int)(8), (int)(8), (int)(833), (int)(37), TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_Trainer, (int)(131), (int)(52),(int)(345), (int)(36), TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
			
			// Shows ten consecutive entries starting at gRankingStart, with screen row i -
			// gRankingStart. Example: gRankingStart = 20 puts entry 23 on row 3 at y = 99 + 3*46 =
			// 237.
			for ( i=(int)(gRankingStart);i<=(int)(gRankingStart+9);i++)
			{
				// Only the Date array length is checked, so the Name, G1, G2, G3 and Race arrays
				// must be at least as long. Rows past the end are left as empty strips.
				if (i<UserInfoF.gChampHistoryDate.Length)
				{
					PubF.DrawText(UserInfoF.gChampHistoryDate[i], (int)(20), (int)(int)(99+(i-gRankingStart)*46), (int)(104), (int)(33), TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
					
					// The name sits one pixel higher (98) than the other cells of the row (99).
					PubF.DrawName(UserInfoF.gChampHistoryName[i], (int)(131), (int)(int)(98+(i-gRankingStart)*46), (int)(344), (int)(37), 5, Color.white, PubF.gDefaultColor, 4);
					
					// Counts of zero or less are not drawn, so the cell stays blank instead of
					// showing 0.
					if (UserInfoF.gChampHistoryG1[i]>0)
					{			
						PubF.DrawText(PubF.CStr(UserInfoF.gChampHistoryG1[i]), (int)(483), (int)(int)(99+(i-gRankingStart)*46), (int)(83), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					if (UserInfoF.gChampHistoryG2[i]>0)
					{	
						PubF.DrawText(PubF.CStr(UserInfoF.gChampHistoryG2[i]), (int)(572), (int)(int)(99+(i-gRankingStart)*46), (int)(83), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					if (UserInfoF.gChampHistoryG3[i]>0)
					{	
						PubF.DrawText(PubF.CStr(UserInfoF.gChampHistoryG3[i]), (int)(661), (int)(int)(99+(i-gRankingStart)*46), (int)(83), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					if (UserInfoF.gChampHistoryRace[i]>0)
					{	
						PubF.DrawText(PubF.CStr(UserInfoF.gChampHistoryRace[i]), (int)(750), (int)(int)(99+(i-gRankingStart)*46), (int)(80), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
				}
			}
		}
		else
		{			
			// Uses the same layout and columns as the trainer branch, with the jockey title,
			// header and arrays.
			PubF.DrawText(TxtF.TXT_JChampHistoryTitle, (int)(8), (int)(8), (int)(833), (int)(37), TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_Jockey, (int)(131), (int)(52), (int)(345), (int)(36), TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
			
			for ( i=(int)(gRankingStart);i<=(int)(gRankingStart+9);i++)
			{
				if (i<UserInfoF.gJChampHistoryDate.Length)
				{
					PubF.DrawText(UserInfoF.gJChampHistoryDate[i], (int)(20), (int)(int)(99+(i-gRankingStart)*46), (int)(104), (int)(33), TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
					
					PubF.DrawName(UserInfoF.gJChampHistoryName[i], (int)(131), (int)(int)(98+(i-gRankingStart)*46), (int)(344), (int)(37), 5, Color.white, PubF.gDefaultColor, 4);
					if (UserInfoF.gJChampHistoryG1[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gJChampHistoryG1[i]), (int)(483), (int)(int)(99+(i-gRankingStart)*46), (int)(83), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					if (UserInfoF.gJChampHistoryG2[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gJChampHistoryG2[i]), (int)(572), (int)(int)(99+(i-gRankingStart)*46), (int)(83), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					if (UserInfoF.gJChampHistoryG3[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gJChampHistoryG3[i]), (int)(661), (int)(int)(99+(i-gRankingStart)*46), (int)(83), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					if (UserInfoF.gJChampHistoryRace[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gJChampHistoryRace[i]), (int)(750), (int)(int)(99+(i-gRankingStart)*46), (int)(80), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
				}
			}
		}
		
		// The left arrow appears once gRankingStart is above 10 and the right arrow while it is at
		// most 81. Between those values both show.
		if (gRankingStart>10)
		{
			PubF.DrawSimpleTexture(TexUD_ranking_page_L, (int)(38), (int)(4));
		}
		if (gRankingStart<=81)
		{
			PubF.DrawSimpleTexture(TexUD_ranking_page_R, (int)(772), (int)(4));
		}
	}
	
	
	//'トータルチャンプヒストリー--------------------------
	//'--------------------------------------------
	public void Draw_CupChampHistory()
	{      
		// Draws the cup championship history with the same frame, row geometry and paging as
		// Draw_ChampHistory, but with five numeric columns: total, INT, G1, G2 and G3.
		// lCupChampHistoryType 1 selects the trainer arrays and any other value the jockey arrays.
		bool isContinue=true;
		int i=0;
		
		// Lazy loading here is keyed on the first texture only, as in the other Draw methods.
		if (TexUD_history_total_cut1==null)
		{
			TexUD_history_total_cut1=(Texture)Resources.Load("UD_history_total_cut1");
			TexUD_history_total_cut2=(Texture)Resources.Load("UD_history_total_cut2");
			TexUD_history_total_cut3=(Texture)Resources.Load("UD_history_total_cut3");
		}		
		
		PubF.DrawSimpleTexture(TexUD_history_total_cut1, (int)(0), (int)(0));
		// Ten strips at y = 92 + i*46 for i = 0 to 9, with the footer at 552 directly below.
		for ( i=(int)(1-1); i<=(int)(10-1); i++)
		{
			PubF.DrawSimpleTexture(TexUD_history_total_cut2, (int)(int)(0), (int)(int)((int)(92)+i*46));
		}
		
		PubF.DrawSimpleTexture(TexUD_history_total_cut3, (int)(int)(0), (int)(552));
		HorseInfoF.DrawLogoBar();
		HorseInfoF.DrawButtonBar2(); //ボタンバー表示
		
		if (LangF.gOpenJockey == isContinue)
		{
			PubF.DrawSimpleTexture(TexUD_btn_jockey_myself_CUP, (int)(int)(860), (int)(75));
			PubF.DrawSimpleTexture(TexUD_btn_jockey_AI_CUP, (int)(int)(860), (int)(141));
		}
		
		if (lCupChampHistoryType==1)
		{
			PubF.DrawText(TxtF.TXT_CupChampHistoryTitle, (int)(8), (int)(8), (int)(833), (int)(37), TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_Trainer, (int)(131), (int)(52), (int)(345), (int)(36), TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
			
			for ( i=(int)(gRankingStart);i<=(int)(gRankingStart+9);i++)
			{
				// The Date array length bounds each row. The Name, Total, INT and G arrays are
				// indexed with the same i and must be at least as long.
				if (i<UserInfoF.gCupChampHistoryDate.Length)
				{
					PubF.DrawText(UserInfoF.gCupChampHistoryDate[i], (int)(20), (int)(int)(99+(i-gRankingStart)*46), (int)(104), (int)(33), TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
					
					PubF.DrawName(UserInfoF.gCupChampHistoryName[i], (int)(131), (int)(int)(98+(i-gRankingStart)*46), (int)(344), (int)(37), 5, Color.white, PubF.gDefaultColor, 4);
					// Total starts at x = 483 and is 73 wide. INT (562), G1 (632), G2 (701) and G3
					// (770) are each 61 wide.
					if (UserInfoF.gCupChampHistoryTotal[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gCupChampHistoryTotal[i]), (int)(483), (int)(int)(99+(i-gRankingStart)*46), (int)(73), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					// Zero values stay blank here, as in every count column on these pages.
					if (UserInfoF.gCupChampHistoryINT[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gCupChampHistoryINT[i]), (int)(562), (int)(int)(99+(i-gRankingStart)*46), (int)(61), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					if (UserInfoF.gCupChampHistoryG1[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gCupChampHistoryG1[i]), (int)(632), (int)(int)(99+(i-gRankingStart)*46), (int)(61), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					if (UserInfoF.gCupChampHistoryG2[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gCupChampHistoryG2[i]), (int)(701), (int)(int)(99+(i-gRankingStart)*46), (int)(61), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					if (UserInfoF.gCupChampHistoryG3[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gCupChampHistoryG3[i]), (int)(770), (int)(int)(99+(i-gRankingStart)*46), (int)(61), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
				}
			}
		}
		else
		{
			// The jockey branch mirrors the trainer one using the gJCupChampHistory arrays.
			PubF.DrawText(TxtF.TXT_JCupChampHistoryTitle, (int)(8), (int)(8), (int)(833), (int)(37), TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_Jockey, (int)(131), (int)(52), (int)(345), (int)(36), TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
			
			for ( i=(int)(gRankingStart);i<=(int)(gRankingStart+9);i++)
			{
				if (i<UserInfoF.gJCupChampHistoryDate.Length)
				{
					PubF.DrawText(UserInfoF.gJCupChampHistoryDate[i], (int)(20), (int)(int)(99+(i-gRankingStart)*46), (int)(104), (int)(33), TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
					
					PubF.DrawName(UserInfoF.gJCupChampHistoryName[i], (int)(131), (int)(int)(98+(i-gRankingStart)*46), (int)(344), (int)(37), 5, Color.white, PubF.gDefaultColor, 4);
					if (UserInfoF.gJCupChampHistoryTotal[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gJCupChampHistoryTotal[i]), (int)(483), (int)(int)(99+(i-gRankingStart)*46), (int)(73), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					if (UserInfoF.gJCupChampHistoryINT[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gJCupChampHistoryINT[i]), (int)(562), (int)(int)(99+(i-gRankingStart)*46), (int)(61), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					if (UserInfoF.gJCupChampHistoryG1[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gJCupChampHistoryG1[i]), (int)(632), (int)(int)(99+(i-gRankingStart)*46), (int)(61), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					if (UserInfoF.gJCupChampHistoryG2[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gJCupChampHistoryG2[i]), (int)(701), (int)(int)(99+(i-gRankingStart)*46), (int)(61), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
					if (UserInfoF.gJCupChampHistoryG3[i]>0)
					{
						PubF.DrawText(PubF.CStr(UserInfoF.gJCupChampHistoryG3[i]), (int)(770), (int)(int)(99+(i-gRankingStart)*46), (int)(61), (int)(33), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
					}
				}
			}
		}
		
		// Uses the same arrow limits as Draw_ChampHistory: left above 10, right up to 81.
		if (gRankingStart>10)
		{
			PubF.DrawSimpleTexture(TexUD_ranking_page_L, (int)(38), (int)(4));
		}
		
		if ((gRankingStart<=81))
		{
			PubF.DrawSimpleTexture(TexUD_ranking_page_R, (int)(772), (int)(4));
		}
	}
	
	//'ワールドランキング----------
	//'--------------------------------------------
	public void Draw_WorldRanking()
	{
		// lWorldScreen 2 shows jockeys and 1 shows trainers. Any other value draws only the frame,
		// bars, buttons and page arrows. Rows here are not checked against array length, so every
		// ranking array needs at least gRankingStart + 10 entries.
		bool isContinue=true;
		int i=0;

		// Loads the three ranking backgrounds on first use, keyed on the first one.
		if (TexUD_ranking_bg1==null){
			TexUD_ranking_bg1=((Texture)(Resources.Load("UD_ranking_bg1")));
			TexUD_ranking_bg2=((Texture)(Resources.Load("UD_ranking_bg2")));
			TexUD_ranking_bg3=((Texture)(Resources.Load("UD_ranking_bg3")));
		}
		PubF.DrawSimpleTexture(TexUD_ranking_bg1, (int)(int)(0), (int)(int)(0));

		for ( i=(int)(1-1);i<=(int)(10-1);i++)
		{
			PubF.DrawSimpleTexture(TexUD_ranking_bg2, (int)(int)(0), (int)((int)(92)+i*46));
		}
		PubF.DrawSimpleTexture(TexUD_ranking_bg3, (int)(int)(0), (int)(int)(552));

		HorseInfoF.DrawLogoBar();
		HorseInfoF.DrawButtonBar2();

		// This page uses TexUD_btn_Jockey and TexUD_btn_AI instead of the CUP button textures used
		// on the history pages.
		if (LangF.gOpenJockey == isContinue)
		{
			PubF.DrawSimpleTexture(TexUD_btn_Jockey, (int)(int)(860), (int)(75));
			PubF.DrawSimpleTexture(TexUD_btn_AI, (int)(int)(860), (int)(141));
		}
		if (lWorldScreen == 2)
		{ //'騎手
			PubF.DrawText(TxtF.BTN_JockeyRank, (int)(8), (int)(8), (int)(833), (int)(37),TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_Jockey,(int)(75), (int)(52), (int)(313), (int)(36),TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
			
			for ( i=(int)(gRankingStart);i<=(int)(gRankingStart+9);i++)
			{
				// The row whose user ID equals HorseInfoF.gUserID gets a highlight bar. It is
				// drawn before that row's text so the text lies over it.
				if (UserInfoF.gJockeyUserID[i] == HorseInfoF.gUserID)
				{
					PubF.DrawSimpleTexture(TexUD_ranking_palyer_bar,(int)(15), (int)(97+(i-gRankingStart)*46));
				}
				// The printed rank is the array index itself, so gRankingStart = 11 labels the
				// rows 11 through 20.
				PubF.DrawText(PubF.CStr(i), (int)(19),(int)(98+(i-gRankingStart)*46), (int)(50), (int)(37),TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				
				PubF.DrawName(UserInfoF.gJockeyRankName[i],(int)(74), (int)(97+(i-gRankingStart)*46), (int)(313), (int)(37), 5, Color.white, PubF.gDefaultColor, 4);
				
				// INT is drawn in yellow, G1 to G3 in white and the race count in gray. Zero
				// values stay blank.
				if (UserInfoF.gJockeyRankINT[i] > 0)
				{
					PubF.DrawText(PubF.CStr(UserInfoF.gJockeyRankINT[i]), (int)(395), (int)(int)(98+(i-gRankingStart)*46), (int)(80), (int)(37), TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				}
				if (UserInfoF.gJockeyRankG1[i] > 0)
				{
					PubF.DrawText(PubF.CStr(UserInfoF.gJockeyRankG1[i]), (int)(484), (int)(int)(98+(i-gRankingStart)*46), (int)(80), (int)(37), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				}
				if (UserInfoF.gJockeyRankG2[i] > 0)
				{
					PubF.DrawText(PubF.CStr(UserInfoF.gJockeyRankG2[i]), (int)(573), (int)(int)(98+(i-gRankingStart)*46), (int)(80), (int)(37), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				}
				if (UserInfoF.gJockeyRankG3[i] > 0)
				{
					PubF.DrawText(PubF.CStr(UserInfoF.gJockeyRankG3[i]), (int)(662), (int)(int)(98+(i-gRankingStart)*46), (int)(80), (int)(37), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				}
				if (UserInfoF.gJockeyRankRace[i] > 0)
				{
					PubF.DrawText(PubF.CStr(UserInfoF.gJockeyRankRace[i]), (int)(751),(int)(int)( 98+(i-gRankingStart)*46), (int)(80), (int)(37), TxtF.gFont_1_1_2, Color.gray, PubF.gDefaultColor, 4);
				}
			}
		}
		else if (lWorldScreen == 1)
		{
			PubF.DrawText(TxtF.BTN_TrainerRank, (int)(8), (int)(8), (int)(833), (int)(37),TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.TXT_Trainer, (int)(75), (int)(52), (int)(313),(int)(36),TxtF.gFont_11_12, Color.white, PubF.gDefaultColor, 4);
			
			for ( i=(int)(gRankingStart);i<=(int)(gRankingStart+9);i++)
			{
				// Same player highlight as the jockey branch, matched against gTrainerUserID.
				if (UserInfoF.gTrainerUserID[i] == HorseInfoF.gUserID)
				{
					PubF.DrawSimpleTexture(TexUD_ranking_palyer_bar, (int)(15), (int)(97+(i-gRankingStart)*46));
				}
				PubF.DrawText(PubF.CStr(i), (int)(19), (int)(98+(i-gRankingStart)*46), (int)(50), (int)(37), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				
				PubF.DrawName(UserInfoF.gTrainerRankName[i], (int)(74), (int)(97+(i-gRankingStart)*46), (int)(313), (int)(37), 5, Color.white, PubF.gDefaultColor, 4);

				if (UserInfoF.gTrainerRankINT[i] > 0)
				{
					PubF.DrawText(PubF.CStr(UserInfoF.gTrainerRankINT[i]), (int)(395), (int)(int)(98+(i-gRankingStart)*46), (int)(80), (int)(37), TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				}
				if (UserInfoF.gTrainerRankG1[i] > 0)
				{
					PubF.DrawText(PubF.CStr(UserInfoF.gTrainerRankG1[i]), (int)(484), (int)(int)(98+(i-gRankingStart)*46), (int)(80), (int)(37), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				}
				if (UserInfoF.gTrainerRankG2[i] > 0)
				{
					PubF.DrawText(PubF.CStr(UserInfoF.gTrainerRankG2[i]), (int)(573), (int)(int)(98+(i-gRankingStart)*46), (int)(80), (int)(37), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				}
				if (UserInfoF.gTrainerRankG3[i] > 0)
				{
					PubF.DrawText(PubF.CStr(UserInfoF.gTrainerRankG3[i]), (int)(662), (int)(int)(98+(i-gRankingStart)*46), (int)(80), (int)(37), TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				}
				if (UserInfoF.gTrainerRankRace[i] > 0)
				{
					PubF.DrawText(PubF.CStr(UserInfoF.gTrainerRankRace[i]), (int)(751), (int)(int)(98+(i-gRankingStart)*46), (int)(80), (int)(37), TxtF.gFont_1_1_2, Color.gray, PubF.gDefaultColor, 4);
				}
			}
		}
		
		// The left arrow appears above 10 as on the history pages. The right arrow shows while
		// gRankingStart is at most 981, which allows far more pages than the history pages' limit
		// of 81.
		if (gRankingStart > 10)
		{
			PubF.DrawSimpleTexture(TexUD_ranking_page_L, (int)(38), (int)(4));
		}
		
		if ((gRankingStart <= 981))
		{
			PubF.DrawSimpleTexture(TexUD_ranking_page_R, (int)(772), (int)(4));
		}
	}
}
