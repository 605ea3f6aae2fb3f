using System.Linq;
using Xunit;

// Setting (the country's language, sound, SD/HD, back saves, quit) and SysInfo (the events, refresh E01, FAQ and news), both from HorseInfo.
public class SettingTests
{
	[Fact]
	public void SettingsSurviveARestartAndSysInfoListsTheEventsAfterARefresh()
	{
		string lData = GameHost.NewDataDir();
		var lJapan = new System.Collections.Generic.List<string> { "wait 4", "tap 750 510", "wait 1" };
		for (int i = 0; i < 12; i++) lJapan.AddRange(new[] { "tap 222 283", "wait 0.4" });   // the flag picker's left arrow: Japan
		string lFirst = GameHost.Play(lData, lJapan.Concat(new[] { "tap 428 390", "wait 1", "tap 600 514", "wait 3",
			"tap 910 172", "wait 2", "tap 728 179", "wait 1", "tap 636 423", "wait 1", "tap 910 40", "wait 2",
			"tap 910 238", "wait 2", "tap 910 106", "wait 10", "look", "tap 910 172", "wait 1", "tap 910 238", "wait 1", "tap 910 40", "wait 2", "look" }).ToArray());
		string lEvents = lFirst.Substring(lFirst.IndexOf("\nscene SysInfo"));
		foreach (int lRow in new[] { 135, 177, 219 }) Assert.Matches("label \"[^\"]+\" 421 " + lRow + " ", lEvents);   // E01's three events
		Assert.DoesNotContain("tex MB_box", lEvents.Substring(0, lEvents.IndexOf("\nscene HorseInfo")));   // no network message
		Assert.Contains("EtceteraAndroid.showWebView http://127.0.0.1/ihorse/info.php?mod=faq", lFirst);
		Assert.Contains("EtceteraAndroid.showWebView http://127.0.0.1/ihorse/info.php?mod=news", lFirst);
		Assert.Contains("\nscene HorseInfo", lEvents);                            // back

		string lSecond = GameHost.Play(lData, "wait 4", "tap 910 172", "wait 2", "look", "tap 910 106", "wait 1", "look");
		Assert.Contains("tex SE_btn_music_off 635 114 ", lSecond);                // sound off, kept
		Assert.Contains("tex SE_btn_SDHD 464 393 ", lSecond);                     // HD, kept
		Assert.Contains("tex SE_btn_jpn 45 184 ", lSecond);                       // Japan's language, TxtF's Japanese texts
		Assert.Contains("label \" HD画質\" 471 397 ", lSecond);
		Assert.Contains("quit (Application.Quit)", lSecond);
	}
}
