/*
 * Draws the cup-win ranking screen each time it is called. It builds a background from three
 * textures, draws the shared logo and button bars, an optional pair of selector labels and four
 * class tabs with all but one darkened, then one bar per race whose class and sub-value match. The
 * fields lCupWinClass, lCupWinINT, lCupSelect and lFullWinShow are set elsewhere. They choose
 * which races appear, which time and ID arrays feed each row, and what the middle text shows.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class UserInfoF : MonoBehaviour
{
	public virtual void Draw_CupWin()
	{
		var m = true;
			int a = 0;
			int b = 0;
			int e = 0;
			int f = 0;
			// The three background textures are loaded together, so checking only bg1 for null
			// loads them on the first call and reuses them on later calls.
			if( TexUD_ranking2_bg1 == null )
			{
				TexUD_ranking2_bg1 = (Texture)Resources.Load("UD_ranking2_bg1");
				TexUD_ranking2_bg2 = (Texture)Resources.Load("UD_ranking2_bg2");
				TexUD_ranking2_bg3 = (Texture)Resources.Load("UD_ranking2_bg3");
			}
			
			PubF.DrawSimpleTexture( TexUD_ranking2_bg1, 0, 0 );
			
			// Nine middle strips at y = 174 + (a - 1) * 42 span y 174 to 510, between the top
			// piece at 0 and the bottom piece at 552.
			for( a = 1; a <= 9; a++  )
			{
				PubF.DrawSimpleTexture( TexUD_ranking2_bg2, 0, 174 + ( a - 1 ) * 42 );
			}
			
			PubF.DrawSimpleTexture( TexUD_ranking2_bg3, 0, 552 );
			
			HorseInfoF.DrawLogoBar();
			
			HorseInfoF.DrawButtonBar2();
			
			if( LangF.gOpenJockey == m )
			{
				PubF.DrawSimpleTexture( TexUD_ranking2_btn, 427, 472 );
			}
			
			PubF.DrawSimpleTexture( TexUD_btn_FB, 860, 75 );
			PubF.DrawSimpleTexture( TexUD_btn_Exchange, 860, 141 );
			// With lCupSelect equal to 2, the left half is dimmed and the BTN_CupWinMe label
			// greyed. Any other value dims the right half and greys BTN_CupWinAI, so one label
			// stays white.
			if( LangF.gOpenJockey == m )
			{
				if( lCupSelect == 2 )
				{
					PubF.DrawSimpleTexture(TexUD_ranking2_btn_L_dark, 437, 483);
					PubF.DrawText(TxtF.BTN_CupWinMe, 451, 488, 173, 51, TxtF.gFont_11_11_J, Color.gray, PubF.gDefaultColor, 4);
					PubF.DrawText(TxtF.BTN_CupWinAI, 647, 488, 173, 51, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 4);
				}else
				{
					PubF.DrawSimpleTexture(TexUD_ranking2_btn_R_dark, 635, 483);
					PubF.DrawText(TxtF.BTN_CupWinMe, 451, 488, 173, 51, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 4);
					PubF.DrawText(TxtF.BTN_CupWinAI, 647, 488, 173, 51, TxtF.gFont_11_11, Color.gray, PubF.gDefaultColor, 4);
				}
			}
			
			PubF.DrawText(TxtF.BTN_FullCupWin, 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
			
			// Each class and sub-value pair darkens three of the four tabs and leaves one lit:
			// class 8 with 1 leaves tab 1, class 8 with 0 tab 2, class 7 tab 3 and class 6 tab 4.
			// Any other pair darkens none.
			if( lCupWinClass == 8 && lCupWinINT == 1 )
			{
				PubF.DrawSimpleTexture( TexUD_ranking2_btn2_dark, 223, 50 );
				PubF.DrawSimpleTexture( TexUD_ranking2_btn3_dark, 428, 50 );
				PubF.DrawSimpleTexture( TexUD_ranking2_btn4_dark, 633, 50 );
			}
			
			if( lCupWinClass == 8 && lCupWinINT == 0 )
			{
				PubF.DrawSimpleTexture( TexUD_ranking2_btn1_dark, 18, 50 );
				PubF.DrawSimpleTexture( TexUD_ranking2_btn3_dark, 428, 50 );
				PubF.DrawSimpleTexture( TexUD_ranking2_btn4_dark, 633, 50 );
			}
			
			if( lCupWinClass == 7 )
			{
				PubF.DrawSimpleTexture( TexUD_ranking2_btn1_dark, 18, 50 );
				PubF.DrawSimpleTexture( TexUD_ranking2_btn2_dark, 223, 50 );
				PubF.DrawSimpleTexture( TexUD_ranking2_btn4_dark, 633, 50 );
			}
			
			if( lCupWinClass == 6 )
			{
				PubF.DrawSimpleTexture( TexUD_ranking2_btn1_dark, 18, 50 );
				PubF.DrawSimpleTexture( TexUD_ranking2_btn2_dark, 223, 50 );
				PubF.DrawSimpleTexture( TexUD_ranking2_btn3_dark, 428, 50 );
			}
			
			// b counts the matches so far and picks each row's slot, while a stays the race index
			// that is printed and used to read the arrays.
			b = 0;
			
			
			// Index 0 is skipped. Columns 6 and 7 of each race-list row go through PubF.Val and
			// are compared with the selected class and sub-value.
			for(a = 1; a <= HorseInfoF.gUserRaceTime.Length - 1; a++)
			{
				if( PubF.Val( (string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(a, 6), typeof(string)) ) == lCupWinClass )
				{
					if( PubF.Val( (string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(a, 7), typeof(string)) ) == lCupWinINT )
					{
						b += 1;
						
						// Matches 1 to 10 use the left column at row b - 1, and from the 11th on x
						// shifts by 416 with row b - 11. For example, b = 3 gives y = 132 + 2 * 42
						// = 216 on the left, and b = 12 gives y = 174 on the right.
						if( b >= 11 )
						{
							e = 11;
							f = 416;
						}else
						{
							f = 0;
							e = 1;
						}
						
						PubF.DrawSimpleTexture(TexUD_ranking2_bar, 17 + f, 132 + ( b - e ) * 42);
						
						// Value 2 reads gUserRaceTime, gUserHORID and gUserJockeyID, and any other
						// value reads gUserJRaceTime and gUserJHORID. A time above zero draws a
						// white number, yellow text and the formatted time, while zero or less
						// draws only a grey number and race name.
						if( lCupSelect == 2 )
						{
							if( HorseInfoF.gUserRaceTime[a] > 0 )
							{
								PubF.DrawText(PubF.CStr(a), 19 + f, 133 + ( b - e ) * 42, 27, 37, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
								
								// lFullWinShow picks the middle text: 0 shows the race-list name,
								// 1 the horse name, and any other value the jockey name.
								if( lFullWinShow == 0 )
								{
									PubF.DrawText((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(a, PubF.gRaceListArrID), typeof(string)), 58 + f, 133 + ( b - e ) * 42, 284, 37, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 3);
								}else
								{
									if( lFullWinShow == 1 )
									{
										PubF.DrawText(TxtF.TXT_HorseName + ":" + ComHorseF.getHorseValue(HorseInfoF.gUserHORID[a], PubF.gHorseArrID), 58 + f, 133 + ( b - e ) * 42, 284, 37, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 3);
									}else
									{
										PubF.DrawText(TxtF.TXT_JockeyName + ":" + ComHorseF.getJockeyValue(HorseInfoF.gUserJockeyID[a], PubF.gJockeyArrID), 58 + f, 133 + ( b - e ) * 42, 284, 37, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 3);
									}
								}
								PubF.DrawText(RunF.DispRacTime(HorseInfoF.gUserRaceTime[a], 2), 329 + f, 133 + ( b - e ) * 42, 103, 37, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
							}else
							{
								PubF.DrawText(PubF.CStr(a), 19 + f, 133 + ( b - e ) * 42, 27, 37, TxtF.gFont_08_1_2, Color.gray, PubF.gDefaultColor, 4);
								PubF.DrawText((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(a, PubF.gRaceListArrID), typeof(string)), 58 + f, 133 + ( b - e ) * 42, 284, 37, TxtF.gFont_1_1, Color.gray, PubF.gDefaultColor, 3);
							}
						}else
						{
							if( HorseInfoF.gUserJRaceTime[a] > 0 )
							{
								PubF.DrawText(PubF.CStr(a), 19 + f, 133 + ( b - e ) * 42, 27, 37, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
								
								// This branch has only two choices: 0 shows the race name, and any
								// other value shows the horse name from gUserJHORID.
								if( lFullWinShow == 0 )
								{
									PubF.DrawText((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(a, PubF.gRaceListArrID), typeof(string)), 58 + f, 133 + ( b - e ) * 42, 284, 37, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 3);
								}else
								{
									PubF.DrawText(TxtF.TXT_HorseName + ":" + ComHorseF.getHorseValue(HorseInfoF.gUserJHORID[a], PubF.gHorseArrID), 58 + f, 133 + ( b - e ) * 42, 284, 37, TxtF.gFont_1_1, Color.yellow, PubF.gDefaultColor, 3);
								}
								
								PubF.DrawText(RunF.DispRacTime(HorseInfoF.gUserJRaceTime[a], 2), 329 + f, 133 + ( b - e ) * 42, 103, 37, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
							}else
							{
								PubF.DrawText(PubF.CStr(a), 19 + f, 133 + ( b - e ) * 42, 27, 37, TxtF.gFont_08_1_2, Color.gray, PubF.gDefaultColor, 4);
								PubF.DrawText((string)RuntimeServices.Coerce(ComHorseF.getRaceListValue(a, PubF.gRaceListArrID), typeof(string)), 58 + f, 133 + ( b - e ) * 42, 284, 37, TxtF.gFont_1_1, Color.gray, PubF.gDefaultColor, 3);
							}
						}
					}
				}
			}
	}
}
