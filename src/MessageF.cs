/*
 * Draws a menu screen with back and refresh buttons and runs its touch input. Update adds frame
 * time in milliseconds to RunV.gTimeElapsed. OnGUI sets the tint, draws the background, credits
 * and button highlights, then draws at most one overlay: connect bar, loading bar or message box.
 * Input is read only when no overlay is showing and the opening hold time has run out. OnGUI then
 * zeroes the elapsed time, so every countdown here uses the same per-frame amount.
 */
using UnityEngine;
using Boo.Lang; 
using UnityScript.Lang; 

[System.Serializable]
public class MessageF : MonoBehaviour
{
	public bool lButtonUp;
	public Vector2 lPressPos;
	public bool isPress;
	/// <summary>
	/// Milliseconds to ignore input after the screen opens; set to 500 in the constructor and
	/// counted down in OnGUI.
	/// </summary>
	public float lPressHold;

	public Rect ButBack;
	public Rect ButRefresh;
	/// <summary>
	/// Highlight timers in milliseconds: MouseDown sets them to 100, and Draw_ButtonShrink draws
	/// the glow while they stay above zero.
	/// </summary>
	public float lSHKBack;
	public float lSHKRefresh;
	public Texture TexSI_event_bg1;
	public Texture TexMG_bg_cut_1;
	public Texture TexMG_bg_cut_2;
	public Texture TexMG_bg_cut_3;
	public Texture TexMG_btn_light;
	public Texture TexMG_L_dark;
	public Texture TexMG_R_dark;
	public Texture TexSH_back_button_light;

	public MessageF()
	{
		this.lPressHold = 500;
	}

	public virtual void Start()
	{
		this.Init();
	}

	public virtual void Init()
	{
		SoundF.Prepare_AudioChannel(1);
		this.Init_Button();
		this.LoadPrivateTexture();
		// Clearing the loading bar lets OnGUI start the hold countdown and then read input.
		MsgBoxF.gShowLoadingBar = false;
	}

	public virtual void Init_Button()
	{
		// Resetting input axes and the button repeat state keeps a press held from the previous
		// screen from counting here.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		PubF.gButLastStr = string.Empty;
		PubF.gButInterval = 0;
		this.ButBack = new Rect(PubF.ALeft(866), PubF.ATop(13), PubF.AWidth(90), PubF.AHeight(54));
		this.ButRefresh = new Rect(PubF.ALeft(866), PubF.ATop(79), PubF.AWidth(90), PubF.AHeight(54));
	}

	public virtual void LoadPrivateTexture()
	{
		this.TexMG_bg_cut_1 = (Texture) Resources.Load("MG_bg_cut_1");
		this.TexMG_bg_cut_2 = (Texture) Resources.Load("MG_bg_cut_2");
		this.TexMG_bg_cut_3 = (Texture) Resources.Load("MG_bg_cut_3");
		this.TexMG_btn_light = (Texture) Resources.Load("MG_btn_light");
		this.TexMG_L_dark = (Texture) Resources.Load("MG_L_dark");
		this.TexMG_R_dark = (Texture) Resources.Load("MG_R_dark");
		this.TexSH_back_button_light = (Texture) Resources.Load("SH_back_button_light");
	}

	public virtual void Update()
	{
		// OnGUI may run more than once per frame, but it zeroes this value after its first run, so
		// later runs in that frame subtract nothing.
		RunV.gTimeElapsed += Time.deltaTime * 1000;
	}

	public virtual void OnGUI()
	{
		bool isTrue;
		isTrue = true;
		if(DataProcF.gShowConnectBar == isTrue || MsgBoxF.gShowLoadingBar == isTrue) PubF.gDefaultColor = new Color(0.3f, 0.3f, 0.3f, 1);
		else PubF.gDefaultColor = Color.white;
		GUI.color = PubF.gDefaultColor;
		this.Draw_Main();
		HorseInfoF.Draw_Credits();
		this.Draw_ButtonShrink();
		if(DataProcF.gShowConnectBar == isTrue) DataProcF.Draw_ConnectBar();
		else if(MsgBoxF.gShowLoadingBar == isTrue) MsgBoxF.Draw_LoadingBar();
		else if(MsgBoxF.gMessageMode > 0) MsgBoxF.Draw_MsgBox();
		GUI.color = PubF.gDefaultColor;
		HorseInfoF.DisplaySystemInfo();
		// The hold countdown pauses while an overlay is shown.
		if(!DataProcF.gShowConnectBar && !MsgBoxF.gShowLoadingBar && MsgBoxF.gMessageMode == 0)
			if(!(this.lPressHold <= 0)) this.lPressHold -= RunV.gTimeElapsed;
			else
			{
				GUI.color = Color.white;
				// MouseDown returns isPress, which it always leaves false, so MouseUp runs after
				// it on every pass.
				if(!this.MouseDown()) this.MouseUp();
				GUI.color = PubF.gDefaultColor;
			}
		if(!(RunV.gTimeElapsed <= 0)) RunV.gTimeElapsed = 0;
	}

	public virtual void Draw_Main()
	{
		int i;
		PubF.DrawSimpleTexture(this.TexMG_bg_cut_1, 0, 0);
		i = 1;
		// Fills 92 strips, 5 pixels apart, from y 50 to y 505; the bottom piece is drawn at 507.
		for(; i <= 92; i++) PubF.DrawSimpleTexture(this.TexMG_bg_cut_2, 0, 50+(i-1)*5);
		PubF.DrawSimpleTexture(this.TexMG_bg_cut_3, 0, 507);
		HorseInfoF.DrawLogoBar();
		HorseInfoF.DrawButtonBar();
	}

	public virtual void Draw_ButtonShrink()
	{
		if(!(this.lSHKBack <= 0))
		{
			PubF.DrawSimpleTexture(this.TexSH_back_button_light, 863, 14);
			this.lSHKBack -= RunV.gTimeElapsed;
		}
		if(!(this.lSHKRefresh <= 0))
		{
			PubF.DrawSimpleTexture(this.TexSH_back_button_light, 863, 80);
			this.lSHKRefresh -= RunV.gTimeElapsed;
		}
	}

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
			// On device types 1 to 4, with no touch held, the position moves off screen so no
			// button matches it.
			if(PubF.gDeviceType >= 1 && PubF.gDeviceType <= 4 && !Input.GetMouseButton(0))
			{
				this.lPressPos.x = -100;
				this.lPressPos.y = -100;
			}
			PubF.gButUpLastStr = string.Empty;
		}
		this.isPress = false;
		// isPress is checked so only one button acts per release, and Back is tested first; Back
		// sets ShopF.gBackScreen as the scene to load under the loading bar.
		if(!this.isPress && this.lButtonUp == isTrue && PubF.isButtonUp(this.ButBack, this.lPressPos.x, this.lPressPos.y, "ButBack", RunV.gTimeElapsed))
		{
			MsgBoxF.gShowLoadingBar = true;
			MsgBoxF.gLoadingScene = ShopF.gBackScreen;
			SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
			this.isPress = true;
		}
		if(!this.isPress && this.lButtonUp == isTrue && PubF.isButtonUp(this.ButRefresh, this.lPressPos.x, this.lPressPos.y, "ButRefresh", RunV.gTimeElapsed))
		{
			SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
			this.isPress = true;
		}
	}

	public virtual bool MouseDown()
	{
		Event currentEvent = Event.current;
		// The off-screen default means no button registers unless the mouse or touch is held.
		this.lPressPos.x = -100;
		this.lPressPos.y = -100;
		if(Input.GetMouseButton(0))
		{
			this.lPressPos.x = currentEvent.mousePosition.x;
			this.lPressPos.y = currentEvent.mousePosition.y;
		}
		else
		{
			PubF.gButLastStr = string.Empty;
			PubF.gButInterval = 0;
		}
		this.isPress = false;
		// Each press starts a 100 ms glow at that button's spot.
		if(PubF.isButtonDown(this.ButBack, this.lPressPos.x, this.lPressPos.y)) this.lSHKBack = 100;
		if(PubF.isButtonDown(this.ButRefresh, this.lPressPos.x, this.lPressPos.y)) this.lSHKRefresh = 100;
		return this.isPress;
	}

	public virtual void Main()
	{
	}
}
