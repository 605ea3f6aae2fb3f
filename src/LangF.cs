using System;
using UnityEngine;

// The build's settings: the game server's address and base ports, the language and version switches,
// the shop's SKU infix and price labels, and the Facebook links.
[Serializable]
public class LangF : MonoBehaviour
{
	[NonSerialized] public static string gSysIPAddress = "127.0.0.1";
	[NonSerialized] public static int gDefaultLoginPort = 17700;
	[NonSerialized] public static int gDefaultOtherPort = 17700;
	[NonSerialized] public static int gDefaultBuyHorsePort = 17700;
	[NonSerialized] public static int gDefaultPaymentPort = 17700;
	[NonSerialized] public static int gDefaultRecordPort = 17700;
	[NonSerialized] public static int gDefaultRacingPort = 17700;

	[NonSerialized] public static bool gDefaultVersion = true;
	[NonSerialized] public static int gDefaultLang = 1;
	[NonSerialized] public static int gSpecialLOCID = 0;
	[NonSerialized] public static bool gOpenJockey = true;

	[NonSerialized] public static string gAndroidInAppStr = "horse";
	[NonSerialized] public static string gShopP1 = "US$3.99";
	[NonSerialized] public static string gShopP2 = "US$8.99";
	[NonSerialized] public static string gShopP3 = "US$15.99";
	[NonSerialized] public static string gShopP4 = "US$27.99";
	[NonSerialized] public static string gShopP5 = "US$99.99";

	[NonSerialized] public static string gFBAppID = "iHorseRacing2";
	[NonSerialized] public static string gFBDspName = "iHorse Racing 2";
	[NonSerialized] public static string gAndroidDownloadLink = "https://play.google.com/store/apps/details?id=com.example.iHorseRacing2";
	[NonSerialized] public static string gFBiconDirectLink = gAndroidDownloadLink;
	[NonSerialized] public static string gFBiconLink = "https://play.google.com/static/iHorseRacing2.png";
}
