/*
 * Loads four text resources into static string tables and answers lookups against them. It picks
 * distinct random computer horses by grade and distance, distinct random jockeys by grade, and a
 * random shirt record. It also lists races matching a class, a field-7 value and a distance band,
 * and reads single fields from records. The Load methods must run before anything else here, since
 * every other method reads the filled tables. getJockeyColor maps a code to a fixed Unity Color.
 */
using UnityEngine;
using System;
using UnityScript.Lang;
using Boo.Lang;
using Object = UnityEngine.Object;
using Array = UnityScript.Lang.Array;

[Serializable]
public class ComHorseF : MonoBehaviour 
{
	[NonSerialized]
	public static string[] gComHorse = new string[863];
	[NonSerialized]
	public static string[] gComJockey = new string[128];
	[NonSerialized]
	public static string[] gComShirt = new string[517];
	[NonSerialized]
	public static string[] gRaceList = new string[61];
	
	// Data: Resources/<name>.txt, one record a line (line N = number N, slot 0 unused), tab-separated fields stored gSep-terminated
	public static void LoadComHorse() { LoadTable(gComHorse, "ComHorse"); }
	public static void LoadComJockey() { LoadTable(gComJockey, "ComJockey"); }
	public static void LoadComShirt() { LoadTable(gComShirt, "ComShirt"); }
	public static void LoadRaceList() { LoadTable(gRaceList, "RaceList"); }
	
	public static void LoadTable(string[] lTable, string lName) 
	{
		// Carriage returns are stripped before splitting on '\n', so files with CRLF line endings
		// yield the same records as LF files.
		string[] lLines = ((TextAsset)Resources.Load(lName, typeof(TextAsset))).text.Replace("\r", string.Empty).Split('\n');
		lTable[0] = string.Empty;
		for (var I = 1; I < lTable.Length; I++) {
			lTable[I] = (I <= lLines.Length && lLines[I - 1] != string.Empty) ? lLines[I - 1].Replace("\t", PubF.gSep) + PubF.gSep : string.Empty;
		}
	}
	
	public static string RandomShirt() 
	{
		// Scales PubF.Rnd() by the last index and adds 1, so the draw skips the unused slot 0.
		return gComShirt[(int)(PubF.Int(PubF.Rnd() * (gComShirt.Length - 1)) + 1)] as string;
	}
	
	public static int[] RandomHorse(int lNoofHorse, int lMinGrade, int lMaxGrade, int lDistance) 
	{
		var lTmp = default(int);
		var lComHorseCnt = 0;
		var lMinDist = default(int);
		var lMaxDist = default(int);
		var lSelectHorses = new int[lNoofHorse];
		var lDupFlg = default(int);
		var lSelHorse = new int[0];
		// A 1650 race is checked as 1600 against the horses' distance ranges.
		if (lDistance == 1650) 
		{
			lDistance = 1600; // 1600に対して 1650だった
		}
		// Two passes over the table: the first only counts candidates so that lSelHorse can be
		// sized, and the second fills it.
		lComHorseCnt = 0;
		for (var I = 1; I < gComHorse.Length; I++) {
			lMinDist = (int)PubF.Val((getHorseValue(I, 9) as string));
			lMaxDist = (int)PubF.Val((getHorseValue(I, 10) as string));
			// Stored bounds are widened before the check. A horse listed as 1200–2000 accepts any
			// distance from 1000 to 2400.
			if (lMinDist == 1200) 
			{
				lMinDist = 1000;
			}
			if (lMaxDist == 2000) 
			{
				lMaxDist = 2400;
			}
			// Grade is the first character of the record. The empty branches simply skip the
			// horse.
			if (PubF.Val(PubF.Left(gComHorse[I], 1)) < lMinGrade || PubF.Val(PubF.Left(gComHorse[I], 1)) > lMaxGrade) 
			{
			}
			else if (lDistance < lMinDist || lDistance > lMaxDist) 
			{
			}
			else 
			{
				lComHorseCnt++;
			}
		}
		// Slot 0 stays unused, so candidates sit at indices 1..count.
		lSelHorse = new int[lComHorseCnt + 1];
		lComHorseCnt = 0;
		for (var I2 = 1; I2 < gComHorse.Length; I2++) {
			lMinDist = (int)PubF.Val((getHorseValue(I2, 9) as string));
			lMaxDist = (int)PubF.Val((getHorseValue(I2, 10) as string));
			if (lMinDist == 1200) 
			{
				lMinDist = 1000;
			}
			if (lMaxDist == 2000) 
			{
				lMaxDist = 2400;
			}
			if (PubF.Val(PubF.Left(gComHorse[I2], 1)) < lMinGrade || PubF.Val(PubF.Left(gComHorse[I2], 1)) > lMaxGrade) 
			{
			}
			else if (lDistance < lMinDist || lDistance > lMaxDist) // 特長と距離が合わない馬は登録しない
			{
			}
			else 
			{
				lComHorseCnt++;
				lSelHorse[lComHorseCnt] = I2;
			}
		}
		lComHorseCnt = 0;
		// Draws are repeated until lNoofHorse distinct horses are picked, so callers need at least
		// that many candidates. Unfilled result slots hold 0, which never matches a horse number
		// because those start at 1.
		while (lComHorseCnt < lNoofHorse) 
		{
			lTmp = (int)(PubF.Int(PubF.Rnd() * (lSelHorse.Length - 1)) + 1);
			lDupFlg = 0;
			for (var I3 = 0; I3 < lSelectHorses.Length; I3++) {
				if (lSelHorse[lTmp] == lSelectHorses[I3]) 
				{
					lDupFlg = 1;
					break;
				}
			}
			if (lDupFlg == 0) 
			{
				lSelectHorses[lComHorseCnt] = lSelHorse[lTmp];
				lComHorseCnt = lComHorseCnt + 1;
			}
		}
		return lSelectHorses;
	}
	
	/// <summary>
	/// Same count-then-fill and redraw-on-duplicate scheme as RandomHorse, filtered by the first
	/// character of each jockey record only.
	/// </summary>
	public static int[] RandomJockey(int lNoofJockey, int lMinGrade, int lMaxGrade) 
	{
		var lTmp = default(int);
		var lComJockeyCnt = 0;
		var lGrade = default(int);
		var lSelectJockeys = new int[lNoofJockey];
		var lDupFlg = default(int);
		var lSelJockey = new int[0];
		var I = default(int);
		lComJockeyCnt = 0;
		for (I = 1; I < gComJockey.Length; I++) {
			// 最初に検索して候補人数を求める
			lGrade = (int)PubF.Val(PubF.Left(gComJockey[I], 1));
			if (lGrade >= lMinGrade && lGrade <= lMaxGrade) 
			{
				lComJockeyCnt = lComJockeyCnt + 1;
			}
			
		}
		// Sized one larger than the count so indices 1..count hold jockey numbers.
		lSelJockey = new int[lComJockeyCnt + 1];
		
		lComJockeyCnt = 0;
		for (I = 1; I < gComJockey.Length; I++) {
			lGrade = (int)PubF.Val(PubF.Left(gComJockey[I], 1));
			if (lGrade >= lMinGrade && lGrade <= lMaxGrade) 
			{
				lComJockeyCnt = lComJockeyCnt + 1;
				lSelJockey[lComJockeyCnt] = I;
			}
		}
		
		lComJockeyCnt = 0;
		// The loop stops only after lNoofJockey distinct jockeys are found.
		while (lComJockeyCnt < lNoofJockey) 
		{
			lTmp = (int)(PubF.Int(PubF.Rnd() * (lSelJockey.Length - 1)) + 1);
			lDupFlg = 0;
			for (var I2 = 0; I2 < lSelectJockeys.Length; I2++) {
				if (lSelJockey[lTmp] == lSelectJockeys[I2]) 
				{
					lDupFlg = 1;
					break;
				}
			}
			if (lDupFlg == 0) 
			{lSelectJockeys[lComJockeyCnt] = lSelJockey[lTmp];
				lComJockeyCnt = lComJockeyCnt + 1;
			}
		}
		return lSelectJockeys;
	}
	
	/// <summary>
	/// Splits the horse record on gSep and returns field lField. Numbers outside 1..862 give an
	/// empty string.
	/// </summary>
	public static object getHorseValue(int lComNo, int lField) 
	{
		if (lComNo >= 1 && lComNo < gComHorse.Length) {
			Array lTstr2 = new Array();
			lTstr2 = PubF.getData2(gComHorse[lComNo], PubF.gSep);
			return PubF.ArrayStr(lTstr2, lField, true);
		}
		else 
		{
			return string.Empty;
		}
	}
	
	public static object getJockeyValue(int lComNo, int lField) 
	{
		if (lComNo >= 1 && lComNo < gComJockey.Length) {
			Array lTstr2 = new Array();
			lTstr2 = PubF.getData2(gComJockey[lComNo], PubF.gSep);
			return PubF.ArrayStr(lTstr2, lField, true);
		}
		else 
		{
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Distance code 1 covers 1000–1200, 2 covers 1400–1650 and 3 covers 1800–2400. Any other code
	/// leaves both bounds 0, so only races with distance 0 match.
	/// </summary>
	public static int[] getRaceList(int lClass, int lINT, int lDistance) 
	{
		var lRaceGrade = default(int);
		var lRaceINT = default(int);
		var lRaceDist = default(int);
		var lMinDist = default(int);
		var lMaxDist = default(int);
		var I = default(int);
		// Matches are written from index 1, so slot 0 and every unfilled slot stay 0.
		var lSelectRace = new int[8];
		var lCnt = default(int);
		if (lDistance == 1) 
		{
			lMinDist = 1000;
			lMaxDist = 1200;
		}
		else if (lDistance == 2) 
		{
			lMinDist = 1400;
			lMaxDist = 1650;
		}
		else if (lDistance == 3) 
		{
			lMinDist = 1800;
			lMaxDist = 2400;
		}
		lCnt = 0;
		// Each race must equal lClass in field 6 and lINT in field 7, and field 4 must fall inside
		// the band.
		for (I = 1; I < ComHorseF.gRaceList.Length; I++) {
			lRaceGrade = (int)PubF.Val((getRaceListValue(I, 6) as string));
			lRaceINT = (int)PubF.Val((getRaceListValue(I, 7) as string));
			lRaceDist = (int)PubF.Val((getRaceListValue(I, 4) as string));
			if (lRaceGrade == lClass && lRaceINT == lINT && lRaceDist >= lMinDist && lRaceDist <= lMaxDist) 
			{
				lCnt = lCnt + 1;
				lSelectRace[lCnt] = I;
			}
		}
		return lSelectRace;
	}
	
	public static object getRaceListValue(int lRacNo, int lField) 
	{
		// Field 0 is translated by language: PubF.gLang 1 to 4 selects fields 0 to 3. For example,
		// gLang 3 reads field 2. Other gLang values keep field 0.
		if (lField == 0) 
		{
			var dido = PubF.gLang;
			if (dido == 1) 
			{
				lField = 0;
			}
			else if (dido == 2) 
			{
				lField = 1;
			}
			else if (dido == 3) 
			{
				lField = 2;
			}
			else if (dido == 4) 
			{
				lField = 3;
			}
		}
		if (lRacNo >= 1 && lRacNo < gRaceList.Length) {
			Array lTstr2 = new Array();
			lTstr2 = PubF.getData2(gRaceList[lRacNo], PubF.gSep);
			return PubF.ArrayStr(lTstr2, lField, true);
		}
		else 
		{
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Codes 1 to 23 each map to a fixed opaque colour. Any other code falls back to black, the
	/// same as code 1.
	/// </summary>
	public static Color getJockeyColor(int lColor) 
	{
		var lRetColor = new Color();
		var dido2 = lColor;
		if (dido2 == 1) 
		{
			lRetColor = new Color(0, 0, 0, 1);
		}
		else if (dido2 == 2) 
		{
			lRetColor = new Color(0.29412F, 0.29412F, 0.2549F, 1);
		}
		else if (dido2 == 3) 
		{
			lRetColor = new Color(0.09803F, 0.09803F, 0, 1);
		}
		else if (dido2 == 4) 
		{
			lRetColor = new Color(0, 0.2549F, 0.09803F, 1);
		}
		else if (dido2 == 5) 
		{
			lRetColor = new Color(0, 0.90196F, 0.90196F, 1);
		}
		else if (dido2 == 6) 
		{
			lRetColor = new Color(0.21568F, 0.88235F, 0.7647F, 1);
		}
		else if (dido2 == 7) 
		{
			lRetColor = new Color(1, 0.21568F, 0.88235F, 1);
		}
		else if (dido2 == 8) 
		{
			lRetColor = new Color(0.64705F, 0, 0.68627F, 1);
		}
		else if (dido2 == 9) 
		{
			lRetColor = new Color(0.88235F, 0.64705F, 1, 1);
		}
		else if (dido2 == 10) 
		{
			lRetColor = new Color(0.84313F, 0.84313F, 0.19607F, 1);
		}
		else if (dido2 == 11) 
		{
			lRetColor = new Color(0.49019F, 0.09803F, 0, 1);
		}
		else if (dido2 == 12) 
		{
			lRetColor = new Color(0.88235F, 0.7647F, 0.49019F, 1);
		}
		else if (dido2 == 13) 
		{
			lRetColor = new Color(0, 0.49804F, 0, 1);
		}
		else if (dido2 == 14) 
		{
			lRetColor = new Color(0.49804F, 1, 0.49804F, 1);
		}
		else if (dido2 == 15) 
		{
			lRetColor = new Color(0, 0, 1, 1);
		}
		else if (dido2 == 16) 
		{
			lRetColor = new Color(0, 0.21568F, 1, 1);
		}
		else if (dido2 == 17) 
		{
			lRetColor = new Color(0, 0, 0.39215F, 1);
		}
		else if (dido2 == 18) 
		{
			lRetColor = new Color(0, 0.49804F, 1, 1);
		}
		else if (dido2 == 19) 
		{
			lRetColor = new Color(0.2549F, 0.74509F, 1, 1);
		}
		else if (dido2 == 20) 
		{
			lRetColor = new Color(0.72549F, 0.72549F, 0.72549F, 1);
		}
		else if (dido2 == 21) 
		{
			lRetColor = new Color(1, 0.2549F, 0, 1);
		}
		else if (dido2 == 22) 
		{
			lRetColor = new Color(0.0902F, 0.26667F, 0.74118F, 1);
		}
		else if (dido2 == 23) 
		{
			lRetColor = new Color(0, 0.47451F, 0.28235F, 1);
		}
		else 
		{
			lRetColor = new Color(0, 0, 0, 1);
		}
		return lRetColor;
	}
}
