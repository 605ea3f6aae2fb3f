/*
 * Draws the race-time touch controls and HUD for this MonoBehaviour through immediate-mode GUI
 * calls: the gate-start timing meter, the whip, speed and lane buttons, the scrolling minimap, the
 * bottom rank strip, and the speed and stamina bars. Each Draw_ method reads shared race state
 * from RunV (status, mode, horse positions, sort order, the user's horse index) and only draws
 * while its own status and view condition holds. Animation state such as bob offsets, blink timers
 * and eased bar levels lives in instance fields that persist between frames and advance by
 * RunV.gTimeElapsed. Draw_GateControl also writes the user's gate delay back into RunV, so it must
 * run each frame during the gate phase for that value to exist.
 */
using System;
using UnityEngine;

using ExtensionMethods;


public partial class MainF: MonoBehaviour
{
	/// <summary>
	/// Chooses what to draw from RunV.gRacStatus, RunV.gRacMode, lGateDelateOK and where the user's
	/// horse is relative to gRacControlLFStart and gRacControlLFEnd. It only draws while the
	/// control view is on; otherwise it may show the last-400 marker.
	/// </summary>
	public virtual void Draw_Button()
	{
		bool lFirstCome = true;
		if(RunV.gRacControlView == lFirstCome)
		{
			// Gate phase before the start is resolved: shows the stop button with a shrinking
			// ripple over it, inviting the tap that fixes the gate hit.
			if(RunV.gRacStatus == 6 && RunV.gRacMode == 1 && lGateDelateOK == false)
			{
				PubF.DrawSimpleTexture(TexGO_btn_stop,700,350);
				PubF.DrawSimpleTexture(TexGO_btn_Stopword,757,430);
				PubF.DrawTextureShrink(TexRA_touch_ripple02,RunV.gTimeElapsed,700,350,3,1);
			}
			else if(lGateDelateOK == true && RunV.gRacMode == 1)
			{
				// Past gRacControlLFEnd the up and down buttons become whip buttons. The bobbing
				// "whip" labels only show for the first 8000 position units past that point, but
				// the buttons stay after that.
				if(RunV.gRacRunHor[RunV.gRacUserControlHorse] > RunV.gRacControlLFEnd)
				{
					if(RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacControlLFEnd + 8000)
					{
						// Bob animation shared with the speed labels below: lGatePerfectMoveTop
						// climbs by 25 per 1000 elapsed units until it reaches 10, then falls back
						// to 0, and lGatePerfectMoveUpDown holds the direction.
						if(lGatePerfectMoveUpDown == 0)
						{
							lGatePerfectMoveTop += getFloat(RunV.gTimeElapsed / 1000 * 25);
							if(lGatePerfectMoveTop >= 10)
							{
								lGatePerfectMoveUpDown = 1;
							}
						}
						else
						{
							lGatePerfectMoveTop -= getFloat(RunV.gTimeElapsed / 1000 * 25);
							if(lGatePerfectMoveTop <= 0)
							{
								lGatePerfectMoveUpDown = 0;
							}
						}
						PubF.DrawSimpleTexture(TexGO_ReadyStart_up,783,getInt(340 + lGatePerfectMoveTop));
						PubF.DrawSimpleTexture(TexGO_ReadyStart_up,153,getInt(340 + lGatePerfectMoveTop));
						// Each label is drawn twice, first in black 2 px lower and then in yellow,
						// so the black copy shows as a shadow.
						PubF.DrawText(TxtF.TXT_Whip,700,getInt(275 + lGatePerfectMoveTop),195,100,TxtF.gFont_14_14,Color.black,Color.white,4);
						PubF.DrawText(TxtF.TXT_Whip,700,getInt(273 + lGatePerfectMoveTop),191,100,TxtF.gFont_14_14,Color.yellow,Color.white,4);
						PubF.DrawText(TxtF.TXT_Whip,70,getInt(275 + lGatePerfectMoveTop),195,100,TxtF.gFont_14_14,Color.black,Color.white,4);
						PubF.DrawText(TxtF.TXT_Whip,70,getInt(273 + lGatePerfectMoveTop),191,100,TxtF.gFont_14_14,Color.yellow,Color.white,4);
					}
					// Up and down share the rectangles that the fast and slow buttons use, so taps
					// land on the same screen areas in both phases.
					GUI.DrawTexture(lButtonUpRect,TexRA_btn_whip_R,ScaleMode.StretchToFill);
					GUI.DrawTexture(lButtonDownRect,TexRA_btn_whip_L,ScaleMode.StretchToFill);
				}
				else
				{
					// In the last 3000 units before gRacControlLFEnd the fast and slow buttons
					// blink to signal that the phase is about to change.
					if(RunV.gRacRunHor[RunV.gRacUserControlHorse] > RunV.gRacControlLFEnd - 3000 && RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacControlLFEnd)
					{
						lLRClickButtonChangeInterval += getFloat(RunV.gTimeElapsed);
						if(lLRClickButtonChangeInterval >= 150)
						{
							if(lLRClickButtonChange == 1)
							{
								lLRClickButtonChange = 0;
							}
							else
							{
								lLRClickButtonChange = 1;
							}
							// Subtracting 150 rather than zeroing keeps the leftover time, so the
							// blink period stays near 150 even when frame times vary.
							lLRClickButtonChangeInterval -= getFloat(150);
						}
					}
					else
					{
						// Outside the blink window the buttons stay visible. This also resets the
						// flag so a later blink starts from the visible state.
						lLRClickButtonChange = 1;
					}
					if(lLRClickButtonChange == 1)
					{
						// The "speed up" and "slow down" labels only show before status 8. The
						// fast and slow buttons themselves are still drawn afterwards.
						if(RunV.gRacStatus < 8)
						{
							if(lGatePerfectMoveUpDown == 0)
							{
								lGatePerfectMoveTop += getFloat(RunV.gTimeElapsed / 1000 * 25);
								if(lGatePerfectMoveTop >= 10)
								{
									lGatePerfectMoveUpDown = 1;
								}
							}
							else
							{
								lGatePerfectMoveTop -= getFloat(RunV.gTimeElapsed / 1000 * 25);
								if(lGatePerfectMoveTop <= 0)
								{
									lGatePerfectMoveUpDown = 0;
								}
							}
							PubF.DrawSimpleTexture(TexGO_ReadyStart_up,783,getInt(340 + lGatePerfectMoveTop));
							PubF.DrawSimpleTexture(TexGO_ReadyStart_up,153,getInt(340 + lGatePerfectMoveTop));
							PubF.DrawText(TxtF.TXT_SpeedUp,700,getInt(275 + lGatePerfectMoveTop),195,100,TxtF.gFont_14_14,Color.black,Color.white,4);
							PubF.DrawText(TxtF.TXT_SpeedUp,700,getInt(273 + lGatePerfectMoveTop),191,100,TxtF.gFont_14_14,Color.yellow,Color.white,4);
							PubF.DrawText(TxtF.TXT_SlowDown,70,getInt(275 + lGatePerfectMoveTop),195,100,TxtF.gFont_14_14,Color.black,Color.white,4);
							PubF.DrawText(TxtF.TXT_SlowDown,70,getInt(273 + lGatePerfectMoveTop),191,100,TxtF.gFont_14_14,Color.yellow,Color.white,4);
						}
						GUI.DrawTexture(lButtonUpRect,TexRA_btn_fast,ScaleMode.StretchToFill);
						GUI.DrawTexture(lButtonDownRect,TexRA_btn_slow,ScaleMode.StretchToFill);
					}
				}
				// Lane-change buttons appear from 3000 units before gRacControlLFStart until
				// gRacControlLFEnd, and never for a race distance of 1000. Before LFStart they
				// blink with the same 150-unit rhythm as above, and after that they are steady.
				if(RunV.gRacDistance != 1000 && RunV.gRacRunHor[RunV.gRacUserControlHorse] >= RunV.gRacControlLFStart - 3000 && RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacControlLFEnd)
				{
					if(RunV.gRacRunHor[RunV.gRacUserControlHorse] < RunV.gRacControlLFStart)
					{
						lLeftRightButtonShowInterval += getFloat(RunV.gTimeElapsed);
						if(lLeftRightButtonShowInterval >= 150)
						{
							if(lLeftRightButtonShow == 1)
							{
								lLeftRightButtonShow = 0;
							}
							else
							{
								lLeftRightButtonShow = 1;
							}
							lLeftRightButtonShowInterval -= getFloat(150);
						}
					}
					else
					{
						lLeftRightButtonShow = 1;
					}
					if(lLeftRightButtonShow == 1)
					{
						GUI.DrawTexture(lButtonLeftRect,TexRA_btn_left,ScaleMode.StretchToFill);
						GUI.DrawTexture(lButtonRightRect,TexRA_btn_right,ScaleMode.StretchToFill);
						// On devices with a gyroscope, a tilting phone icon hints at steering by
						// tilt, but only during the blinking lead-in before gRacControlLFStart.
						if(SystemInfo.supportsGyroscope == true && RunV.gRacRunHor[RunV.gRacUserControlHorse] < RunV.gRacControlLFStart)
						{
							if(liphone_iconLR == 0)
							{
								// This uses Time.deltaTime in seconds rather than gTimeElapsed, so
								// the icon swings at 120 degrees per second and turns back once it
								// passes ±30 degrees.
								liphone_iconAngle += getFloat(120) * Time.deltaTime;
								if(liphone_iconAngle > 30)
								{
									liphone_iconLR = 1;
								}
							}
							else
							{
								liphone_iconAngle += getFloat(-120) * Time.deltaTime;
								if(liphone_iconAngle < -30)
								{
									liphone_iconLR = 0;
								}
							}
							// DrawTextureRotate returns the angle, and the result is stored back,
							// so any adjustment it makes carries into the next frame.
							liphone_iconAngle = PubF.DrawTextureRotate(TexRA_iphone_icon,480,242,liphone_iconAngle);
						}
					}
					// Tap ripple: the interval is set elsewhere on a tap. Alpha is interval/100,
					// so a value of 100 starts fully opaque and fades to nothing as gTimeElapsed
					// is subtracted. GUI.color is reset so later draws are not tinted.
					if(lButtonRightInterval > 0)
					{
						GUI.color = new Color(1,1,1,getFloat(lButtonRightInterval) / getFloat(100));
						GUI.DrawTexture(lButtonRightRect,TexRA_touch_ripple01_s,ScaleMode.StretchToFill);
						lButtonRightInterval -= RunV.gTimeElapsed;
						GUI.color = Color.white;
					}
					if(lButtonLeftInterval > 0)
					{
						GUI.color = new Color(1,1,1,getFloat(lButtonLeftInterval) / getFloat(100));
						GUI.DrawTexture(lButtonLeftRect,TexRA_touch_ripple01_s,ScaleMode.StretchToFill);
						lButtonLeftInterval -= RunV.gTimeElapsed;
						GUI.color = Color.white;
					}
				}
				// The up and down ripples sit outside the lane-button window, so they fade out in
				// every phase of the controlled race.
				if(lButtonUpInterval > 0)
				{
					GUI.color = new Color(1,1,1,getFloat(lButtonUpInterval) / getFloat(100));
					GUI.DrawTexture(lButtonUpRect,TexRA_touch_ripple02,ScaleMode.StretchToFill);
					lButtonUpInterval -= RunV.gTimeElapsed;
					GUI.color = Color.white;
				}
				if(lButtonDownInterval > 0)
				{
					GUI.color = new Color(1,1,1,getFloat(lButtonDownInterval) / getFloat(100));
					GUI.DrawTexture(lButtonDownRect,TexRA_touch_ripple02,ScaleMode.StretchToFill);
					lButtonDownInterval -= RunV.gTimeElapsed;
					GUI.color = Color.white;
				}
			}
		}
		else if(lLast400 == false && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0 && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacLastDistance[4])
		{
			// Shown when the control view is off and the horse in sort slot 1 is between 0 and
			// gRacLastDistance[4], unless lLast400 is set.
			PubF.DrawSimpleTexture(TexGO_last_m_box,800,16);
			PubF.DrawText(TxtF.TXT_Last400,800,15,150,53,TxtF.gFont_11_12,Color.gray,Color.white,4);
		}
	}

	/// <summary>
	/// Brief highlight flashes for three buttons. Each counter is set elsewhere, draws its glow
	/// while it is positive, and counts down by gTimeElapsed until the glow stops.
	/// </summary>
	public virtual void Draw_ButtonShrink()
	{
		if(lSHKLast400 > 0)
		{
			PubF.DrawSimpleTexture(TexGO_last_m_box_light,801,15);
			lSHKLast400 -= RunV.gTimeElapsed;
		}
		if(lSHKCloseResult > 0)
		{
			PubF.DrawSimpleTexture(TexRS_back_light,829,7);
			lSHKCloseResult -= RunV.gTimeElapsed;
		}
		if(lSHKChange > 0)
		{
			PubF.DrawSimpleTexture(TexRD_change_btn_light,421,103);
			lSHKChange -= RunV.gTimeElapsed;
		}
	}

	/// <summary>
	/// Draws the side-scrolling minimap during the race. The view window follows the horse in sort
	/// slot 1, and positions map to screen x at one pixel per 10 units. Larger positions sit
	/// further left, so the finish lies toward the left edge.
	/// </summary>
	public virtual void Draw_MiniMap()
	{
		bool lFirstCome = true;
		int i = 0;
		int j = 0;
		float I = 0f;
		float J = 0f;
		float m = 0f;
		bool lMinimapTo100 = false;
		float lMinimapXF = 0f;
		float lMinimapYF = 0f;
		float lMinimapWindX = 0f;
		float lMinimapWindY = 0f;
		// Runs while status is 8 and the horse in the last sort slot has not yet reached
		// gRacDistance*100, so the map stays up until the last runner finishes.
		if(RunV.gRacStatus == 8 && RunV.gRacRunHor[RunV.gRacRunSortHor[getInt(RunV.gNoofRacingHorse)]] < getFloat(RunV.gRacDistance * 100))
		{
			lMinimapTo100 = false;
			// m is the scroll anchor. It never goes below 6600, so the map does not scroll
			// backward at the start. Within 20 distance units of the finish it freezes at
			// (gRacDistance+10)*100 and switches to the 9600 offset.
			m = RunV.gRacRunHor[RunV.gRacRunSortHor[1]];
			if(m < 6600)
			{
				m = 6600;
			}
			else if(m >= getFloat((RunV.gRacDistance - 20) * 100))
			{
				m = getFloat((RunV.gRacDistance + 10) * 100);
				lMinimapTo100 = true;
			}
			PubF.DrawSimpleTexture(TexMM_BG,0,0);
			i = 0;
			// Tick lines every 20 distance units from the finish back to the start. lMinimapWindX
			// is the line's distance in the same units as gRacDistance, and it is multiplied by
			// 100 to match horse positions.
			for(;i <= RunV.gRacDistance;i += 20)
			{
				lMinimapWindX = getFloat(RunV.gRacDistance - i);
				if(lMinimapWindX >= 0)
				{
					if(lMinimapTo100 == lFirstCome)
					{
						J = (lMinimapWindX * 100 - (m - 9600)) * 2;
					}
					else
					{
						J = (lMinimapWindX * 100 - (m - 6600)) * 2;
					}
					I = 958 - PubF.Int(J / 20);
					if(I > 958)
					{
						I = 958;
					}
					// Only ticks that land inside x 20..957 are drawn, which clips the ones that
					// scroll off either edge.
					if(I >= 20 && I < 958)
					{
						PubF.DrawSimpleTexture(TexMM_Line,getInt(I),13);
					}
				}
			}
			// Distance labels: index i of TexMM_Distance is placed at 100, 200, then every further
			// 200 up to 2400 before the finish. Labels whose mark falls before the start
			// (negative) are skipped.
			i = 1;
			for(;i < getInt(TexMM_Distance.Length);++i)
			{
				switch(i)
				{
				case 1:
					lMinimapWindX = getFloat(RunV.gRacDistance - 100);
					break;
				case 2:
					lMinimapWindX = getFloat(RunV.gRacDistance - 200);
					break;
				case 3:
					lMinimapWindX = getFloat(RunV.gRacDistance - 400);
					break;
				case 4:
					lMinimapWindX = getFloat(RunV.gRacDistance - 600);
					break;
				case 5:
					lMinimapWindX = getFloat(RunV.gRacDistance - 800);
					break;
				case 6:
					lMinimapWindX = getFloat(RunV.gRacDistance - 1000);
					break;
				case 7:
					lMinimapWindX = getFloat(RunV.gRacDistance - 1200);
					break;
				case 8:
					lMinimapWindX = getFloat(RunV.gRacDistance - 1400);
					break;
				case 9:
					lMinimapWindX = getFloat(RunV.gRacDistance - 1600);
					break;
				case 10:
					lMinimapWindX = getFloat(RunV.gRacDistance - 1800);
					break;
				case 11:
					lMinimapWindX = getFloat(RunV.gRacDistance - 2000);
					break;
				case 12:
					lMinimapWindX = getFloat(RunV.gRacDistance - 2200);
					break;
				case 13:
					lMinimapWindX = getFloat(RunV.gRacDistance - 2400);
					break;
				}
				if(lMinimapWindX >= 0)
				{
					if(lMinimapTo100 == lFirstCome)
					{
						J = (lMinimapWindX * 100 - (m - 9600)) * 2;
					}
					else
					{
						J = (lMinimapWindX * 100 - (m - 6600)) * 2;
					}
					// Same mapping as the ticks but against 944, so the labels sit about 14 px
					// left of the matching tick, and they are clipped to x 12..943.
					I = 944 - PubF.Int(J / 20);
					if(I > 944)
					{
						I = 944;
					}
					if(I >= 12 && I < 944)
					{
						PubF.DrawSimpleTexture(TexMM_Distance[i],getInt(I),20);
					}
				}
			}
			j = 1;
			// Horse slots are 1-based, from 1 to gNoofRacingHorse, and they index RunV arrays
			// directly rather than through the sort order.
			for(;j <= RunV.gNoofRacingHorse;++j)
			{
				if(lMinimapTo100 == lFirstCome)
				{
					J = (RunV.gRacRunHor[j] - (m - 9600)) * 2;
				}
				else
				{
					J = (RunV.gRacRunHor[j] - (m - 6600)) * 2;
				}
				// The right edge is inset by the icon width plus 4, so a horse still behind the
				// window is pinned at that edge instead of going off screen.
				I = 960 - TexMM_CPU.width - 4 - PubF.Int(J / 20);
				if(I > 960 - TexMM_CPU.width - 4)
				{
					I = 960 - TexMM_CPU.width - 4;
				}
				// Vertical lane: gRacRunVer is scaled by 39 for the 1000 distance and by 16
				// otherwise, offset by 9. Only the second case is capped at 64 to stay inside the
				// map strip.
				if(RunV.gRacDistance == 1000)
				{
					lMinimapWindY = PubF.Int(RunV.gRacRunVer[j] / 39) + 9;
				}
				else
				{
					lMinimapWindY = PubF.Int(RunV.gRacRunVer[j] / 16) + 9;
					if(lMinimapWindY > 64)
					{
						lMinimapWindY = 64;
					}
				}
				// A wind value of 2 or more runs an 8-frame fire animation per horse. A new frame
				// comes every 60 elapsed units, frames loop 1 to 8, and the modulo keeps the
				// leftover time.
				if(RunV.gRacRunWind[j] >= 2)
				{
					if(lMinimapOnFireNo[j] == 0)
					{
						lMinimapOnFireNo[j] = 1;
					}
					lMinimapOnFireInterval[j] = lMinimapOnFireInterval[j] + RunV.gTimeElapsed;
					if(lMinimapOnFireInterval[j] > 60)
					{
						lMinimapOnFireInterval[j] = lMinimapOnFireInterval[j] % 60;
						lMinimapOnFireNo[j] = lMinimapOnFireNo[j] + 1;
						if(lMinimapOnFireNo[j] > 8)
						{
							lMinimapOnFireNo[j] = 1;
						}
					}
				}
				// The user's horse is only recorded here and drawn after the loop, so its icon
				// lies above every other horse.
				if(j == RunV.gRacUserControlHorse)
				{
					lMinimapXF = I;
					lMinimapYF = lMinimapWindY;
				}
				else
				{
					if(I > 0)
					{
						// With wind 3 or 4 only the fire overlay and the number are drawn, not the
						// base icon. A gRacUserID of 0 marks a CPU horse.
						if(RunV.gRacRunWind[j] <= 2)
						{
							if(getInt(RunV.gRacUserID[j]) == 0)
							{
								PubF.DrawSimpleTexture(TexMM_CPU,getInt(20 + I),getInt(lMinimapWindY));
							}
							else
							{
								PubF.DrawSimpleTexture(TexMM_OtherP,getInt(20 + I),getInt(lMinimapWindY));
							}
						}
						if(RunV.gRacRunWind[j] == 2)
						{
							PubF.DrawSimpleTexture(TexMM_OnFireA[lMinimapOnFireNo[j]],getInt(20 + I - 112),getInt(lMinimapWindY - 16));
						}
						else if(RunV.gRacRunWind[j] == 3)
						{
							PubF.DrawSimpleTexture(TexMM_OnFireB[lMinimapOnFireNo[j]],getInt(20 + I - 112),getInt(lMinimapWindY - 16));
						}
						else if(RunV.gRacRunWind[j] == 4)
						{
							PubF.DrawSimpleTexture(TexMM_OnFireC[lMinimapOnFireNo[j]],getInt(20 + I - 112),getInt(lMinimapWindY - 16));
						}
						PubF.DrawSimpleTexture(TexMM_No[j],getInt(20 + I),getInt(lMinimapWindY));
					}
				}
			}
			// A gRacUserControlHorse of 0 means there is no user horse, so the overlay is skipped.
			// The fire sprite is drawn 112 px left and 16 px up of the icon, as for the other
			// horses.
			if
			(
				RunV.gRacUserControlHorse > 0
			)
			{
				if(RunV.gRacRunWind[RunV.gRacUserControlHorse] <= 2)
				{
					PubF.DrawSimpleTexture(TexMM_Mine,getInt(20 + lMinimapXF),getInt(lMinimapYF));
				}
				if(RunV.gRacRunWind[RunV.gRacUserControlHorse] == 2)
				{
					PubF.DrawSimpleTexture(TexMM_OnFireA[lMinimapOnFireNo[RunV.gRacUserControlHorse]],getInt(20 + lMinimapXF - 112),getInt(lMinimapYF - 16));
				}
				else if(RunV.gRacRunWind[RunV.gRacUserControlHorse] == 3)
				{
					PubF.DrawSimpleTexture(TexMM_OnFireB[lMinimapOnFireNo[RunV.gRacUserControlHorse]],getInt(20 + lMinimapXF - 112),getInt(lMinimapYF - 16));
				}
				else if(RunV.gRacRunWind[RunV.gRacUserControlHorse] == 4)
				{
					PubF.DrawSimpleTexture(TexMM_OnFireC[lMinimapOnFireNo[RunV.gRacUserControlHorse]],getInt(20 + lMinimapXF - 112),getInt(lMinimapYF - 16));
				}
				PubF.DrawSimpleTexture(TexMM_No[RunV.gRacUserControlHorse],getInt(20 + lMinimapXF),getInt(lMinimapYF));
			}
		}
	}

	/// <summary>
	/// During the race with the control view off, draws a strip at y 550 with one box per rank
	/// slot: the user's, a CPU's or another player's background, topped by the horse number. Slot i
	/// sits at x = 52 + (i-1)*113, so slot 3 is at 278.
	/// </summary>
	public virtual void Draw_BottomNo()
	{
		int i = 0;
		if(RunV.gRacStatus == 8 && !RunV.gRacControlView && RunV.gRacMode == 1 && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0 && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacLastDistance[1])
		{
			i = 1;
			for(;i <= RunV.gNoofRacingHorse;++i)
			{
				if(RunV.gRacRunSortHor[i] == RunV.gRacUserControlHorse)
				{
					PubF.DrawSimpleTexture(TexRB_Me,getInt(52 + (i - 1) * 113),550);
				}
				else if(getInt(RunV.gRacUserID[RunV.gRacRunSortHor[i]]) == 0)
				{
					PubF.DrawSimpleTexture(TexRB_CPU,getInt(52 + (i - 1) * 113),550);
				}
				else
				{
					PubF.DrawSimpleTexture(TexRB_Other,getInt(52 + (i - 1) * 113),550);
				}
				PubF.DrawSimpleTexture(TexRB_no[RunV.gRacRunSortHor[i]],getInt(52 + (i - 1) * 113),550);
			}
		}
	}

	/// <summary>
	/// Gate-start timing meter shown during status 6: a cursor sweeps across x 312..653 until the
	/// user hits, then the hit spot pulses, a grade label fades, and the hit position is turned
	/// into the user's gate delay.
	/// </summary>
	public virtual void Draw_GateControl()
	{
		bool lFirstCome = true;
		if(RunV.gRacStatus == 6 && RunV.gRacControlView == lFirstCome)
		{
			PubF.DrawText(TxtF.TXT_GatePerform,0,lGateControlTop - 120,960,100,TxtF.gFont_14_14,Color.black,Color.white,4);
			PubF.DrawText(TxtF.TXT_GatePerform,0,lGateControlTop - 118,956,100,TxtF.gFont_14_14,Color.yellow,Color.white,4);
			// The back panel is dimmed to alpha 0.3 while aiming and 0.5 once the hit is fixed,
			// then full opacity is restored for the main panel.
			if(lGateDelateOK == false)
			{
				GUI.color = new Color(1,1,1,0.3f);
			}
			else
			{
				GUI.color = new Color(1,1,1,0.5f);
			}
			PubF.DrawSimpleTexture(TexGO_ReadyStartBG2,lGateControlLeft + 18,lGateControlTop - 40);
			GUI.color = new Color(1,1,1,1);
			PubF.DrawSimpleTexture(TexGO_ReadyStartBG,lGateControlLeft,lGateControlTop);
			// A lGateHitPosX of 0 together with lGateDelateOK being false means no hit yet, so the
			// cursor keeps moving.
			if(lGateHitPosX == 0 && lGateDelateOK == false)
			{
				if(HorseInfoF.gUserFirst >= 10)
				{
					// Cursor speed rises as the horse's control plus starting stats fall. A sum of
					// 180 gives 0.3 + 20/80*0.2 = 0.35, 160 reaches the 0.4 cap, and a sum above
					// 200 goes below 0.3. Below a gUserFirst of 10 the speed is a flat 0.3.
					lGateMoveInterval = 0.3f + getFloat(200 - (RunV.gRacHORControl[RunV.gRacUserControlHorse] + RunV.gRacHORStarting[RunV.gRacUserControlHorse])) / getFloat(80) * 0.2f;
					if(lGateMoveInterval > 0.4f)
					{
						lGateMoveInterval = 0.4f;
					}
				}
				else
				{
					lGateMoveInterval = 0.3f;
				}
				// The cursor wraps from past 653 back to 312, so it sweeps left to right again and
				// again. Any value below 312 is snapped to 312.
				lGateMovePosX += RunV.gTimeElapsed * lGateMoveInterval;
				if(lGateMovePosX > 653)
				{
					lGateMovePosX = 312;
				}
				else if(lGateMovePosX < 312)
				{
					lGateMovePosX = 312;
				}
				PubF.DrawSimpleTexture(TexGO_TragetLine_Light[4],getInt(lGateMovePosX - 8),lGateControlTop  - 25);
				// The logo-bar glow shows only while the cursor is within its first 30 px of
				// travel, where lGateStartLeftLight is below 1.
				lGateStartLeftLight = (lGateMovePosX - 312) / 30;
				if(lGateStartLeftLight > 1)
				{
					lGateStartLeftLight = 1;
				}
				if(lGateStartLeftLight < 1)
				{
					PubF.DrawSimpleTexture(TexGO_LogoBar_Light,lGateControlLeft,lGateControlTop);
				}
				// Same bob as in Draw_Button but twice as fast with twice the range (0 to 20) for
				// the "perfect" arrow.
				if(lGatePerfectMoveUpDown == 0)
				{
					lGatePerfectMoveTop += RunV.gTimeElapsed / 1000 * 50;
					if(lGatePerfectMoveTop >= 20)
					{
						lGatePerfectMoveUpDown = 1;
					}
				}
				else
				{
					lGatePerfectMoveTop -= RunV.gTimeElapsed / 1000 * 50;
					if(lGatePerfectMoveTop <= 0)
					{
						lGatePerfectMoveUpDown = 0;
					}
				}
				PubF.DrawSimpleTexture(TexGO_ReadyStart_down,577,getInt(lGateControlTop + 80 + lGatePerfectMoveTop));
				PubF.DrawSimpleTexture(TexGO_Perfect,530,getInt(lGateControlTop + 100 + lGatePerfectMoveTop));
			}
			else
			{
				// After a hit the marker pulses in a 600-unit cycle through light frames 1, 2, 3,
				// 4, 3, 2, changing every 100 units.
				lGateResultInterval += RunV.gTimeElapsed;
				if(lGateResultInterval >= 600)
				{
					lGateResultInterval = 0;
				}
				if(lGateResultInterval <= 100)
				{
					PubF.DrawSimpleTexture(TexGO_TragetLine_Light[1],getInt(lGateHitPosX - 8),lGateControlTop - 25);
				}
				else if(lGateResultInterval <= 200)
				{
					PubF.DrawSimpleTexture(TexGO_TragetLine_Light[2],getInt(lGateHitPosX - 8),lGateControlTop - 25);
				}
				else if(lGateResultInterval <= 300)
				{
					PubF.DrawSimpleTexture(TexGO_TragetLine_Light[3],getInt(lGateHitPosX - 8),lGateControlTop - 25);
				}
				else if(lGateResultInterval <= 400)
				{
					PubF.DrawSimpleTexture(TexGO_TragetLine_Light[4],getInt(lGateHitPosX - 8),lGateControlTop - 25);
				}
				else if(lGateResultInterval <= 500)
				{
					PubF.DrawSimpleTexture(TexGO_TragetLine_Light[3],getInt(lGateHitPosX - 8),lGateControlTop - 25);
				}
				else if(lGateResultInterval <= 600)
				{
					PubF.DrawSimpleTexture(TexGO_TragetLine_Light[2],getInt(lGateHitPosX - 8),lGateControlTop - 25);
				}
				// The grade label's alpha is lHitTragetInterval/100. The counter reloads to 300
				// when it reaches 0, so the label drops to about 1 only in the last 100 units of
				// each cycle.
				if(lHitTragetInterval <= 0)
				{
					lHitTragetInterval = 300;
				}
				else
				{
					lHitTragetInterval -= RunV.gTimeElapsed;
				}
				GUI.color = new Color(1,1,1,getFloat(lHitTragetInterval) / getFloat(100));
				// Grade bands around the 593–595 perfect zone: great within 587–601, good within
				// 572–616, and bad across the rest of 312–653.
				if(lGateHitPosX >= 593 && lGateHitPosX <= 595)
				{
					PubF.DrawSimpleTexture(TexGO_TragetHit_Perfect,557,lGateControlTop - 49);
				}
				else if(lGateHitPosX >= 587 && lGateHitPosX < 593 || lGateHitPosX > 595 && lGateHitPosX <= 601)
				{
					PubF.DrawSimpleTexture(TexGO_TragetHit_Great,458,lGateControlTop - 49);
				}
				else if(lGateHitPosX >= 572 && lGateHitPosX < 587 || lGateHitPosX > 601 && lGateHitPosX <= 616)
				{
					PubF.DrawSimpleTexture(TexGO_TragetHit_Good,370,lGateControlTop - 49);
				}
				else if(lGateHitPosX >= 312 && lGateHitPosX < 572 || lGateHitPosX > 616 && lGateHitPosX <= 653)
				{
					PubF.DrawSimpleTexture(TexGO_TragetHit_Bad,294,lGateControlTop - 49);
				}
				GUI.color = Color.white;
				// Score: 100 in the perfect zone. It falls linearly to 50 at 572 and at 616, then
				// to 0 at 312 on the left (571 to 312 spans 259). On the right it only reaches
				// about 43 at 653, because the same 259 span is used there.
				if(lGateHitPosX >= 593 && lGateHitPosX <= 595)
				{
					lGateResultPer = 100;
				}
				else if(lGateHitPosX >= 572 && lGateHitPosX < 593)
				{
					lGateResultPer = 100 - (592 - lGateHitPosX) / 20 * 50;
				}
				else if(lGateHitPosX > 595 && lGateHitPosX <= 616)
				{
					lGateResultPer = 100 - (lGateHitPosX - 596) / 20 * 50;
				}
				else if(lGateHitPosX >= 312 && lGateHitPosX < 572)
				{
					lGateResultPer = 50 - (571 - lGateHitPosX) / 259 * 50;
				}
				else if(lGateHitPosX > 616 && lGateHitPosX <= 653)
				{
					lGateResultPer = 50 - (lGateHitPosX - 617) / 259 * 50;
				}
				if(lGateResultPer > 100)
				{
					lGateResultPer = 100;
				}
				else if(lGateResultPer < 0)
				{
					lGateResultPer = 0;
				}
				// A score of 100 gives a gate delay of 0 and a score of 0 gives 300. The value is
				// rewritten every frame during the result display and copied into the stored
				// array.
				RunV.gRacRunGateDelate[RunV.gRacUserControlHorse] = 
				getInt
				(
				300 - lGateResultPer / 100 * 300
				);
				RunV.gRacRunStoreGateDelate[RunV.gRacUserControlHorse] = RunV.gRacRunGateDelate[RunV.gRacUserControlHorse];
			}
			// Countdown digits 5 down to 2, then "go" at 1, each centred on the 960-wide screen at
			// y 450. Any other value draws nothing.
			if(RunV.gRacCountDown == 1)
			{
				PubF.DrawSimpleTexture(TexCD_go,(960 - TexCD_go.width) / 2,450);
			}
			else if(RunV.gRacCountDown == 2)
			{
				PubF.DrawSimpleTexture(TexCD_2,(960 - TexCD_2.width) / 2,450);
			}
			else if(RunV.gRacCountDown == 3)
			{
				PubF.DrawSimpleTexture(TexCD_3,(960 - TexCD_3.width) / 2,450);
			}
			else if(RunV.gRacCountDown == 4)
			{
				PubF.DrawSimpleTexture(TexCD_4,(960 - TexCD_4.width) / 2,450);
			}
			else if(RunV.gRacCountDown == 5)
			{
				PubF.DrawSimpleTexture(TexCD_5,(960 - TexCD_5.width) / 2,450);
			}
		}
	}
	/// <summary>
	/// Draws the speed bar and the stamina bar for lHorseNo during the controlled race. Both bars
	/// ease toward a target level rather than jumping to it.
	/// </summary>
	public virtual void Draw_SpeedPowerBar(int lHorseNo)
	{
		bool lFirstCome = true;
		if
		(
			RunV.gRacMode == 1 
			&& RunV.gRacStatus == 8 
			&& RunV.gRacControlView == lFirstCome
		)
		{
			PubF.DrawSimpleTexture(TexSP_SP_bg,0,91);
			PubF.DrawSimpleTexture(TexSP_ST_bg,0,116);
			if(RunV.gRacRunCurSpeed[lHorseNo] > 0)
			{
				// The target fill is 1 at max speed and falls to 0 at 300 below max. A speed of 0
				// or less forces 0.
				lSPLevel =
				(
				300 
				- (RunV.gRacHORMaxSpeed[lHorseNo] - RunV.gRacRunCurSpeed[lHorseNo])
				)
				/ 
				300;
			}
			else
			{
				lSPLevel = 0;
			}
			// Easing: the shown level falls by 0.0002 and rises by 0.0003 per elapsed unit, so 100
			// units raise it by 0.03. It snaps to the target instead of overshooting and is then
			// clamped to 0..1.
			if(lSPCurLevel > lSPLevel)
			{
				lSPCurLevel -= RunV.gTimeElapsed * 0.0002f;
				if(lSPCurLevel < lSPLevel)
				{
					lSPCurLevel = lSPLevel;
				}
			}
			else if(lSPCurLevel < lSPLevel)
			{
				lSPCurLevel += RunV.gTimeElapsed * 0.0003f;
				if(lSPCurLevel > lSPLevel)
				{
					lSPCurLevel = lSPLevel;
				}
			}
			if(lSPCurLevel < 0)
			{
				lSPCurLevel = 0;
			}
			else if(lSPCurLevel > 1)
			{
				lSPCurLevel = 1;
			}
			// Before gRacControlLFEnd the bar shows a target zone. Speeds strictly between max-160
			// and max-100 lock the fill at 0.47, lining it up with the "good" marker, and any
			// other speed shows the eased level.
			if(RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFEnd)
			{
				if
				(
				RunV.gRacRunCurSpeed[lHorseNo] >= RunV.gRacHORMaxSpeed[lHorseNo] - 100
				|| RunV.gRacRunCurSpeed[lHorseNo] <= RunV.gRacHORMaxSpeed[lHorseNo] - 160
				)
				{
					PubF.DrawSimpleTexturePartial(TexSP_SP_bar,68,98,lSPCurLevel,1);
				}
				else if(RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORMaxSpeed[lHorseNo] - 160)
				{
					PubF.DrawSimpleTexturePartial(TexSP_SP_bar,68,98,0.47f,1);
				}
				PubF.DrawSimpleTexture(TexSP_good,208,98);
				// lSpeedShrink counts up by elapsed time and wraps after 500.
				lSpeedShrink += RunV.gTimeElapsed;
				if(lSpeedShrink > 500)
				{
					lSpeedShrink = 0;
				}
				// At exactly max-100 the bar uses the eased level but the label is still the
				// "good" glow. The "too slow" animation only appears once the horse is past
				// gRacFirstDistance[1].
				if(RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORMaxSpeed[lHorseNo] - 100)
				{
					PubF.DrawAnimationTex(TexSP_TooFast_Animat,new int[]{50,50,50,50,50},RunV.gTimeElapsed,false,354,53,0);
				}
				else if(RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORMaxSpeed[lHorseNo] - 160)
				{
					PubF.DrawSimpleTexture(TexSP_good_light,201,89);
				}
				else if(RunV.gRacRunHor[lHorseNo] > RunV.gRacFirstDistance[1])
				{
					PubF.DrawAnimationTex(TexSP_TooSlow_Animat,new int[]{50,50,50,50,50},RunV.gTimeElapsed,false,354,53,0);
				}
			}
			else
			{
				// From gRacControlLFEnd on there is no target zone, and the bar simply follows the
				// eased level.
				PubF.DrawSimpleTexturePartial(TexSP_SP_bar,68,98,lSPCurLevel,1);
			}
			if(RunV.gRacRunCurTopPower[lHorseNo] > 0)
			{
				// The stamina target is the current over the top power, rounded to 2 decimals. A
				// current power of 0 or less gives 0 without dividing.
				lAPLevel =
				PubF.Round
				(
				RunV.gRacRunCurTopPower[lHorseNo] / RunV.gRacRunTopPower[lHorseNo]
				,2
				);
			}
			else
			{
				lAPLevel = 0;
			}
			// Same easing as the speed bar but at 0.0002 in both directions, followed by the same
			// 0..1 clamp.
			if(lAPCurLevel > lAPLevel)
			{
				lAPCurLevel -= RunV.gTimeElapsed * 0.0002f;
				if(lAPCurLevel < lAPLevel)
				{
					lAPCurLevel = lAPLevel;
				}
			}
			else if(lAPCurLevel < lAPLevel)
			{
				lAPCurLevel += RunV.gTimeElapsed * 0.0002f;
				if(lAPCurLevel > lAPLevel)
				{
					lAPCurLevel = lAPLevel;
				}
			}
			if(lAPCurLevel < 0)
			{
				lAPCurLevel = 0;
			}
			else if(lAPCurLevel > 1)
			{
				lAPCurLevel = 1;
			}
			// After the clamp the level is never negative, so the partial stamina bar is drawn
			// every frame at the eased level, including an empty bar at 0.
			if(lAPCurLevel == 0)
			{
				PubF.DrawSimpleTexturePartial(TexSP_ST_bar,68,123,lAPCurLevel,1);
			}
			else if(lAPCurLevel > 0)
			{
				PubF.DrawSimpleTexturePartial(TexSP_ST_bar,68,123,lAPCurLevel,1);
			}
		}
	}
	/// <summary>
	/// Casts toward zero, so 3.9 gives 3 and -2.7 gives -2.
	/// </summary>
	public static int getInt(float lValue)
	{
		return (int)lValue;
	}
	/// <summary>
	/// Returns its argument unchanged. Int arguments are widened to float at the call, which makes
	/// the division that follows a float division.
	/// </summary>
	public static float getFloat(float lValue)
	{
		return lValue;
	}
}

namespace ExtensionMethods
{
}
