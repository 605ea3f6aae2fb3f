/*
 * Saves and loads the player's settings, profile and per-race records as separator-joined strings
 * kept in Unity PlayerPrefs or in NewPlayerPrefs, whichever PubF.gNewSave selects. Each save
 * method appends every field followed by PubF.gSep, encodes the text, and then writes it under a
 * key. The matching load method splits the decoded text with PubF.getData2 and reads fields back
 * by fixed position, so writer and reader must keep the same slot order. The win and loss counters
 * are also held in memory as an encoded string, gUserRecordStr. SaveUserInfo first reloads those
 * counters from that string, so SaveUserRecordStr must run after any change to them.
 */
using System;
using UnityEngine;
using System.Runtime.CompilerServices;
using PreviewLabs;
using Boo.Lang.Runtime;

public partial class HorseInfoF : MonoBehaviour
{
	/// <summary>
	/// Writes sixteen slots to the fixed key "HorseData" with no SaveKeyData step: slots 0, 1 and 5
	/// come from RndShortStrNo, 2 to 4 hold language, display level and sound, 6 to 10 hold the
	/// message flags and the three date strings, and 11 to 15 hold gSchID[1] to gSchID[5].
	/// gSchID[0] is not saved.
	/// </summary>
	public static void SaveSetting()
	{
		// Compared with gNewSave below, so the test passes only when gNewSave is true.
		bool flag = true;
		string text = string.Empty;
		// Every field, the last one included, ends with gSep, so the finished text also ends with
		// a separator.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(PubF.gLang)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(PubF.gDisplayLevel)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(SoundF.gSoundOpen)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(MsgBoxF.gMessageGirl)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(MsgBoxF.gMessageTrainer)), PubF.gSep);
		// The three date fields are appended as stored, without CStr, so they must already be
		// strings.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, MsgBoxF.gMessageRefreshDate), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.gInfoUpdateDate), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.gEventUpdateDate), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gSchID[1])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gSchID[2])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gSchID[3])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gSchID[4])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gSchID[5])), PubF.gSep);
		// The storage back end is chosen on every call, so settings saved under one gNewSave value
		// are not found when gNewSave has the other value.
		if (PubF.gNewSave == flag)
		{
			NewPlayerPrefs.SetString("HorseData", PubF.EncodeStr(text));
		}
		else
		{
			PlayerPrefs.SetString("HorseData", PubF.EncodeStr(text));
		}
	}

	public static void ReEncodeData()
	{
	}

	/// <summary>
	/// Builds the 47-slot profile record and stores it through SaveKeyData. The slot numbers given
	/// below are the ones getUserInfo reads, so adding or moving a field means changing both
	/// methods.
	/// </summary>
	public static void SaveUserInfo()
	{
		string text = string.Empty;
		// Overwrites gUserINT through gUserJLost with the values held in gUserRecordStr before
		// they are written out. A counter changed without a later SaveUserRecordStr call is
		// therefore reset here and never reaches the save.
		HorseInfoF.getUserRecordStr();
		// Slots 0, 1, 3, 5, 6 and 8 hold RndShortStrNo values. getUserInfo never reads them, but
		// they keep the real fields at their fixed positions.
		text = RuntimeServices.op_Addition(PubF.RndShortStrNo(), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		// Slot 2 is the only field passed through gStrToUTF8, and getUserInfo reads it with
		// ArrayStr's flag set to true.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.gStrToUTF8(HorseInfoF.gUserName)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		// Slot 4 holds the credits. getUserCredits reads this slot alone, together with slot 29,
		// and does not load the whole profile.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gCredits)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserNoofHorse)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		// Slots 9 to 16 hold the main record counters and slots 31 to 38 hold the J counters.
		// SaveUserRecordStr keeps the same values in its own separate string.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserINT)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserG1)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserG2)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserG3)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserFirst)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserSecond)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserThird)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserLost)), PubF.gSep);
		// Slots 17 to 28 hold the style and three colour values for the cap, then the body, then
		// the sleeve, in that order.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserCapStyle)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserCapColour0)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserCapColour1)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserCapColour2)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserBodyStyle)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserBodyColour0)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserBodyColour1)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserBodyColour2)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserSleeveStyle)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserSleeveColour0)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserSleeveColour1)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserSleeveColour2)), PubF.gSep);
		// Slot 29 holds gTempCredits and slot 30 holds gRetireHorse.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gTempCredits)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gRetireHorse)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserJINT)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserJG1)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserJG2)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserJG3)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserJFirst)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserJSecond)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserJThird)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserJLost)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserNoofFullWin)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserID)), PubF.gSep);
		// Slots 41 to 44 hold the password, login ID, old-save value and Facebook ID. They are
		// appended raw, without CStr or UTF-8 conversion. A gSep inside any of them would shift
		// every later slot by one.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, HorseInfoF.gUserPWD), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, HorseInfoF.gUserLoginID), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, HorseInfoF.gUserOldSave), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, HorseInfoF.gUserFacebookID), PubF.gSep);
		// Slot 45 holds the location ID, which getUserInfo uses to pick the language. Slot 46
		// holds the last string field.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserLOCID)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, HorseInfoF.gBlueFireDateTime), PubF.gSep);
		// The value SaveKeyData returns replaces gSaveUserKey. getUserInfo and getUserCredits read
		// the prefs entry named by gSaveUserKey, so this return value becomes the key they load
		// from.
		HorseInfoF.gSaveUserKey = HorseInfoF.SaveKeyData(HorseInfoF.gSaveUserKey, text);
	}

	/// <summary>
	/// Loads the profile from the entry named by gSaveUserKey into the static fields, then applies
	/// the language rules, the name default and the horse-count cap. The split array is left in the
	/// shared PubF.gArr, so any later code that reads gArr sees this record.
	/// </summary>
	public static void getUserInfo()
	{
		bool flag = true;
		string text = string.Empty;
		if (PubF.gNewSave == flag)
		{
			// If the key is missing, the stored value defaults to an empty string, and the field
			// reads below then work on whatever getData2 and ArrayNum return for that input.
			text = PubF.DecodeStr(NewPlayerPrefs.GetString(HorseInfoF.gSaveUserKey, string.Empty));
		}
		else
		{
			text = PubF.DecodeStr(PlayerPrefs.GetString(HorseInfoF.gSaveUserKey, string.Empty));
		}
		PubF.gArr = PubF.getData2(text, PubF.gSep);
		// String slots come back as object. Any non-string value is coerced to string before the
		// cast, so the cast itself cannot fail on type.
		object obj = PubF.ArrayStr(PubF.gArr, 2, true);
		if (!(obj is string))
		{
			obj = RuntimeServices.Coerce(obj, typeof(string));
		}
		HorseInfoF.gUserName = (string)obj;
		HorseInfoF.gCredits = (long)PubF.ArrayNum(PubF.gArr, 4);
		HorseInfoF.gUserNoofHorse = (int)PubF.ArrayNum(PubF.gArr, 7);
		HorseInfoF.gUserINT = (long)PubF.ArrayNum(PubF.gArr, 9);
		HorseInfoF.gUserG1 = (long)PubF.ArrayNum(PubF.gArr, 10);
		HorseInfoF.gUserG2 = (long)PubF.ArrayNum(PubF.gArr, 11);
		HorseInfoF.gUserG3 = (long)PubF.ArrayNum(PubF.gArr, 12);
		HorseInfoF.gUserFirst = (long)PubF.ArrayNum(PubF.gArr, 13);
		HorseInfoF.gUserSecond = (long)PubF.ArrayNum(PubF.gArr, 14);
		HorseInfoF.gUserThird = (long)PubF.ArrayNum(PubF.gArr, 15);
		HorseInfoF.gUserLost = (long)PubF.ArrayNum(PubF.gArr, 16);
		HorseInfoF.gUserCapStyle = (int)PubF.ArrayNum(PubF.gArr, 17);
		HorseInfoF.gUserCapColour0 = (int)PubF.ArrayNum(PubF.gArr, 18);
		HorseInfoF.gUserCapColour1 = (int)PubF.ArrayNum(PubF.gArr, 19);
		HorseInfoF.gUserCapColour2 = (int)PubF.ArrayNum(PubF.gArr, 20);
		HorseInfoF.gUserBodyStyle = (int)PubF.ArrayNum(PubF.gArr, 21);
		HorseInfoF.gUserBodyColour0 = (int)PubF.ArrayNum(PubF.gArr, 22);
		HorseInfoF.gUserBodyColour1 = (int)PubF.ArrayNum(PubF.gArr, 23);
		HorseInfoF.gUserBodyColour2 = (int)PubF.ArrayNum(PubF.gArr, 24);
		HorseInfoF.gUserSleeveStyle = (int)PubF.ArrayNum(PubF.gArr, 25);
		HorseInfoF.gUserSleeveColour0 = (int)PubF.ArrayNum(PubF.gArr, 26);
		HorseInfoF.gUserSleeveColour1 = (int)PubF.ArrayNum(PubF.gArr, 27);
		HorseInfoF.gUserSleeveColour2 = (int)PubF.ArrayNum(PubF.gArr, 28);
		HorseInfoF.gTempCredits = (long)PubF.ArrayNum(PubF.gArr, 29);
		HorseInfoF.gRetireHorse = (int)PubF.ArrayNum(PubF.gArr, 30);
		HorseInfoF.gUserJINT = (long)PubF.ArrayNum(PubF.gArr, 31);
		HorseInfoF.gUserJG1 = (long)PubF.ArrayNum(PubF.gArr, 32);
		HorseInfoF.gUserJG2 = (long)PubF.ArrayNum(PubF.gArr, 33);
		HorseInfoF.gUserJG3 = (long)PubF.ArrayNum(PubF.gArr, 34);
		HorseInfoF.gUserJFirst = (long)PubF.ArrayNum(PubF.gArr, 35);
		HorseInfoF.gUserJSecond = (long)PubF.ArrayNum(PubF.gArr, 36);
		HorseInfoF.gUserJThird = (long)PubF.ArrayNum(PubF.gArr, 37);
		HorseInfoF.gUserJLost = (long)PubF.ArrayNum(PubF.gArr, 38);
		HorseInfoF.gUserNoofFullWin = (long)PubF.ArrayNum(PubF.gArr, 39);
		HorseInfoF.gUserID = (long)PubF.ArrayNum(PubF.gArr, 40);
		object obj2 = PubF.ArrayStr(PubF.gArr, 41, false);
		if (!(obj2 is string))
		{
			obj2 = RuntimeServices.Coerce(obj2, typeof(string));
		}
		HorseInfoF.gUserPWD = (string)obj2;
		object obj3 = PubF.ArrayStr(PubF.gArr, 42, false);
		if (!(obj3 is string))
		{
			obj3 = RuntimeServices.Coerce(obj3, typeof(string));
		}
		HorseInfoF.gUserLoginID = (string)obj3;
		object obj4 = PubF.ArrayStr(PubF.gArr, 43, false);
		if (!(obj4 is string))
		{
			obj4 = RuntimeServices.Coerce(obj4, typeof(string));
		}
		HorseInfoF.gUserOldSave = (string)obj4;
		object obj5 = PubF.ArrayStr(PubF.gArr, 44, false);
		if (!(obj5 is string))
		{
			obj5 = RuntimeServices.Coerce(obj5, typeof(string));
		}
		HorseInfoF.gUserFacebookID = (string)obj5;
		HorseInfoF.gUserLOCID = (int)PubF.ArrayNum(PubF.gArr, 45);
		object obj6 = PubF.ArrayStr(PubF.gArr, 46, false);
		if (!(obj6 is string))
		{
			obj6 = RuntimeServices.Coerce(obj6, typeof(string));
		}
		HorseInfoF.gBlueFireDateTime = (string)obj6;
		// With the default version, the language changes only when the stored location ID is
		// positive, and a zero or negative ID keeps the current gLang. Otherwise the stored
		// location is discarded and replaced by LangF.gSpecialLOCID, so that version always uses
		// its fixed language.
		if (LangF.gDefaultVersion == flag)
		{
			if (HorseInfoF.gUserLOCID > 0)
			{
				PubF.gLang = HorseInfoF.getLocationLang(HorseInfoF.gUserLOCID);
				HorseInfoF.ChangeLang();
			}
		}
		else
		{
			HorseInfoF.gUserLOCID = LangF.gSpecialLOCID;
			PubF.gLang = HorseInfoF.getLocationLang(HorseInfoF.gUserLOCID);
			HorseInfoF.ChangeLang();
		}
		// SaveUserRecordStr runs after the counters have been read from slots 9 to 16 and 31 to
		// 38. It rebuilds gUserRecordStr from the loaded values, which the next SaveUserInfo
		// depends on.
		HorseInfoF.gUserPrepareShirt = true;
		HorseInfoF.SaveUserRecordStr();
		// An empty name is replaced by the language value followed by at most the first 20
		// characters of the device name. For example, a language of 2 and a device named "Tablet"
		// give "2Tablet".
		if (HorseInfoF.gUserName == string.Empty)
		{
			HorseInfoF.gUserName = RuntimeServices.op_Addition(PubF.CStr(PubF.gLang), PubF.Left(SystemInfo.deviceName, 20));
		}
		// Caps the horse count at 50: a stored 73 loads as 50, while 50 or less is kept as it is.
		if (HorseInfoF.gUserNoofHorse > 50)
		{
			HorseInfoF.gUserNoofHorse = 50;
		}
		// On device type 5, this runs after the empty-name default and replaces any name, stored
		// or defaulted, with the language value followed by "Hello".
		if (PubF.gDeviceType == 5)
		{
			HorseInfoF.gUserName = RuntimeServices.op_Addition(PubF.CStr(PubF.gLang), "Hello");
		}
	}

	/// <summary>
	/// Packs the 16 counters in a fixed order: gUserINT, G1, G2, G3, First, Second, Third and Lost,
	/// then the J versions of the same eight. The result is encoded and kept only in memory in
	/// gUserRecordStr. getUserRecordStr reads positions 0 to 15 in this same order.
	/// </summary>
	public static void SaveUserRecordStr()
	{
		// Reset first so that the appends below start from an empty string and do not extend a
		// previous record.
		HorseInfoF.gUserRecordStr = string.Empty;
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserINT)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserG1)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserG2)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserG3)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserFirst)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserSecond)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserThird)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserLost)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserJINT)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserJG1)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserJG2)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserJG3)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserJFirst)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserJSecond)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserJThird)), PubF.gSep);
		HorseInfoF.gUserRecordStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(HorseInfoF.gUserRecordStr, PubF.CStr(HorseInfoF.gUserJLost)), PubF.gSep);
		HorseInfoF.gUserRecordStr = PubF.EncodeStr(HorseInfoF.gUserRecordStr);
	}

	/// <summary>
	/// Reverses SaveUserRecordStr, restoring the 16 counters from positions 0 to 15 of the decoded
	/// gUserRecordStr. This replaces their current values, and SaveUserInfo relies on that before
	/// it writes the profile.
	/// </summary>
	public static void getUserRecordStr()
	{
		string value = PubF.DecodeStr(HorseInfoF.gUserRecordStr);
		UnityScript.Lang.Array data = PubF.getData2(value, PubF.gSep);
		HorseInfoF.gUserINT = (long)PubF.ArrayNum(data, 0);
		HorseInfoF.gUserG1 = (long)PubF.ArrayNum(data, 1);
		HorseInfoF.gUserG2 = (long)PubF.ArrayNum(data, 2);
		HorseInfoF.gUserG3 = (long)PubF.ArrayNum(data, 3);
		HorseInfoF.gUserFirst = (long)PubF.ArrayNum(data, 4);
		HorseInfoF.gUserSecond = (long)PubF.ArrayNum(data, 5);
		HorseInfoF.gUserThird = (long)PubF.ArrayNum(data, 6);
		HorseInfoF.gUserLost = (long)PubF.ArrayNum(data, 7);
		HorseInfoF.gUserJINT = (long)PubF.ArrayNum(data, 8);
		HorseInfoF.gUserJG1 = (long)PubF.ArrayNum(data, 9);
		HorseInfoF.gUserJG2 = (long)PubF.ArrayNum(data, 10);
		HorseInfoF.gUserJG3 = (long)PubF.ArrayNum(data, 11);
		HorseInfoF.gUserJFirst = (long)PubF.ArrayNum(data, 12);
		HorseInfoF.gUserJSecond = (long)PubF.ArrayNum(data, 13);
		HorseInfoF.gUserJThird = (long)PubF.ArrayNum(data, 14);
		HorseInfoF.gUserJLost = (long)PubF.ArrayNum(data, 15);
	}

	/// <summary>
	/// Reloads only the credits (slot 4) and gTempCredits (slot 29) from the saved profile, then
	/// checks gCredits against two other credit values.
	/// </summary>
	public static void getUserCredits()
	{
		bool flag = true;
		string text = string.Empty;
		if (PubF.gNewSave == flag)
		{
			text = PubF.DecodeStr(NewPlayerPrefs.GetString(HorseInfoF.gSaveUserKey, string.Empty));
		}
		else
		{
			text = PubF.DecodeStr(PlayerPrefs.GetString(HorseInfoF.gSaveUserKey, string.Empty));
		}
		UnityScript.Lang.Array data = PubF.getData2(text, PubF.gSep);
		HorseInfoF.gCredits = (long)PubF.ArrayNum(data, 4);
		HorseInfoF.gTempCredits = (long)PubF.ArrayNum(data, 29);
		long securityCredits = HorseInfoF.getSecurityCredits();
		long systemInfoCredits = HorseInfoF.getSystemInfoCredits();
		// Both comparisons must match. If the stored credits differ from either getSecurityCredits
		// or getSystemInfoCredits, both gCredits and gTempCredits are set to zero. For example, a
		// stored value of 500 against 500 and 480 gives 0.
		if (HorseInfoF.gCredits != securityCredits || HorseInfoF.gCredits != systemInfoCredits)
		{
			HorseInfoF.gCredits = 0L;
			HorseInfoF.gTempCredits = 0L;
		}
	}

	/// <summary>
	/// Saves the record for race number lRacNo as a 13-slot string, laid out as: slot 2 race
	/// number, slot 3 race time, slot 7 jockey ID, slot 8 horse ID, slot 11 update value. All the
	/// other slots hold RndShortStrNo values. The returned key is stored per race in
	/// gSaveUserRecKey[lRacNo].
	/// </summary>
	public static void SaveUserRecord(int lRacNo, bool lClear)
	{
		bool flag = true;
		string text = string.Empty;
		// Clearing zeroes the four race arrays from index 1 up to the length of gUserRaceTime.
		// Index 0 is left as it is, and the other arrays must be at least as long as
		// gUserRaceTime.
		if (lClear == flag)
		{
			for (int i = 1; i < HorseInfoF.gUserRaceTime.Length; i++)
			{
				HorseInfoF.gUserRaceTime[i] = 0L;
				HorseInfoF.gUserJockeyID[i] = 0;
				HorseInfoF.gUserHORID[i] = 0;
				HorseInfoF.gUserRaceTimeUpdate[i] = 0;
			}
		}
		// When lClear is set, only race lRacNo is written, with the zeroed values. Records saved
		// earlier for other races keep their stored data.
		text = RuntimeServices.op_Addition(PubF.RndShortStrNo(), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(lRacNo)), PubF.gSep);
		// lRacNo is used directly as an index here and in the lines below, so it must be within
		// the bounds of each race array and of gSaveUserRecKey.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserRaceTime[lRacNo])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserJockeyID[lRacNo])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserHORID[lRacNo])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserRaceTimeUpdate[lRacNo])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		HorseInfoF.gSaveUserRecKey[lRacNo] = HorseInfoF.SaveKeyData(HorseInfoF.gSaveUserRecKey[lRacNo], text);
	}

	/// <summary>
	/// Saves the J record for lRacNo as a 13-slot string with a different layout: slot 3 race
	/// number, slot 4 race time, slot 6 the constant 0, slot 7 horse ID, slot 10 update value. All
	/// the other slots hold RndShortStrNo values. The returned key goes into
	/// gSaveUserJRecKey[lRacNo].
	/// </summary>
	public static void SaveUserJRecord(int lRacNo, bool lClear)
	{
		bool flag = true;
		string text = string.Empty;
		// As in SaveUserRecord, clearing zeroes the four J arrays from index 1 up to the length of
		// gUserJRaceTime, and index 0 is left as it is.
		if (lClear == flag)
		{
			for (int i = 1; i < HorseInfoF.gUserJRaceTime.Length; i++)
			{
				HorseInfoF.gUserJRaceTime[i] = 0L;
				HorseInfoF.gUserJJockeyID[i] = 0;
				HorseInfoF.gUserJHORID[i] = 0;
				HorseInfoF.gUserJRaceTimeUpdate[i] = 0;
			}
		}
		text = RuntimeServices.op_Addition(PubF.RndShortStrNo(), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(lRacNo)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserJRaceTime[lRacNo])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		// Slot 6 is always written as 0, and gUserJJockeyID is not part of this string.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(0)), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserJHORID[lRacNo])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(HorseInfoF.gUserJRaceTimeUpdate[lRacNo])), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.RndShortStrNo()), PubF.gSep);
		// Any code that reads this record back must use the J layout above, not the layout from
		// SaveUserRecord, because the race number and race time sit one slot later here.
		HorseInfoF.gSaveUserJRecKey[lRacNo] = HorseInfoF.SaveKeyData(HorseInfoF.gSaveUserJRecKey[lRacNo], text);
	}
}
