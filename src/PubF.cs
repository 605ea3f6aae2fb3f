/*
 * Shared static helpers for a Unity IMGUI game. PlatformSetup records the detected platform, picks
 * a quality level and loads the per-language skins. The layout helpers map coordinates from a 960
 * by 640 design grid onto the real screen, and the texture, animation and text routines draw
 * through that mapping. Other helpers cover one-based substring functions, delimiter parsing, a
 * decimal byte form for UTF-8 text, a reversible character-shift encoding with a checksum, and a
 * random source that can be replayed from a seed string. All state lives in public static fields,
 * so the button, animation and fade helpers carry progress from one call to the next.
 * PlatformSetup must run before any text drawing reads MainSkin.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class PubF : MonoBehaviour
{
	#region Field Declaration
	/// <summary>
	/// Numeric platform code set by PlatformSetup: 3 Android phone, 4 Android tablet, 5 desktop or
	/// other, 6 WP8.
	/// </summary>
	[NonSerialized]
	public static int gDeviceType;
	[NonSerialized]
	public static bool gIOSDevice;
	/// <summary>
	/// Index into MainSkin, used whenever a draw call asks for skin 0; InputName also writes it as
	/// the leading digit of the names it returns.
	/// </summary>
	[NonSerialized]
	public static int gLang;
	[NonSerialized]
	public static int gDisplaySize;
	/// <summary>
	/// Mirrors the quality level PlatformSetup selects: 0 for small Android screens, 1 for the
	/// other branches that set it.
	/// </summary>
	[NonSerialized]
	public static int gDisplayLevel;
	[NonSerialized]
	public static int gHorseArrID;
	[NonSerialized]
	public static int gJockeyArrID;
	[NonSerialized]
	public static int gRaceListArrID;
	[NonSerialized]
	public static int gControlMode;
	[NonSerialized]
	public static bool gNewSave;
	[NonSerialized]
	public static Color gDefaultColor;
	/// <summary>
	/// Time accumulated on the current press, in whatever unit the callers pass as lTimeElapsed;
	/// isButton compares it against 800, 1600 and 2400.
	/// </summary>
	[NonSerialized]
	public static float gButInterval;
	/// <summary>
	/// Repeat stage of isButton: 1 after the first hit, then 2, 3 and 4 as each threshold passes;
	/// from stage 4 on, every call reports a hit.
	/// </summary>
	[NonSerialized]
	public static int gButStatus;
	[NonSerialized]
	public static string gVersion = "2.09";
	[NonSerialized]
	public static GUISkin[] MainSkin = new GUISkin[6];
	[NonSerialized]
	public static string gDevice = String.Empty;
	[NonSerialized]
	public static string gDeviceID = String.Empty;
	/// <summary>
	/// Once it holds at least 100 characters, Rnd reads numbers from it instead of Unity's
	/// generator and rotates it by one character per call.
	/// </summary>
	[NonSerialized]
	public static string gRndSeed = String.Empty;
	[NonSerialized]
	public static string gInfoLink = String.Empty;
	[NonSerialized]
	public static string gInfoUpdateDate = String.Empty;
	[NonSerialized]
	public static string gEventUpdateDate = String.Empty;
	[NonSerialized]
	public static string gNewInfoUpdateDate = String.Empty;
	[NonSerialized]
	public static string gNewEventUpdateDate = String.Empty;
	[NonSerialized]
	public static int gStopIOSBabi = 1;
	[NonSerialized]
	public static int gStopAndroidBabi = 1;
	[NonSerialized]
	public static string gBabiLink = String.Empty;
	[NonSerialized]
	public static string gAdmobID = String.Empty;
	/// <summary>
	/// Id of the control isButton last reported; a different id restarts the repeat sequence.
	/// </summary>
	[NonSerialized]
	public static string gButLastStr = String.Empty;
	/// <summary>
	/// Counterpart for isButtonUp, which fires only once per new id.
	/// </summary>
	[NonSerialized]
	public static string gButUpLastStr = String.Empty;
	/// <summary>
	/// Single control characters built with Chr; gUTF8 ends each string made by gStrToUTF8 and is
	/// the marker gUTF8ToStr looks for.
	/// </summary>
	[NonSerialized]
	public static string gSep = Chr(31);
	[NonSerialized]
	public static string gInd = Chr(4);
	[NonSerialized]
	public static string gEnc = Chr(28);
	[NonSerialized]
	public static string gUTF8 = Chr(29);
	/// <summary>
	/// Scratch two-slot result of getData, overwritten by every gUTF8ToStr decode.
	/// </summary>
	[NonSerialized]
	public static string[] gGDArr = new string[2];
	[NonSerialized]
	public static Array gArr = new Array();
	/// <summary>
	/// Per-channel state for DrawAnimationTex across eleven channels (0 to 10): last drawn
	/// position, current frame, time spent in that frame and bounce direction.
	/// </summary>
	[NonSerialized]
	public static int[] gDATTop = new int[11];
	[NonSerialized]
	public static int[] gDATLeft = new int[11];
	[NonSerialized]
	public static int[] gDATTexNo = new int[11];
	[NonSerialized]
	public static float[] gDATInterval = new float[11];
	[NonSerialized]
	public static int[] gDATUpDown = new int[11];
	/// <summary>
	/// Per-channel state for DrawTextureShrink: last position, fade level from 0 to 1000, and
	/// whether that level is rising or falling.
	/// </summary>
	[NonSerialized]
	public static int[] gDTSTop = new int[11];
	[NonSerialized]
	public static int[] gDTSLeft = new int[11];
	[NonSerialized]
	public static float[] gDTSInterval = new float[11];
	[NonSerialized]
	public static float[] gDTSUpDown = new float[11];
	#endregion
	
	#region System Functions
	public virtual void Main() {}
	#endregion
	
	/// <summary>
	/// Android counts as a phone only when both sides are under 1024 pixels: 800x480 gets quality
	/// 0, while 1280x800 is a tablet because its width reaches 1024. Only the desktop branch keeps
	/// running in the background.
	/// </summary>
	public static void PlatformSetup() {
		int lSleepTimeout = 0;
		gIOSDevice = false;
		Screen.sleepTimeout = lSleepTimeout;
		Input.multiTouchEnabled = false;
		// The iOS branch sets only gIOSDevice and the background flag, so gDevice, gDeviceType and
		// gDisplayLevel keep whatever values they held.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			gIOSDevice = true;
			Application.runInBackground = false;
		} else if (Application.platform == RuntimePlatform.Android) {
			if (Screen.width < 1024 && Screen.height < 1024) {
				gDevice = "AndroidPhone";
				gDeviceType = 3;
				gDisplayLevel = 0;
				QualitySettings.SetQualityLevel(0, true);
			} else {
				gDevice = "AndroidTablet";
				gDeviceType = 4;
				gDisplayLevel = 1;
				QualitySettings.SetQualityLevel(1, true);
			}
			Application.runInBackground = false;
		} else if (Application.platform == RuntimePlatform.WP8Player) {
			gDevice = "WP8";
			gDeviceType = 6;
			gDisplayLevel = 1;
			QualitySettings.SetQualityLevel(1, true);
			Application.runInBackground = false;
		} else {
			gDevice = "PC";
			gDeviceType = 5;
			gDisplayLevel = 1;
			QualitySettings.SetQualityLevel(1, true);
			Application.runInBackground = true;
		}
		//English Skin
		MainSkin[1] = (GUISkin)Resources.Load("EnglishSkin");
		// The slot index is the same code used by gLang, by lFont.z and by the leading digit of
		// names.
		MainSkin[2] = (GUISkin)Resources.Load("ChineseSkin");
		MainSkin[3] = (GUISkin)Resources.Load("JapaneseSkin");
		MainSkin[4] = (GUISkin)Resources.Load("SimChineseSkin");
		MainSkin[5] = (GUISkin)Resources.Load("OtherSkin");
	}
	
	public static void getiPhoneGenName() {
	}
	
	/// <summary>
	/// Maps a y value from the 640-high design grid to the screen: on a 1080-pixel screen ATop(320)
	/// = 320 / 640 × 1080 = 540. At exactly 640 the value passes through unchanged. AHeight
	/// computes the same.
	/// </summary>
	public static float ATop(float lValue) {
		float lResult;
		if (Screen.height != 640) lResult = (lValue / 640.0f) * Screen.height;
		else lResult = lValue;
		return lResult;
	}

	/// <summary>
	/// Horizontal counterpart of ATop on a 960-wide grid: on a 1920-wide screen ALeft(480) = 960.
	/// AWidth computes the same.
	/// </summary>
	public static float ALeft(float lValue) {
		float lResult;
		if (Screen.width != 960) lResult = (lValue / 960.0f) * Screen.width;
		else lResult = lValue;
		return lResult;
	}

	public static float AHeight(float lValue) {
		float lResult;
		if (Screen.height != 640) lResult = (lValue / 640.0f) * Screen.height;
		else lResult = lValue;
		return lResult;
	}

	public static float AWidth(float lValue) {
		float lResult;
		if (Screen.width != 960) lResult = (lValue / 960.0f) * Screen.width;
		else lResult = lValue;
		return lResult;
	}

	/// <summary>
	/// Auto-repeat press test, called each frame with the pointer position, a control id and that
	/// frame's elapsed time. A new id fires at once and resets the timer. Staying on the same id
	/// fires once more past 800, again past 1600 and past 2400, and then on every call. Rect edges
	/// count as outside because the comparisons are strict. Outside the rect the timer stops but
	/// the stage is kept.
	/// </summary>
	public static bool isButton(Rect lRect, float lMX, float lMY, string lButCurStr, float lTimeElapsed) {
		bool lResult;
		lResult = false;
		if ((lMX > lRect.xMin && lMX < lRect.xMax) && (lMY > lRect.yMin && lMY < lRect.yMax)) {
			if (gButLastStr != lButCurStr) {
				gButLastStr = lButCurStr;
				gButInterval = 0;
				gButStatus = 1;
				lResult = true;
			} else if (gButStatus == 1) {
				if (gButInterval > 800) {
					lResult = true;
					gButStatus = 2;
				}
			} else if (gButStatus == 2) {
				if (gButInterval > 1600) {
					lResult = true;
					gButStatus = 3;
				}
			} else if (gButStatus == 3) {
				if (gButInterval > 2400) {
					gButInterval = 0;
					lResult = true;
					gButStatus = 4;
				}
			} else if (gButStatus >= 4) {
				lResult = true;
			}
			
			// The timer advances after the test, so each threshold is checked against time
			// accumulated before this call.
			gButInterval += lTimeElapsed;
		}
		return lResult;
	}

	/// <summary>
	/// Returns true on the first call inside the rect with an id that differs from gButUpLastStr,
	/// then false for that same id until another id is recorded.
	/// </summary>
	public static bool isButtonUp(Rect lRect, float lMX, float lMY, string lButUpCurStr, float lTimeElapsed) {
		bool lResult;
		lResult = false;
		if ((lMX > lRect.xMin && lMX < lRect.xMax) && (lMY > lRect.yMin && lMY < lRect.yMax)) {
			if (gButUpLastStr != lButUpCurStr) {
				gButUpLastStr = lButUpCurStr;
				lResult = true;
			} else lResult = false;
		}
		return lResult;
	}

	/// <summary>
	/// Stateless test with strict bounds, so a point on the edge is outside; isMouseOver computes
	/// the same.
	/// </summary>
	public static bool isButtonDown(Rect lRect, float lMX, float lMY) {
		bool lResult;
		lResult = false;
		if ((lMX > lRect.xMin && lMX < lRect.xMax) && (lMY > lRect.yMin && lMY < lRect.yMax)) lResult = true;
		return lResult;
	}

	public static bool isMouseOver(Rect lRect, float lMX, float lMY) {
		bool lResult;
		lResult = false;
		if ((lMX > lRect.xMin && lMX < lRect.xMax) && (lMY > lRect.yMin && lMY < lRect.yMax)) lResult = true;
		return lResult;
	}

	/// <summary>
	/// Reads fixed positions: characters 1-2 times 60000, 4-5 times 1000, 7-8 times 10, and
	/// character 10 as it stands, skipping positions 3, 6 and 9. For example "01:23:45.6" gives
	/// 60000 + 23000 + 450 + 6 = 83456. A short or non-numeric field makes double.Parse throw, and
	/// nothing here catches it.
	/// </summary>
	public static long TimeToNumber(string lTime) {
		long lY;
		long lM;
		int lS;
		int lMS;
		lY = (long)(double.Parse(Mid(lTime, 1, 2)) * 60 * 1000);
		lM = (long)(double.Parse(Mid(lTime, 4, 2)) * 1000);
		lS = (int)(double.Parse(Mid(lTime, 7, 2)) * 10);
		lMS = (int)double.Parse(Mid(lTime, 10, 1));
		return lY + lM + lS + lMS;
	}

	/// <summary>
	/// Builds "yyyy/MM/dd HH:mm:ss", zero-padding the other fields through Right("0" + n, 2), so 5
	/// becomes "05" and 12 stays "12". StrToDate reads back these exact positions.
	/// </summary>
	public static string DateToStr(System.DateTime lDate) {
		string lResult = String.Empty;
		lResult = CStr(lDate.Year) + "/";
		lResult = lResult + Right("0" + CStr(lDate.Month), 2) + "/";
		lResult = lResult + Right("0" + CStr(lDate.Day), 2) + " ";
		lResult = lResult + Right("0" + CStr(lDate.Hour), 2) + ":";
		lResult = lResult + Right("0" + CStr(lDate.Minute), 2) + ":";
		lResult = lResult + Right("0" + CStr(lDate.Second), 2);
		return lResult;
	}

	/// <summary>
	/// Reads characters 1-4, 6-7, 9-10, 12-13, 15-16 and 18-19. Unparsable fields become 0 through
	/// Val, and an invalid date such as month 0 throws; that exception is turned into the current
	/// local time.
	/// </summary>
	public static System.DateTime StrToDate(string lDateStr) {
		try {
			System.DateTime lResult = new System.DateTime(
				(int)Val(Mid(lDateStr, 1, 4)),
				(int)Val(Mid(lDateStr, 6, 2)),
				(int)Val(Mid(lDateStr, 9, 2)),
				(int)Val(Mid(lDateStr, 12, 2)),
				(int)Val(Mid(lDateStr, 15, 2)),
				(int)Val(Mid(lDateStr, 18, 2)));
			return lResult;
		} catch (System.Exception) {
			return System.DateTime.Now;
		}
	}

	/// <summary>
	/// Whole seconds between the two dates, ignoring milliseconds, and negative when lToDate is
	/// earlier. The arithmetic is int, so it holds only for spans under 24,855 days.
	/// </summary>
	public static int DateBetweenToSecond(System.DateTime lFromDate, System.DateTime lToDate) {
		System.TimeSpan lTimeSpan = lToDate - lFromDate;
		return ((((lTimeSpan.Days * 60 * 60 * 24) + (lTimeSpan.Hours * 60 * 60)) + (lTimeSpan.Minutes * 60)) + lTimeSpan.Seconds);
	}

	/// <summary>
	/// Returns the point lDistance short of lSecondVec on the line from lFirstVec, computed as
	/// first + (second − first) × (total − d) / total. From (0,0,0) to (10,0,0) with distance 3
	/// this gives (7,0,0). Coincident points divide by a zero total and give NaN components.
	/// </summary>
	public static Vector3 MovePointBetweenVector(Vector3 lFirstVec, Vector3 lSecondVec, long lDistance) {
		float lTotalDistance = Vector3.Distance(lFirstVec, lSecondVec);
		Vector3 lNewVec = new Vector3(
		((lSecondVec.x - lFirstVec.x) * (lTotalDistance - lDistance) / lTotalDistance + lFirstVec.x), 
		((lSecondVec.y - lFirstVec.y) * (lTotalDistance - lDistance) / lTotalDistance + lFirstVec.y), 
		((lSecondVec.z - lFirstVec.z) * (lTotalDistance - lDistance) / lTotalDistance + lFirstVec.z));
	    return lNewVec;
	}

	/// <summary>
	/// Last lPos characters, clamped to the string length; null, empty or a non-positive count
	/// gives an empty string instead of an exception. Right("007", 2) is "07".
	/// </summary>
	public static string Right(string lStr, int lPos) {
		string lReturn = String.Empty;
		lReturn = String.Empty;
  		if (lStr != null && lStr != String.Empty) {
  			if (lPos > lStr.Length) lPos = lStr.Length;
  			if (lStr.Length > 0 && lPos > 0) lReturn = lStr.Substring(lStr.Length - lPos, lPos); 
  		}
  		return lReturn; 
	}
	
	/// <summary>
	/// First lPos characters, with the same clamping and empty-string cases as Right.
	/// </summary>
	public static string Left(string lStr, int lPos) {
		string lReturn = String.Empty;
		lReturn = String.Empty;
  		if (lStr != null && lStr != String.Empty) {
  			if (lPos > lStr.Length) lPos = lStr.Length;
  			if (lStr.Length > 0 && lPos > 0) lReturn = lStr.Substring(0, lPos); 
  		}
  		return lReturn; 
	}

	/// <summary>
	/// Splits at the first delimiter and returns {before, after}. With ("ab|cd|", "|"), inStr gives
	/// 3, Left keeps 2 characters "ab", and Right keeps 6 − 3 − 0 = 3 characters "cd|". The
	/// Len(lDelimitor) − 1 term skips the rest of a longer delimiter. With no delimiter both slots
	/// are empty, so any text without a trailing delimiter is dropped.
	/// </summary>
	public static string[] getData(string lData, string lDelimitor) {
		string lTemp = String.Empty;
		if (inStr(lData, lDelimitor) > 0) {
			lTemp = Left(lData, inStr(lData,lDelimitor)-1);
			lData = Right(lData, Len(lData) - inStr(lData,lDelimitor) - (Len(lDelimitor) - 1));
		} else {
			lTemp = String.Empty;
			lData = String.Empty;
		}
		return new string[] {lTemp,lData};
	}

	/// <summary>
	/// Repeats the getData split, pushing each piece that ended in a delimiter: "a,b,c" yields [a,
	/// b] and "a,b,c," yields [a, b, c]. Adjacent delimiters push an empty string.
	/// </summary>
	public static Array getData2(string lData, string lDelimitor) {
		Array lArr = new Array();
		string lTemp = String.Empty;
		while (inStr(lData, lDelimitor) > 0) {
			lTemp = Left(lData, inStr(lData,lDelimitor)-1);
			lData = Right(lData, Len(lData) - inStr(lData,lDelimitor) - (Len(lDelimitor) - 1));
			lArr.Push(lTemp);
		}
		return lArr;
	}

	/// <summary>
	/// An index at or past the end yields an empty string instead of throwing; with lDecodeUTF8 the
	/// element is cast to string and passed through gUTF8ToStr.
	/// </summary>
	public static object ArrayStr(Array lArr, int lIndex, bool lDecodeUTF8) {
		object lResult;
		if (lArr.length > lIndex) {
			if (lDecodeUTF8) lResult = PubF.gUTF8ToStr((string)lArr[lIndex]); else lResult = lArr[lIndex];
		} else lResult = String.Empty;
		return lResult;
	}

	/// <summary>
	/// A missing index gives 0, and so does a non-numeric string through Val; an element that is
	/// not a string fails the cast.
	/// </summary>
	public static double ArrayNum(Array lArr, int lIndex) {
		double lResult;
		if (lArr.length > lIndex) {
			lResult = Val((string)lArr[lIndex]);
		} else lResult = 0;
		return lResult;
	}

	/// <summary>
	/// One-based position of the first match, which is why callers test for &gt; 0. It returns -1,
	/// never 0, when there is no match or either argument is null or empty.
	/// </summary>
	public static int inStr(string lStr, string lDelimitor) {
		int lIndex;
		lIndex = -1;
		if (lStr != null && lDelimitor != null && lStr != String.Empty && lDelimitor != String.Empty) {
			lIndex = lStr.IndexOf(lDelimitor);
			if (lIndex >= 0) lIndex++;
		}
		return lIndex;
	}

	public static int Len(string lStr) {
		int lLength;
		lLength = 0;
		if (lStr != null && lStr != String.Empty) lLength = lStr.Length;
		return lLength;
	}

	/// <summary>
	/// One-based substring: a start outside 1 to length gives an empty string, and a count running
	/// past the end is cut to the remaining characters, so Mid("abcde", 4, 10) is "de".
	/// </summary>
	public static string Mid(string lStr, int lStart, int lNoofChar) {
		string lResult = String.Empty;
		lResult = String.Empty;
		if (lStr != null && lStr != String.Empty && lStart >= 1 && lStart <= lStr.Length) {
			if (lNoofChar > lStr.Length - lStart) lNoofChar = (lStr.Length - (lStart - 1));
			lResult = lStr.Substring(lStart - 1, lNoofChar);
		}
		return lResult;
	}

	/// <summary>
	/// Scales by a power of ten, rounds and scales back: Round(3.14159, 2) goes 314.159 → 314 →
	/// 3.14. Digits outside 0 to 5 leave the factor at 0, so the result is 0 / 0, which is NaN.
	/// </summary>
	public static float Round(float lValue, int lDigit) {
		float lValue2;
		float lValue3 = 0;
		lValue2 = lValue;
		switch (lDigit) {
			case 0:
				lValue3 = 1;
				break;
			case 1:
				lValue3 = 10;
				break;
			case 2:
				lValue3 = 100;
				break;
			case 3:
				lValue3 = 1000;
				break;
			case 4:
				lValue3 = 10000;
				break;
			case 5:
				lValue3 = 100000;
				break;
		}
		lValue2 = lValue2 * lValue3;
		lValue2 = Mathf.Round(lValue2);
		lValue2 = lValue2 / lValue3;
		return lValue2;
	}

	/// <summary>
	/// UTF-16 code of the first character; an empty string throws IndexOutOfRangeException.
	/// </summary>
	public static int Asc(string lStr) {
		char lVal = lStr[0];
		int lReturn = 0;
		lReturn = System.Convert.ToInt32(lVal);
		return lReturn;
	}

	public static string Chr(int lAscii) {
		string lReturn = String.Empty;
		lReturn = System.Convert.ToChar(lAscii).ToString();
		return lReturn;
	}
	
	/// <summary>
	/// Throws on null because it calls ToString directly.
	/// </summary>
	public static string CStr(object lVal) {
		return lVal.ToString();
	}

	/// <summary>
	/// Stamps lTex2 onto lTex1 in place, with its lower-left corner at (lLeft, lBottom), because
	/// GetPixels rows run from bottom to top. Opaque pixels are copied, fully transparent ones
	/// skipped, and partial ones blended as base × (1 − a) + overlay × a, with the result made
	/// opaque. A base red of 1.0 under overlay red 0 at alpha 0.25 gives 0.75. The guard compares
	/// total pixel counts only, and both textures must be readable.
	/// </summary>
	public static Texture2D CombineTex(Texture2D lTex1, Texture2D lTex2, int lLeft, int lBottom) {
		Color[] lTex1Pixel;
		Color[] lTex2Pixel;
		int lPixelCount;
		int lPixelCount2;
		int lX;
		int lY;
		float lAlpha;
		if (lTex1 != null && lTex2 != null) {
			lTex1Pixel = lTex1.GetPixels();
			lTex2Pixel = lTex2.GetPixels();
			if (lTex1Pixel.Length >= lTex2Pixel.Length) {
				for (lY = 0; lY < lTex2.height; lY++) {
					for (lX = 0; lX < lTex2.width; lX++) {
						lPixelCount = lX + (lY * lTex2.width);
						lPixelCount2 = lX + lLeft + ((lY + lBottom) * lTex1.width);
						if (lTex2Pixel[lPixelCount].a == 1) {
							lTex1Pixel[lPixelCount2] = lTex2Pixel[lPixelCount];
						} else if (lTex2Pixel[lPixelCount].a > 0) {
							lAlpha = (1 - lTex2Pixel[lPixelCount].a);
							lTex1Pixel[lPixelCount2].r = (lTex1Pixel[lPixelCount2].r * lAlpha) + (lTex2Pixel[lPixelCount].r * lTex2Pixel[lPixelCount].a);
							lTex1Pixel[lPixelCount2].g = (lTex1Pixel[lPixelCount2].g * lAlpha) + (lTex2Pixel[lPixelCount].g * lTex2Pixel[lPixelCount].a);
							lTex1Pixel[lPixelCount2].b = (lTex1Pixel[lPixelCount2].b * lAlpha) + (lTex2Pixel[lPixelCount].b * lTex2Pixel[lPixelCount].a);
							lTex1Pixel[lPixelCount2].a = 1;
						}
					}
				}
				lTex1.SetPixels(lTex1Pixel);
				lTex1.Apply();
			}
		}
		return lTex1;
	}

	/// <summary>
	/// Resizes lTex1 to lTex2's size when they differ, then overwrites every pixel, so the returned
	/// lTex1 holds lTex2's image.
	/// </summary>
	public static Texture2D CopyTex(Texture2D lTex1, Texture2D lTex2) {
		Color[] lTex1Pixel;
		Color[] lTex2Pixel;
		int lPixelCount;
		if (lTex1 != null && lTex2 != null) {
			if (lTex1.width != lTex2.width || lTex1.height != lTex2.height) lTex1.Resize(lTex2.width, lTex2.height);
			lTex1Pixel = lTex1.GetPixels();
			lTex2Pixel = lTex2.GetPixels();
			for (lPixelCount = 0; lPixelCount < lTex1Pixel.Length; lPixelCount++) {
				lTex1Pixel[lPixelCount] = lTex2Pixel[lPixelCount];
			}
			lTex1.SetPixels(lTex1Pixel);
			lTex1.Apply();
		}
		return lTex1;
	}

	/// <summary>
	/// Subtracts lColor's RGB from every pixel in place, clamping at 0 and leaving alpha alone; a
	/// red of 0.5 minus 0.7 becomes 0.
	/// </summary>
	public static Texture2D TexAddcolor(Texture2D lTex1, Color lColor) {
		Color[] lTex1Pixel;
		int lPixelCount;
		int lX;
		int lY;
		if (lTex1 != null) {
			lTex1Pixel = lTex1.GetPixels();
			for (lY = 0; lY < lTex1.height; lY++) {
				for (lX = 0; lX < lTex1.width; lX++) {
					lPixelCount = lX + (lY * lTex1.width);
					lTex1Pixel[lPixelCount].r = lTex1Pixel[lPixelCount].r - lColor.r;
					lTex1Pixel[lPixelCount].g = lTex1Pixel[lPixelCount].g - lColor.g;
					lTex1Pixel[lPixelCount].b = lTex1Pixel[lPixelCount].b - lColor.b;
					if (lTex1Pixel[lPixelCount].r < 0) lTex1Pixel[lPixelCount].r = 0;
					if (lTex1Pixel[lPixelCount].g < 0) lTex1Pixel[lPixelCount].g = 0;
					if (lTex1Pixel[lPixelCount].b < 0) lTex1Pixel[lPixelCount].b = 0;
				}
			}
			lTex1.SetPixels(lTex1Pixel);
			lTex1.Apply();
		}
		return lTex1;
	}

	/// <summary>
	/// Draws at the texture's natural size given in design units, scaled through ARect;
	/// DrawSimpleTexture2 below uses raw screen pixels instead.
	/// </summary>
	public static void DrawSimpleTexture(Texture lTexture, int lLeft, int lTop) {
		if (lTexture != null)
			GUI.DrawTexture(ARect(lLeft, lTop, lTexture.width, lTexture.height), lTexture, ScaleMode.StretchToFill, true, 0);
	}

	public static void DrawSimpleTexture2(Texture lTexture, int lLeft, int lTop) {
		if (lTexture != null) GUI.DrawTexture(new Rect(lLeft, lTop, lTexture.width, lTexture.height), lTexture, ScaleMode.StretchToFill, true, 0);
	}

	/// <summary>
	/// Clips a GUI group so that only the left lWRatio of the width and the top lHRatio of the
	/// height show, while the texture itself is drawn full size inside it. A 200-wide texture at
	/// ratio 0.25 shows its left 50 design pixels. Ratios above 1 are clamped to 1.
	/// </summary>
	public static void DrawSimpleTexturePartial(Texture lTexture, int lLeft, int lTop, float lWRatio, float lHRatio) {
		if (lTexture != null) {
			if (lWRatio < 0) lWRatio = 0; else if (lWRatio > 1) lWRatio = 1;
			if (lHRatio < 0) lHRatio = 1; else if (lHRatio > 1) lHRatio = 1;
			GUI.BeginGroup(ARect(lLeft, lTop, (int)(lTexture.width * lWRatio), (int)(lTexture.height * lHRatio)));
			GUI.DrawTexture(ARect(0, 0, lTexture.width, lTexture.height), lTexture, ScaleMode.StretchToFill, true, 0);
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Converts the design position to screen pixels, rotates the GUI about that point and draws a
	/// square of side AHeight(height) centred on it. It then rotates back so later GUI calls are
	/// unaffected. The angle drops by 360 only once, so 370 becomes 10, and the angle is returned
	/// for the caller to keep accumulating.
	/// </summary>
	public static float DrawTextureRotate(Texture lTexture, int lLeft, int lTop, float lAngle) {
		if (lTexture != null) {
			if (lAngle >= 360) lAngle -= 360;
			lLeft = (int)ALeft(lLeft);
			lTop = (int)ATop(lTop);
			GUIUtility.RotateAroundPivot(lAngle, new Vector2(lLeft, lTop));
			GUI.DrawTexture(new Rect(lLeft - ATop(lTexture.height) / 2, lTop - ATop(lTexture.height) / 2, AHeight(lTexture.height), AHeight(lTexture.height)), lTexture, ScaleMode.StretchToFill, true, 0);
			GUIUtility.RotateAroundPivot(lAngle * -1, new Vector2(lLeft, lTop));
		}
		return lAngle;
	}

	/// <summary>
	/// Pulses alpha on one channel: the level climbs by the scaled elapsed time to 1000, falls back
	/// to 0 and repeats, with alpha = level / 1000. Speeds 0 to 4 multiply the elapsed time by 1,
	/// 2, 3.5, 5 and 6.5, and any other speed by 8. At speed 2 with 20 per call the level moves 70
	/// per call, so it needs about 15 calls to go from 0 to full.
	/// </summary>
	public static void DrawTextureShrink(Texture lTexture, float lTimeElapsed, int lLeft, int lTop, int lSpeed, int lChannel) {
		// Drawing at a new position restarts the channel from fully transparent and rising.
		if (gDTSTop[lChannel] != lTop || gDTSLeft[lChannel] != lLeft) {
			gDTSTop[lChannel] = lTop;
			gDTSLeft[lChannel] = lLeft;
			gDTSInterval[lChannel] = 0;
			gDTSUpDown[lChannel] = 0;
		}
		switch (lSpeed) {
			case 0:
				break;
			case 1:
				lTimeElapsed = (lTimeElapsed * 2);
				break;
			case 2:
				lTimeElapsed = (lTimeElapsed * 3.5f);
				break;
			case 3:
				lTimeElapsed = (lTimeElapsed * 5);
				break;
			case 4:
				lTimeElapsed = (lTimeElapsed * 6.5f);
				break;
			default:
				lTimeElapsed = (lTimeElapsed * 8);
				break;
		}
		if (gDTSUpDown[lChannel] == 0) {
			gDTSInterval[lChannel] = gDTSInterval[lChannel] + lTimeElapsed;
			if (gDTSInterval[lChannel] > 1000) {
				gDTSInterval[lChannel] = 1000;
				gDTSUpDown[lChannel] = 1;
			}
		} else {
			gDTSInterval[lChannel] = gDTSInterval[lChannel] - lTimeElapsed;
			if (gDTSInterval[lChannel] < 0) {
				gDTSInterval[lChannel] = 0;
				gDTSUpDown[lChannel] = 0;
			}
		}
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, (gDTSInterval[lChannel] / 1000));
		DrawSimpleTexture(lTexture, lLeft, lTop);
		// Only alpha is restored, and it is set to 1 regardless of what it held before the call.
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
	}

	/// <summary>
	/// Steps one channel through lTexture, holding each frame for the duration at the same index in
	/// lTimeFrame, which therefore needs at least as many entries. When lOneWay is set the frames
	/// wrap from last to first; otherwise they bounce, so 4 frames play 0,1,2,3,2,1,0,1.
	/// </summary>
	public static void DrawAnimationTex(Array lTexture, Array lTimeFrame, float lTimeElapsed, bool lOneWay, int lLeft, int lTop, int lChannel) {
		// A new position restarts at frame 0 but keeps the accumulated time; an index left past
		// the end of a shorter array is also reset to 0.
		if (gDATTop[lChannel] != lTop || gDATLeft[lChannel] != lLeft) {
			gDATTexNo[lChannel] = 0;
			gDATTop[lChannel] = lTop;
			gDATLeft[lChannel] = lLeft;
		} else if (gDATTexNo[lChannel] >= lTexture.length)
			gDATTexNo[lChannel] = 0;
		float lCurrentTimeFrame;
		lCurrentTimeFrame = Convert.ToSingle(lTimeFrame[gDATTexNo[lChannel]]);
		// Time accumulates while it is within the frame's duration; the first call after it
		// exceeds that advances the frame and zeroes the timer.
		if (gDATInterval[lChannel] > lCurrentTimeFrame) {
			if (lOneWay) {
				gDATTexNo[lChannel] = gDATTexNo[lChannel] + 1;
				if (gDATTexNo[lChannel] > lTexture.length - 1)
					gDATTexNo[lChannel] = 0;
			} else {
				if (gDATUpDown[lChannel] == 0) {
					gDATTexNo[lChannel] = gDATTexNo[lChannel] + 1;
					if (gDATTexNo[lChannel] > lTexture.length - 1)
						{gDATUpDown[lChannel] = 1;
						gDATTexNo[lChannel] = lTexture.length - 2;}
				} else {
					gDATTexNo[lChannel] = gDATTexNo[lChannel] - 1;
					if (gDATTexNo[lChannel] < 0)
						{gDATUpDown[lChannel] = 0;
						gDATTexNo[lChannel] = 1;}
				}
			}			
			gDATInterval[lChannel] = 0;
		} else gDATInterval[lChannel] = gDATInterval[lChannel] + lTimeElapsed;
		DrawSimpleTexture((Texture)lTexture[gDATTexNo[lChannel]], lLeft, lTop);
	}

	/// <summary>
	/// lFlag1 / lFlag2 clamped to 0 to 1: 30 of 120 gives 0.25, 150 of 120 gives 1, and a total of
	/// zero or less gives 0.
	/// </summary>
	public static float CalBarRatio(float lFlag1, float lFlag2) {
		float lResult;
		if (lFlag2 > 0) {
			lResult = 1.0f * lFlag1 / lFlag2;
			if (lResult < 0) lResult = 0; else if (lResult > 1) lResult = 1;
		} else lResult = 0;
		return lResult;
	}

	/// <summary>
	/// double.Parse uses the current culture; any failure, including null or empty input, returns
	/// 0.
	/// </summary>
	public static double Val(string lStr) {
		try {
			return double.Parse(lStr);
		} catch (System.Exception) {
			return 0;
		}
	}

	/// <summary>
	/// Decodes only strings containing the gUTF8 marker and returns all others unchanged. The
	/// number before the first space is the last byte index, so that number plus one groups of
	/// three digits are read. "1 195169" plus the marker gives bytes 195 and 169, which is "é". Any
	/// exception yields an empty string.
	/// </summary>
	public static string gUTF8ToStr(string lUTF8Str) {
		string lResult = String.Empty;
		int lUTF8Int;
		try {
			lResult = String.Empty;
			if (inStr(lUTF8Str, gUTF8) > 0) {
				gGDArr = getData(lUTF8Str, " ");
				lUTF8Str = gGDArr[1];
				lUTF8Int = (int)Val(gGDArr[0]);
				byte[] lUTF8Bytes = new byte[lUTF8Int + 1];
				// Only count + 1 groups are read, so the trailing marker is never parsed as
				// digits.
				for (int i = 0; i <= lUTF8Int; i++) lUTF8Bytes[i] = (byte)Val(Mid(lUTF8Str, (i * 3) + 1, 3));
				lResult = System.Text.Encoding.UTF8.GetString(lUTF8Bytes);
			} else lResult = lUTF8Str;
			return lResult;
		} catch (System.Exception) {
			return String.Empty;
		}
	}

	/// <summary>
	/// Writes the byte count minus one, a space, each UTF-8 byte as three zero-padded digits, and
	/// then the marker: "A" becomes "0 065" plus the marker. Empty input returns an empty string
	/// with no marker, which gUTF8ToStr passes through.
	/// </summary>
	public static string gStrToUTF8(string lStr) {
		string lResult = String.Empty;
		try {
			byte[] lUTF8Bytes = System.Text.Encoding.UTF8.GetBytes(lStr);
			lResult = String.Empty;
			if (lUTF8Bytes.Length > 0) {
				lResult = (lUTF8Bytes.Length - 1).ToString() + " ";
				for (int i = 0; i < lUTF8Bytes.Length; i++) lResult = lResult + Right("000" + lUTF8Bytes[i].ToString(), 3);
				lResult = lResult + gUTF8;
			}
			return lResult;
		} catch (System.Exception) {
			return String.Empty;
		}
	}

	/// <summary>
	/// Picks a table number of 1 to 50 for getEncodeRndNo and a start offset of 1 to 60 into that
	/// string, both from Rnd. It then shifts each character up by the code of the matching table
	/// character, wrapping the offset at the string's length. Output is "M " + shifted text +
	/// two-digit table number + sum of shifted codes + digit count of that sum + two-digit offset.
	/// Table 7, sum 1234 and offset 5 give "M " + text + "07" + "1234" + "4" + "05". Output differs
	/// between calls unless gRndSeed fixes Rnd.
	/// </summary>
	public static string EncodeStr(string lOldStr) {
		int lNoOfLoop;
		int i2;
		int lChecksum;
		string lNewStr = String.Empty;
		int lTemp;
		long lTempLong;
		string lKeyCode = String.Empty;
		int lRnd;
		lNewStr = String.Empty;
		lTempLong = 0;
		lRnd = (int)(Int(Rnd() * 50) + 1);
		lKeyCode = getEncodeRndNo(lRnd);
		i2 = (int)(Int(Rnd() * 60) + 1);
		lChecksum = i2;
		for (lNoOfLoop = 1; lNoOfLoop <= Len(lOldStr); lNoOfLoop++) {
			lTemp = PubF.Asc(PubF.Mid(lOldStr, lNoOfLoop, 1));
			lTemp = lTemp + PubF.Asc(PubF.Mid(lKeyCode, i2, 1));
			// Subtracting 126 and adding 27 is a net −99, so 127 maps to 28 and the output stays
			// within 28 to 126; DecodeStr adds the same 99 back.
			while (lTemp > 126) {
				if (lTemp > 126) {
					lTemp = lTemp - 126;
					lTemp = lTemp + 27;
				}
			}
			// Sum of the output codes, which DecodeStr later counts back down to zero.
			lTempLong = lTempLong + lTemp;
			lNewStr = lNewStr + CStr(Chr(lTemp));
			i2 = i2 + 1;
			if (i2 > Len(lKeyCode)) i2 = 1;
		}
		if (lOldStr != String.Empty)
			return "M " + lNewStr + Right("0" + CStr(lRnd), 2) + CStr(lTempLong) + CStr(Len(CStr(lTempLong))) + Right("0" + CStr(lChecksum), 2);
		else
			return String.Empty;
	}

	/// <summary>
	/// Peels EncodeStr's trailer off from the right: a two-digit offset of 1 to 60, one digit
	/// giving the sum's length, the sum, and a two-digit table number of 1 to 50. What remains is
	/// the shifted text. Each character is shifted back and its encoded code subtracted from the
	/// sum, which must end at exactly 0. Every failed check returns an empty string, so an empty
	/// result also means invalid input.
	/// </summary>
	public static string DecodeStr(string lEncodeStr) {
		int lNoOfLoop;
		int i3 = 0;
		string lReturn = String.Empty;
		int lTemp = 0;
		long lTempLong = 0;
		long lTempCheck = 0;
		bool lErrorFound;
		string lKeyCode = String.Empty;
		int lChecksum = 0;
		lReturn = String.Empty;
		lErrorFound = false;
		if (Len(lEncodeStr) < 7) lErrorFound = true;
		else if (Left(lEncodeStr, 2) != "M ") lErrorFound = true;
		else {
			lEncodeStr = Right(lEncodeStr, Len(lEncodeStr) - 2);
			lChecksum = (int)PubF.Val(Right(lEncodeStr, 2));
			lEncodeStr = Left(lEncodeStr, Len(lEncodeStr) - 2);
		}
		if (!lErrorFound) {
			if (lChecksum < 1 || lChecksum > 60) lErrorFound = true;
		}
		if (!lErrorFound) {
			i3 = lChecksum;
			lTempCheck = (long)PubF.Val(Right(lEncodeStr, 1));
			lEncodeStr = Left(lEncodeStr, Len(lEncodeStr) - 1);
		}
		if (!lErrorFound) {
			// A zero length digit, or a sum field as long as everything left, leaves no room for
			// the table number and text.
			if (lTempCheck == 0 || Len(lEncodeStr) <= lTempCheck) lErrorFound = true;
			else {
				lTempLong = (long)(PubF.Val(Right(lEncodeStr, (int)lTempCheck)));
				lEncodeStr = Left(lEncodeStr, (int)(Len(lEncodeStr) - lTempCheck));
			}
		}
		if (!lErrorFound) {
			// Fewer than three characters cannot hold the two-digit table number plus at least one
			// text character.
			if (Len(lEncodeStr) < 3) lErrorFound = true;
			else {
				lTemp = (int)PubF.Val(Right(lEncodeStr, 2));
				lEncodeStr = Left(lEncodeStr, Len(lEncodeStr) - 2);
				lKeyCode = getEncodeRndNo(lTemp);
			}
		}
		if (!lErrorFound) {
			if (lTemp < 1 || lTemp > 50) lErrorFound = true;
			else if (Len(lEncodeStr) <= 0) lErrorFound = true;
			else {
				for (lNoOfLoop = 1; lNoOfLoop <= Len(lEncodeStr); lNoOfLoop++) {
					lTemp = PubF.Asc(PubF.Mid(lEncodeStr, lNoOfLoop, 1));
					lTempLong = lTempLong - lTemp;
					lTemp = lTemp - PubF.Asc(PubF.Mid(lKeyCode, i3, 1));
					// Adds 99 while below 28, undoing EncodeStr's wrap.
					while (lTemp < 28) {
						if (lTemp < 28) lTemp = 127 - (28 - lTemp);
					}
					lReturn = lReturn + CStr(Chr(lTemp));
					i3 = i3 + 1;
					if (i3 > Len(lKeyCode)) i3 = 1;
				}
				if (lTempLong != 0) {
					Debug.Log("Checksum error" + lTempLong.ToString());
					lErrorFound = true;
				}
			}
		}
		if (lErrorFound == false) return lReturn; else return String.Empty;
	}

	/// <summary>
	/// Returns one of fifty fixed strings for 1 to 50 and an empty string otherwise. EncodeStr and
	/// DecodeStr both read this table, so editing an entry makes previously encoded strings
	/// undecodable.
	/// </summary>
	public static string getEncodeRndNo(int lRndNo) {
		string lResult = String.Empty;
		switch (lRndNo) {
			case 1:
				lResult = "WERsdfwerdsserWE23423423EDWeyterRRvxzlpoeidsdfewEERcue389djeu3nd34";
				break;
			case 2:
				lResult = "poldkiJYBFRY973654NGFJKIHGHsdkwolahq0918274HYTHJswdnvmxues334dd343";
				break;
			case 3:
				lResult = "ienmvkdjhJKLKJLK01928564jJGWKKC2123232nJUJMLPOUAQZCXJKIUIjkdj3dfd3";
				break;
			case 4:
				lResult = "pweokcxj01928365IKKNCVZXEE657382912klKUDCYEPLQjsamIKJGFpwchj2LMNDd";
				break;
			case 5:
				lResult = "qpqwivnmxsalkajdjkasf0918237456bhNCBVMZKAUIWLFHEUFjcfnwerew7hdhg3N";
				break;
			case 6:
				lResult = "pqolsdnhewysd01927465jsa812923kKMNCGRJKKerndwewq019PLoqMKIGEDsiwe8";
				break;
			case 7:
				lResult = "PLOFNWMZNCVWW09128375jd6nMJUFBV834jpqoldnvPu83f34HNUJ012983434sdwe";
				break;
			case 8:
				lResult = "MNBVGXTEJDIKWOPQL019285746rHTUHWYJDHNCKWkasuiefjhwqonazlflashrwie3";
				break;
			case 9:
				lResult = "kwerlwesladzvmmmxnccsdfs01934745POUJBJHsWENMCVKjWES324h1uerJSKKfds";
				break;
			case 10:
				lResult = "eidkSUEJ293847KDENjwudjdw910283JDUEKDNXCGSiejdnsgwysjdjwiksncvewLK";
				break;
			case 11:
				lResult = "wlfalsdfskdfjhsa239487239423OIWERWLEJSDFLKJFLSD8089080JHKLJHHJLsdw";
				break;
			case 12:
				lResult = "242342sdflkjsdlfjkOIWERWERi342342342NMSDFSDERLjlkjOKJLjlkHJklhjMNT";
				break;
			case 13:
				lResult = "hkjhgfgHFjhkYyurtyRfV67574TRFCh878GjjHui7yihgkjGJe43dHFyUYTUuyyHGP";
				break;
			case 14:
				lResult = "8775331wqRQSAzXCBnMljOPPIPyoOY7IGyhgUy653561090uoHujgHfZcCHTtYrytR";
				break;
			case 15:
				lResult = "1234254etyWYqERTRdGV89poP99YjhgmNMnVFZdsHGF66ujyGUyiu7y7IUtyhGDFdG";
				break;
			case 16:
				lResult = "3543254TUYuyti7thgGeFsDSAzCBlPpoy89yiuHGJHGuytrYTdGXcvADfgGtTGFgde"; 
				break;
			case 17:
				lResult = "yuIUyt6fYT465rhtFGHfXCZbNmKKlpIOyi7GJhgjRtyrGDFDgcHGiuQ31221REYdfh";
				break;
			case 18:
				lResult = "Yut66fHGFeGFDxczBVbMkjpO088yYytrHGFhgdeTRERfHguAdgfGFDXgTFRTG34d3d";
				break;
			case 19:
				lResult = "cvbvCGRdzCVB45623352ryYUfgFHG09POiUYkjlKKHhmmNJytY6TFhFD213424Tdfc";
				break;
			case 20:
				lResult = "aQWerDSgfDHTr5521445570PoiOLjMNnVBcczfdsFDShfuY7TufrJhjMkIOLuYued3";
				break;
			case 21:
				lResult = "1325345436ERYRTEtrw65r7fGHFjg7jyhghvgdvxVZfedsT6090PoiOlmNJhuYT6ty";
				break;
			case 22:
				lResult = "123ETREtywTSAdxzCfhjjU78989yiTjkLp88TjhgJFyt5RYdUYuitRUUuDUrdyut5E";
				break;
			case 23:
				lResult = "867575YThgDGRSWgfcHGJmNbvcLl99uuRFYUtuqawZFDdstgDEY6tKJGJK7uJdwasw";
				break;
			case 24:
				lResult = "08978UrJYRyeDHgfHJ1ERwgDHtjPLGJvgZsarAEREuyujY6789iYJgjHjjsdwereIU";
				break;
			case 25:
				lResult = "7657474rYRuyfJHFGHDghrwAZMlpOUIr0909878TUytRGYRTEgdGDFhgFHfH234sce";
				break;
			case 26:
				lResult = "jhgUYTR76RYterdyuEUJjFjdF2457IopLkgfhgdfHGFDsw5r5EYTDhgdsASCXghHde";
				break;
			case 27:
				lResult = "08767utUYRFjytetERJTHy4DgbXVZMkyttHDfsfgsY5hgFHfhFGTh56trHGFhcvQAd";
				break;
			case 28:
				lResult = "7684yFDRJYeth3GdhFKJgSxMmkLpiuirtu07UItjGHtryTDhgdSAZFGdfhGFjfjdee";
				break;
			case 29:
				lResult = "08785774YTRhte21SgfdZCVhkOLPuiUfgdsHGhtrYadfgGTEytrUTYFjhGFJgj67rH";
				break;
			case 30:
				lResult = "364654yurfYJTEuEHFjGUzvNMYTJrYTRgheT23w534265476880PuyThdgFgsdwere";
				break;
			case 31:
				lResult = "yur4353252treTRGzCnMLKpP09TyFHJgfHJFytreYREgrdHFRURurtuycnhee34534";
				break;
			case 32:
				lResult = "2653467YRyhtDsvcNmj989697TJYtrfhEDRHtdHGDzH0hgFHfgghD5rtHGfHJJrre3";
				break;
			case 33:
				lResult = "574ERYtdrfhJDgbZXZMLo08iRyteYdghDGTHREtrWWAfdGfuGKyhfdytrhgfHfhhDF";
				break;
			case 34:
				lResult = "97y4683272476eTDgSzzVCnjkp890YUruFrhgdfHGEAGgHu565HGfhGcJytTdfhgFd";
				break;
			case 35:
				lResult = "ytYUTryuRuy3ey4SxFcZXCNNoYfHDFhGRewtrTe4653252499RJHTRyhtERJHDGfDv";
				break;
			case 36:
				lResult = "1ERwgDHtjPLGJvgZyWYqERTRdGVsaryurfYEJDIKWOPQL019285746rHTUHWJTcsew";
				break;
			case 37:
				lResult = "2144557ysd01927465jsa80PotywTSAThgDGRSWdxzMZNCVWW091283CfhjjU7898i";
				break;
			case 38:
				lResult = "53252xzCfhjjU7898FjytetERJTHy4DgbXVZM9t476eTDreTZXZMLo08iRyteRGzCc";
				break;
			case 39:
				lResult = "serWEAdxzCfhjjJTEeTEuEDgSzzVCnjkpuEHFjGUzvNMYTJrYTRgheT2U234xcsdee";
				break;
			case 40:
				lResult = "SAdxzCfTEuEsgwysjd3GdhFjH2ryYUfgFHFjGUzvNMhjjU78jjU7898F989yiTjcvd";
				break;
			case 41:
				lResult = "rlwesladzvmmRyeDHgfHbZXZMLo08iRyteYJ1ERwmxEUJjFjdF2457IopLkgfnccss";
				break;
			case 42:
				lResult = "345rhtFGHfXCZbGdhFKJgSAzXCBnMljOPPIPyoxMyuEUJjFjr436ER445570PoYRTE";
				break;
			case 43:
				lResult = "37456bhNCBVMZgZyWYqEJDgbZXZMLo08iywTSARyteYdghDGRTRdGVsaKAUIWLFHEd";
				break;
			case 44:
				lResult = "254etyWYqERTRdGV856bhNCBVMZgZgZjytetERJTHy4DgbyWYqERTRdyWY9poPcvdf";
				break;
			case 45:
				lResult = "THy4DgbXV3f34HNUJ01ysjd329ZMkytnMljOPPIPyoxMyuEUJjFjtHDfsfgsY5hgFv";
				break;
			case 46:
				lResult = "436ERYRTEtrw65r7fHui7yihgkjGHguiTYUgnNCMJeGFDxczBVbMkjLOriyeTYFjg7";
				break;
			case 47:
				lResult = "tUYRFjytetERfjhsa239487235GHDghrwAZMlpOUIr090436ERYRTEtrw69JTHy4Dg";
				break;
			case 48:
				lResult = "GRdzCVB45623352ryYUfgFHG09P34H6bhNCBNUJ01ysjd329ZMkytnMlOiUYkjldee";
				break;
			case 49:
				lResult = "JjFjdF245ERTRdGV856bh7I5746rHTUHWYJDHNoyttHDfsfgsY5hgFspLkgfhgdfHd";
				break;
			case 50:
				lResult = "8976gjhgjguiTYUgnNCMJLOriyeTYRTShfdgSHtETRW3749ROETDHGDFhkgdhgdfwe";
				break;
		}
		return lResult;
	}
	
	/// <summary>
	/// lFont.x and lFont.y are scale factors and lFont.z a skin index, where 0 means gLang. The
	/// rect is divided by the factors and the matrix scaled by ALeft and ATop of them, so positions
	/// land on the design grid: lLeft 480 with factor 2 on a 1920-wide screen gives 240 × 4 = 960.
	/// lColor applies only when lDefaultColor is white, and GUI.color is left at lDefaultColor. The
	/// alignment written to the shared label style persists for later labels.
	/// </summary>
	public static void DrawText(string lText, int lLeft, int lTop, int lWidth, int lHeight, Vector3 lFont, Color lColor, Color lDefaultColor, int lAlignment) {
		if (lDefaultColor == Color.white) GUI.color = lColor; else GUI.color = lDefaultColor;
		if (lFont.z == 0) GUI.skin = PubF.MainSkin[PubF.gLang]; else GUI.skin = PubF.MainSkin[(int)lFont.z];
		GUI.skin.label.alignment = (TextAnchor)lAlignment;
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(lFont.x), PubF.ATop(lFont.y), 1));
		GUI.Label(new Rect(lLeft / lFont.x, lTop / lFont.y, lWidth / lFont.x, lHeight / lFont.y), lText);
		// GUI.matrix persists for every later GUI call, so it is reset to identity here.
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		GUI.color = lDefaultColor;
	}

	/// <summary>
	/// Same layout as DrawText, but word wrap is switched on for this label and back off, because
	/// the skin's label style is shared by every later label.
	/// </summary>
	public static void DrawTextWrap(string lText, int lLeft, int lTop, int lWidth, int lHeight, Vector3 lFont, Color lColor, Color lDefaultColor, int lAlignment) {
		if (lDefaultColor == Color.white) GUI.color = lColor; else GUI.color = lDefaultColor;
		if (lFont.z == 0) GUI.skin = PubF.MainSkin[PubF.gLang]; else GUI.skin = PubF.MainSkin[(int)lFont.z];
		GUI.skin.label.alignment = (TextAnchor)lAlignment;
		GUI.skin.label.wordWrap = true;
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(lFont.x), PubF.ATop(lFont.y), 1));
		GUI.Label(new Rect(lLeft / lFont.x, lTop / lFont.y, lWidth / lFont.x, lHeight / lFont.y), lText);
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		GUI.skin.label.wordWrap = false;
		GUI.color = lDefaultColor;
	}

	/// <summary>
	/// Names carry a leading skin digit that is stripped for display. A digit of 1 to 5 chooses
	/// that skin, except that printable-ASCII names (the digit included) or the text
	/// "&lt;unknown&gt;" use skin 1; any other first character falls back to gLang. "3Abc" is all
	/// printable ASCII, so it draws with skin 1. The font scale comes from TxtF.Init_NameFont
	/// instead of from the caller.
	/// </summary>
	public static void DrawName(string lName, int lLeft, int lTop, int lWidth, int lHeight, int lFontSize, Color lColor, Color lDefaultColor, int lAlignment) {
		if (lDefaultColor == Color.white) GUI.color = lColor; else GUI.color = lDefaultColor;
		int lChar;
		Vector3 lFont;
		lChar = (int)Val(Left(lName, 1));
		if (lChar >= 1 && lChar < PubF.MainSkin.Length) {
			if (CheckisEnglish(lName)) lChar = 1;
			else if (Right(lName, Len(lName) - 1) == "<unknown>") lChar = 1;
			GUI.skin = PubF.MainSkin[lChar];
			lFont = TxtF.Init_NameFont(lFontSize, lChar);
		} else {
			GUI.skin = PubF.MainSkin[PubF.gLang];
			lFont = TxtF.Init_NameFont(lFontSize, PubF.gLang);
		}
		GUI.skin.label.alignment = (TextAnchor)lAlignment;
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(lFont.x), PubF.ATop(lFont.y), 1));
		GUI.Label(new Rect(lLeft / lFont.x, lTop / lFont.y, lWidth / lFont.x, lHeight / lFont.y), Right(lName, Len(lName) - 1));
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		GUI.color = lDefaultColor;
	}

	/// <summary>
	/// Same as DrawText except the matrix uses the raw factors, so the rect is in screen pixels
	/// rather than design units.
	/// </summary>
	public static void DrawText2(string lText, int lLeft, int lTop, int lWidth, int lHeight, Vector3 lFont, Color lColor, Color lDefaultColor, int lAlignment) {
		if (lDefaultColor == Color.white) GUI.color = lColor; else GUI.color = lDefaultColor;
		if (lFont.z == 0) GUI.skin = PubF.MainSkin[PubF.gLang]; else GUI.skin = PubF.MainSkin[(int)lFont.z];
		GUI.skin.label.alignment = (TextAnchor)lAlignment;
		GUI.matrix = Matrix4x4.Scale(new Vector3(lFont.x, lFont.y, 1));
		GUI.Label(new Rect(lLeft / lFont.x, lTop / lFont.y, lWidth / lFont.x, lHeight / lFont.y), lText);
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		GUI.color = lDefaultColor;
	}

	/// <summary>
	/// Editable field laid out like DrawText; it returns the edited text each frame, so the caller
	/// must store the result to keep edits.
	/// </summary>
	public static string InputText(string lTextField, int lLeft, int lTop, int lWidth, int lHeight, Vector3 lFont, Color lColor, Color lDefaultColor, int lAlignment) {
		if (lDefaultColor == Color.white) GUI.color = lColor; else GUI.color = lDefaultColor;
		if (lFont.z == 0) GUI.skin = PubF.MainSkin[PubF.gLang]; else GUI.skin = PubF.MainSkin[(int)lFont.z];
		GUI.skin.label.alignment = (TextAnchor)lAlignment;
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(lFont.x), PubF.ATop(lFont.y), 1));
		lTextField = GUI.TextField(new Rect(lLeft / lFont.x, lTop / lFont.y, lWidth / lFont.x, lHeight / lFont.y), lTextField);
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		GUI.color = lDefaultColor;
		return lTextField;
	}

	/// <summary>
	/// Strips the skin digit for editing and returns the text prefixed with the current gLang.
	/// "3Abc" left unedited with gLang 1 comes back as "1Abc", so the original digit is replaced.
	/// </summary>
	public static string InputName(string lName, int lLeft, int lTop, int lWidth, int lHeight, Vector3 lFont, Color lColor, Color lDefaultColor, int lAlignment) {
		if (lDefaultColor == Color.white) GUI.color = lColor; else GUI.color = lDefaultColor;
		int lChar;
		lChar = (int)Val(Left(lName, 1));
		lName = Right(lName, Len(lName) - 1);
		if (lChar >= 1 && lChar < PubF.MainSkin.Length) GUI.skin = PubF.MainSkin[lChar]; else GUI.skin = PubF.MainSkin[PubF.gLang];
		GUI.skin.label.alignment = (TextAnchor)lAlignment;
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(lFont.x), PubF.ATop(lFont.y), 1));
		lName = GUI.TextField(new Rect(lLeft / lFont.x, lTop / lFont.y, lWidth / lFont.x, lHeight / lFont.y), lName);
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		GUI.color = lDefaultColor;
		return (CStr(gLang) + lName);
	}

	/// <summary>
	/// Converts a design-grid rect into screen pixels through the four scaling helpers.
	/// </summary>
	public static Rect ARect(int lLeft, int lTop, int lWidth, int lHeight) {
		return new Rect(PubF.ALeft(lLeft), PubF.ATop(lTop), PubF.AWidth(lWidth), PubF.AHeight(lHeight));
	}

	/// <summary>
	/// Three-letter English abbreviation for 1 to 12; any other value gives an empty string.
	/// </summary>
	public static string getMonthStr(int lMonth) {
		string lMonStr = String.Empty;
		switch (lMonth) {
			case 1:
				lMonStr = "Jan";
				break;
			case 2:
				lMonStr = "Feb";
				break;
			case 3:
				lMonStr = "Mar";
				break;
			case 4:
				lMonStr = "Apr";
				break;
			case 5:
				lMonStr = "May";
				break;
			case 6:
				lMonStr = "Jun";
				break;
			case 7:
				lMonStr = "Jul";
				break;
			case 8:
				lMonStr = "Aug";
				break;
			case 9:
				lMonStr = "Sep";
				break;
			case 10:
				lMonStr = "Oct";
				break;
			case 11:
				lMonStr = "Nov";
				break;
			case 12:
				lMonStr = "Dec";
				break;
		}
		return lMonStr;
	}

	/// <summary>
	/// Convert.ToInt32 rounds halves to even (2.5 → 2, 3.5 → 4) and throws OverflowException
	/// outside the int range.
	/// </summary>
	public static int CInt(double lValue) {
		return Convert.ToInt32(lValue);
	}

	/// <summary>
	/// Floors, so negative values move down: Int(-1.5) is -2.
	/// </summary>
	public static float Int(object lValue) {
		return Mathf.Floor(Convert.ToSingle(lValue));
	}

	/// <summary>
	/// With a seed of at least 100 characters, it reads the first three characters as a number over
	/// 1000, with a 0 or unparsable prefix giving 0.001. It then moves the first character to the
	/// end. A seed starting "042" gives 0.042, and the next call reads from the second character
	/// on. Shorter seeds fall back to UnityEngine.Random.value.
	/// </summary>
	public static float Rnd() {
		float lReturn;
		if (Len(gRndSeed) >= 100) {
			float lTempRnd;
			string lTempStr = String.Empty;
			lTempStr = Left(gRndSeed, 1);
			lTempRnd = (float)Val(Left(gRndSeed, 3));
			if (lTempRnd == 0) lTempRnd = 1;
			lTempRnd = lTempRnd / 1000;
			gRndSeed = PubF.Right(gRndSeed, Len(gRndSeed) - 1) + lTempStr;
			lReturn = lTempRnd;
		} else lReturn = UnityEngine.Random.value;
		return lReturn;
	}

	/// <summary>
	/// Length is 3 + Int(Rnd × 17), so 3 to 19 while Rnd is below 1, and each character comes from
	/// positions 1 to 52 of the letter string.
	/// </summary>
	public static string RndStrNo() {
		int lNoOfLoop;
		int lNoOfTime;
		string lResult = String.Empty;
		lNoOfTime = (int)Int((Rnd() * 17)) + 3;
		lResult = String.Empty;
		for (lNoOfLoop = 1; lNoOfLoop <= lNoOfTime; lNoOfLoop++)
			lResult = lResult + PubF.Mid("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1", (int)Int((Rnd() * 52)) + 1, 1);
		return lResult;
	}
	
	/// <summary>
	/// Same character pick as RndStrNo, but the length is 2 to 4 while Rnd is below 1.
	/// </summary>
	public static string RndShortStrNo() {
		int lNoOfLoop;
		int lNoOfTime;
		string lResult = String.Empty;
		lNoOfTime = (int)Int((Rnd() * 3)) + 2;
		lResult = String.Empty;
		for (lNoOfLoop = 1; lNoOfLoop <= lNoOfTime; lNoOfLoop++)
			lResult = lResult + PubF.Mid("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1", (int)Int((Rnd() * 52)) + 1, 1);
		return lResult;
	}
	
	/// <summary>
	/// Exactly lLen characters, each from positions 1 to 62 of the 63-character string.
	/// </summary>
	public static string RndKey(int lLen) {
		int lNoOfLoop;
		string lResult = String.Empty;
		for (lNoOfLoop = 1; lNoOfLoop <= lLen; lNoOfLoop++)
			lResult = lResult + PubF.Mid("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz12345678901", ((int)Int(Rnd() * 62) + 1), 1);
		return lResult;
	}

	/// <summary>
	/// True only when every character is printable ASCII from 32 to 126 other than double quote
	/// (34) and backslash (92); an empty string is true and null throws.
	/// </summary>
	public static bool CheckisEnglish(string lStr) {
		int lNoOfLoop;
		int lCharNo;
		bool lReturnValue;
		lReturnValue = true;	//All English
		for (lNoOfLoop = 0; lNoOfLoop < lStr.Length; lNoOfLoop++) {
			lCharNo = lStr[lNoOfLoop];
			if (lCharNo < 32 || lCharNo > 126 || lCharNo == 34 || lCharNo == 92) {
				lReturnValue = false;
				break;
			}
		}
		return lReturnValue;
	}

	public static void CheckisJapanese(string lStr) {
		
	}

	/// <summary>
	/// Checks only the character whitelist of letters, digits, _, -, @ and ., with no structure
	/// check, so "@@" passes and an empty string returns true.
	/// </summary>
	public static bool CheckEmail(string lEmail) {
		int lNoOfLoop;
		string lTemp = String.Empty;
		bool lReturnValue;
		lReturnValue = true;
		for (lNoOfLoop = 1; lNoOfLoop <= lEmail.Length; lNoOfLoop++) {
			lTemp = Mid(lEmail, lNoOfLoop, 1);
			if (inStr("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1234567890_-@.", lTemp) <= 0) {
				lReturnValue = false;
				break;
			}
		}
		return lReturnValue;
	}

	/// <summary>
	/// Letters, digits and dot only; an empty string returns true.
	/// </summary>
	public static bool CheckMemberID(string lMemberID) {
		int lNoOfLoop;
		string lTemp = String.Empty;
		bool lReturnValue;
		lReturnValue = true;
		for (lNoOfLoop = 1; lNoOfLoop <= lMemberID.Length; lNoOfLoop++) {
			lTemp = Mid(lMemberID, lNoOfLoop, 1);
			if (inStr("abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890.", lTemp) <= 0) {
				lReturnValue = false;
				break;
			}
		}
		return lReturnValue;
	}
	
	/// <summary>
	/// Letters and digits only; an empty string returns true. CheckKeyCode below applies the same
	/// rule.
	/// </summary>
	public static bool CheckPassword(string lPWD) {
		int lNoOfLoop;
		string lTemp = String.Empty;
		bool lReturnValue;
		lReturnValue = true;
		for (lNoOfLoop = 1; lNoOfLoop <= lPWD.Length; lNoOfLoop++) {
			lTemp = Mid(lPWD, lNoOfLoop, 1);
			if (inStr("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1234567890", lTemp) <= 0) {
				lReturnValue = false;
				break;
			}
		}
		return lReturnValue;
	}

	public static bool CheckKeyCode(string lKeyCode) {
		int lNoOfLoop;
		string lTemp = String.Empty;
		bool lReturnValue;
		lReturnValue = true;
		for (lNoOfLoop = 1; lNoOfLoop <= lKeyCode.Length; lNoOfLoop++) {
			lTemp = Mid(lKeyCode, lNoOfLoop, 1);
			if (inStr("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1234567890", lTemp) <= 0) {
				lReturnValue = false;
				break;
			}
		}
		return lReturnValue;
	}

	/// <summary>
	/// Moves each axis of lCurVec from start toward end at a rate that covers the whole gap in
	/// lMSec time units, clamping at the end. For x going 0 to 100 over 500, an elapsed 50 adds 10
	/// per call and reaches 100 after 10 calls. An axis whose start and end match is pinned to the
	/// start.
	/// </summary>
	public static Vector2 VectorMove(Vector2 lStartVec, Vector2 lEndVec, Vector2 lCurVec, float lMSec, float lTimeElapsed) {
		if (lStartVec.x > lEndVec.x) {
			lCurVec.x = lCurVec.x - (lStartVec.x - lEndVec.x) * lTimeElapsed / lMSec;
			if (lCurVec.x < lEndVec.x) lCurVec.x = lEndVec.x;
		} else if (lStartVec.x < lEndVec.x) {
			lCurVec.x = lCurVec.x + (lEndVec.x - lStartVec.x) * lTimeElapsed / lMSec;
			if (lCurVec.x > lEndVec.x) lCurVec.x = lEndVec.x;
		} else lCurVec.x = lStartVec.x;
		if (lStartVec.y > lEndVec.y) {
			lCurVec.y = lCurVec.y - (lStartVec.y - lEndVec.y) * lTimeElapsed / lMSec;
			if (lCurVec.y < lEndVec.y) lCurVec.y = lEndVec.y;
		} else if (lStartVec.y < lEndVec.y) {
			lCurVec.y = lCurVec.y + (lEndVec.y - lStartVec.y) * lTimeElapsed / lMSec;
			if (lCurVec.y > lEndVec.y) lCurVec.y = lEndVec.y;
		} else lCurVec.y = lStartVec.y;
		return lCurVec;
	}

	/// <summary>
	/// First index whose element the Boo runtime's equality operator matches to lValue, or -1 if
	/// there is none.
	/// </summary>
	public static int InArray(Array lArr, object lValue) {
		int lResult = 0;
		lResult = -1;
		for (int i = 0; i < lArr.length; i++) {
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lArr[i], lValue)) {
				lResult = i;
				break;
			}
		}
		return lResult;
	}

	/// <summary>
	/// Sum of the UTF-16 codes, so "ab" and "ba" both give 97 + 98 = 195; an empty or null string
	/// gives 0.
	/// </summary>
	public static long StrToAsc(string lStr) {
		long lResult = 0;
		for (int i = 1; i <= Len(lStr); i++) lResult = lResult + Asc(Mid(lStr, i, 1));
		return lResult;
	}
}
