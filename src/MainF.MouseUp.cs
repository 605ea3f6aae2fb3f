/*
 * Handles the release of a mouse button or touch on the race screen. MouseUp records where the
 * release happened, then tests one button after another, and isPress lets at most one of them act
 * per call. On the result screen it closes the screen or toggles the jockey display. During a race
 * it handles the last-400 button and the steering buttons, which append codes to the controlled
 * horse's action string when gRacStatus is 8. DeviceGryo turns phone tilt into the same left and
 * right codes, and ReleaseTexture drops texture references before another scene loads.
 */
using UnityEngine;
using Boo.Lang; 
using Boo.Lang.Runtime;
using UnityScript.Lang; 

public partial class MainF : MonoBehaviour
{
	public virtual void MouseUp()
	{
		bool isTrue = true;
		Event currentEvent = Event.current;
		this.lPressPos.x = currentEvent.mousePosition.x;
		this.lPressPos.y = currentEvent.mousePosition.y;
		this.lButtonUp = false;
		if(Input.GetMouseButtonUp(0)) this.lButtonUp = true;
		else
		{
			// When the button was not released on device type 1 or 2 with no touches, the press
			// point moves to negative coordinates so it lies off-screen; gButUpLastStr is cleared
			// whenever there is no release.
			if(RuntimeServices.EqualityOperator(PubF.gDevice, 1) || RuntimeServices.EqualityOperator(PubF.gDevice, 2))
			if(Input.touchCount == 0)
			{
				this.lPressPos.x = -100;
				this.lPressPos.y = -100;
			}
			PubF.gButUpLastStr = string.Empty;
		}
		this.isPress = false;
		// The result screen takes input only while lPressHold is not positive, so the 500 set
		// after closing blocks further result-screen input while it stays positive.
		if(isTrue == this.lResultScreen && !(this.lPressHold > 0))
		{
			if(!this.isPress && this.lButtonUp == isTrue && PubF.isButtonUp(this.ButCloseResult, this.lPressPos.x, this.lPressPos.y, "ButCloseResult", RunV.gTimeElapsed))
			{
				this.ReleaseTexture();
				// Picks the next scene: WinHorse when the WinHorse run flag is set, which also
				// clears the flag, otherwise HorseInfo.
				if(WinHorseF.gWinHorseRun == isTrue)
				{
					WinHorseF.gWinHorseRun = false;
					MsgBoxF.gShowLoadingBar = true;
					MsgBoxF.gLoadingScene = "WinHorse";
				}
				else
				{
					MsgBoxF.gShowLoadingBar = true;
					MsgBoxF.gLoadingScene = "HorseInfo";
				}
				SoundF.SoundPlay(1, SoundF.AudBETSelect, 1, false);
				this.lPressHold = 500;
				this.isPress = true;
			}
			// Toggles lDisplayJockey; this is offered only when gRaceListSelectJockeyAI is 1 and
			// no WinHorse run is pending.
			if(!this.isPress && RunV.gRaceListSelectJockeyAI == 1 &&!WinHorseF.gWinHorseRun && this.lButtonUp == isTrue &&
				PubF.isButtonUp(this.ButChange, this.lPressPos.x, this.lPressPos.y, "ButChange", RunV.gTimeElapsed))
			{
				if(this.lDisplayJockey == isTrue) this.lDisplayJockey = false;
				else this.lDisplayJockey = true;
				SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
				this.isPress = true;
			}
		}
		else
		{
			// The lead horse is gRacRunSortHor[1], and its distance must be strictly between 0 and
			// gRacLastDistance[4]; for example, with a limit of 1600, a position of 800 qualifies
			// and 1600 does not.
			if(!RunV.gRacControlView && !this.lLast400 && !(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] <= 0) &&
				!(RunV.gRacRunHor[RunV.gRacRunSortHor[1]] >= RunV.gRacLastDistance[4]) && !this.isPress && this.lButtonUp == isTrue &&
				PubF.isButtonUp(this.ButLast400, this.lPressPos.x, this.lPressPos.y, "ButLast400", RunV.gTimeElapsed))
			{
				this.lLast400 = true;
				this.isPress = true;
			}
			if(this.lGateDelateOK == isTrue && RunV.gRacMode == 1 && RunV.gRacControlView == isTrue)
			{
				// Left and right apply only when the race distance is not 1000 and the controlled
				// horse's position lies in the inclusive range from gRacControlLFStart to
				// gRacControlLFEnd.
				if(RunV.gRacDistance != 1000 && !(RunV.gRacRunHor[RunV.gRacUserControlHorse] < RunV.gRacControlLFStart) && !(RunV.gRacRunHor[RunV.gRacUserControlHorse] > RunV.gRacControlLFEnd))
				{
					if(!this.isPress && this.lButtonUp == isTrue && PubF.isButtonUp(this.ButLeft, this.lPressPos.x, this.lPressPos.y, "ButLeft", RunV.gTimeElapsed))
					{
						if(RunV.gRacStatus == 8) RunV.gRacUserAction[RunV.gRacUserControlHorse] = RunV.gRacUserAction[RunV.gRacUserControlHorse] + "2";
						this.lButtonLeftInterval = 200;
						this.isPress = true;
					}
					if(!this.isPress && this.lButtonUp == isTrue && PubF.isButtonUp(this.ButRight, this.lPressPos.x, this.lPressPos.y, "ButRight", RunV.gTimeElapsed))
					{
						if(RunV.gRacStatus == 8) RunV.gRacUserAction[RunV.gRacUserControlHorse] = RunV.gRacUserAction[RunV.gRacUserControlHorse] + "3";
						this.lButtonRightInterval = 200;
						this.isPress = true;
					}
				}
				if(!this.isPress && this.lButtonUp == isTrue && PubF.isButtonUp(this.ButUp, this.lPressPos.x, this.lPressPos.y, "ButUp", RunV.gTimeElapsed))
				{
					// Appends 5 once the horse has reached gRacRunDistance[4] and 1 before that;
					// the interval is set even when gRacStatus is not 8.
					if(RunV.gRacStatus == 8)
						if(!(RunV.gRacRunHor[RunV.gRacUserControlHorse] < RunV.gRacRunDistance[4]))
							RunV.gRacUserAction[RunV.gRacUserControlHorse] = RunV.gRacUserAction[RunV.gRacUserControlHorse] + "5";
						else
							RunV.gRacUserAction[RunV.gRacUserControlHorse] = RunV.gRacUserAction[RunV.gRacUserControlHorse] + "1";
					this.lButtonUpInterval = 200;
					this.isPress = true;
				}
				if(!this.isPress && this.lButtonUp == isTrue && PubF.isButtonUp(this.ButDown, this.lPressPos.x, this.lPressPos.y, "ButDown", RunV.gTimeElapsed))
				{
					// Same split as Up: 6 at or past gRacRunDistance[4], 4 before it.
					if(RunV.gRacStatus == 8)
						if(!(RunV.gRacRunHor[RunV.gRacUserControlHorse] < RunV.gRacRunDistance[4]))
							RunV.gRacUserAction[RunV.gRacUserControlHorse] = RunV.gRacUserAction[RunV.gRacUserControlHorse] + "6";
						else
							RunV.gRacUserAction[RunV.gRacUserControlHorse] = RunV.gRacUserAction[RunV.gRacUserControlHorse] + "4";
					this.lButtonDownInterval = 200;
					this.isPress = true;
				}
			}
		}
	}

	public virtual void DeviceGryo()
	{
		bool isTrue = true;
		if(RunV.gRacStatus == 8 && RunV.gRacMode == 1 && RunV.gRacControlView == isTrue && RunV.gRacDistance != 1000 &&
			!(RunV.gRacRunHor[RunV.gRacUserControlHorse] < RunV.gRacControlLFStart) && !(RunV.gRacRunHor[RunV.gRacUserControlHorse] > RunV.gRacControlLFEnd) &&
			SystemInfo.supportsGyroscope == isTrue &&
			Screen.orientation == ScreenOrientation.LandscapeLeft)
		{
			// Tilt sets the icon angle at 45 degrees per unit of gravity.x; for example, 0.5 gives
			// 22.5.
			this.liphone_iconAngle = Input.gyro.gravity.x * 45;
			// With lGryoCenter at 0, gravity.x of 0.15 or more appends 3 (right), and -0.15 or
			// less appends 2 (left); between those nothing is appended. A held tilt appends again
			// on every call.
			if(!(Input.gyro.gravity.x < this.lGryoCenter + 0.15f))
			{
				this.lButtonRightInterval = 200;
				RunV.gRacUserAction[RunV.gRacUserControlHorse] = RunV.gRacUserAction[RunV.gRacUserControlHorse] + "3";
			}
			else if(!(Input.gyro.gravity.x > this.lGryoCenter - 0.15f))
			{
				this.lButtonLeftInterval = 200;
				RunV.gRacUserAction[RunV.gRacUserControlHorse] = RunV.gRacUserAction[RunV.gRacUserControlHorse] + "2";
			}
			// The stored angle is replaced by whatever DrawTextureRotate returns.
			this.liphone_iconAngle = PubF.DrawTextureRotate(this.TexRA_iphone_icon, 480, 242, this.liphone_iconAngle);
		}
	}

	public virtual void ReleaseTexture()
	{
		int i;
		i = 1;
		// Per-horse slots run from 1 to gNoofRacingHorse, and slot 0 is left as it is.
		for(; i <= RunV.gNoofRacingHorse; i++)
		{
			this.TexHorse[i] = null;
			this.TexHorseHair[i] = null;
			this.TexJockey[i] = null;
		}
		this.lTexShirtBG = null;
		this.lTexCap0 = null;
		this.lTexBody0 = null;
		this.lTexSleeve0 = null;
		this.lTexTempCap = null;
		this.lTexTempBody = null;
		this.lTexTempSleeve = null;
		this.TexHorse_Shadow = null;
		this.lHorseBody = null;
		this.lHorseCloth = null;
		this.lHorseClothNo = null;
		this.lHorseObj = null;
		this.lHorseHair = null;
		this.TexPhoto = null;
	}

	/// <summary>
	/// Unity calls these handlers by name; they are empty, so pausing or quitting does nothing
	/// here.
	/// </summary>
	public virtual void OnApplicationPause()
	{
	}

	public virtual void OnApplicationQuit()
	{
	}

	public virtual void Main()
	{
	}
}
