// Stand-ins for Prime31's Android plug-ins, written for this project from the game's calls; not Prime31's code.
// There is no Android device here: web view and ad calls print what they were asked and do nothing else;
// Facebook answers as a service with no signed-in account; billing answers unpaid.
using System;
using System.Collections.Generic;

public class EtceteraAndroid
{
	public static void showWebView(string url) { Console.Error.WriteLine("EtceteraAndroid.showWebView " + url); }
	public static void scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText)
	{
		Console.Error.WriteLine("EtceteraAndroid.scheduleNotification in " + secondsFromNow + "s: " + title + " / " + subtitle);
	}
}

public class AdMobAndroid
{
	public static void setTestDevices(string[] testDevices) { Console.Error.WriteLine("AdMobAndroid.setTestDevices " + string.Join(",", testDevices)); }
	public static void createBanner(string adUnitId, int bannerType, int placement) { Console.Error.WriteLine("AdMobAndroid.createBanner " + adUnitId + " " + bannerType + " " + placement); }
	public static void hideBanner(bool shouldHide) { Console.Error.WriteLine("AdMobAndroid.hideBanner " + shouldHide); }
	public static void destroyBanner() { Console.Error.WriteLine("AdMobAndroid.destroyBanner"); }
	public static void refreshAd() { Console.Error.WriteLine("AdMobAndroid.refreshAd"); }
}

public enum FacebookSessionDefaultAudience { None, OnlyMe, Friends, Everyone }

// The plug-in's answers to a login arrive as events, as on the device.
public class FacebookManager
{
	public static event Action sessionOpenedEvent;
	public static event Action<string> loginFailedEvent;
	internal static void LoginFailed(string error)
	{
		Console.Error.WriteLine("FacebookManager.loginFailed " + error);
		if (loginFailedEvent != null) loginFailedEvent(error);
	}
}

public class FacebookAndroid
{
	const string NoAccount = "no Facebook account is signed in on this device";
	public static void init(bool printDebugLogs) { Console.Error.WriteLine("FacebookAndroid.init"); }
	public static void logout() { Console.Error.WriteLine("FacebookAndroid.logout"); }
	public static void loginWithPublishPermissions(string[] permissions) { FacebookManager.LoginFailed(NoAccount); }
	public static void reauthorizeWithPublishPermissions(string[] permissions, FacebookSessionDefaultAudience audience) { FacebookManager.LoginFailed(NoAccount); }
	public static List<object> getSessionPermissions() { return new List<object>(); }
}

// Google Play billing. It answers every purchase unpaid; only a test's own call to AnswerPaidForTest makes it answer paid.
public class GoogleIAB
{
	static bool answerPaid;
	public static void AnswerPaidForTest(bool paid) { answerPaid = paid; }

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Console.Error.WriteLine("GoogleIAB.purchaseProduct " + sku);
		if (answerPaid) GoogleIABManager.Answer(sku, developerPayload, "GPA." + Guid.NewGuid().ToString("N"), null);
		else GoogleIABManager.Answer(sku, developerPayload, null, "unpaid: no payment was made");
	}
}

public class GoogleIABManager
{
	public static event Action<string, string, string> purchaseSucceededEvent; // sku, developer payload, order ID
	public static event Action<string> purchaseFailedEvent;
	internal static void Answer(string sku, string payload, string orderId, string error)
	{
		if (error == null) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(sku, payload, orderId); }
		else if (purchaseFailedEvent != null) purchaseFailedEvent(error);
	}
}

public class FlurryAndroid { }

namespace Prime31
{
	// Prime31's Facebook graph API. With no signed-in account every request completes with an error.
	public class Facebook
	{
		public static readonly Facebook instance = new Facebook();
		public void graphRequest(string graphPath, Action<string, object> completionHandler) { completionHandler("graphRequest " + graphPath + ": no signed-in account", null); }
		public void postMessageWithLinkAndLinkToImage(string message, string link, string linkName, string linkToImage, string caption, Action<string, object> completionHandler)
		{
			completionHandler("post: no signed-in account", null);
		}
	}
}

// The Facebook SDK's namespaces, which the game only imports.
namespace Facebook { internal static class Imported { } }
namespace Facebook.MiniJSON { internal static class Imported { } }
