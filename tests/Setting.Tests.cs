using Xunit;

// Setting (sound, SD/HD, back saves, quit) and SysInfo (the events, refresh E01, FAQ and news), both from HorseInfo.
public class SettingTests
{
	[Fact]
	public void SettingsSurviveARestartAndSysInfoListsTheEventsAfterARefresh()
	{
		string lData = GameHost.NewDataDir();
		string lFirst = GameHost.Play(lData, "wait 4", "tap 750 510", "wait 1", "tap 428 390", "wait 1", "tap 600 514", "wait 3",
			"tap 910 172", "wait 2", "tap 728 179", "wait 1", "tap 636 423", "wait 1", "tap 910 40", "wait 2",
			"tap 910 238", "wait 2", "tap 910 106", "wait 10", "look", "tap 910 172", "wait 1", "tap 910 238", "wait 1", "tap 910 40", "wait 2", "look");
		string lEvents = lFirst.Substring(lFirst.IndexOf("\nscene SysInfo"));
		Assert.Contains("label \"Prize money X 2\" 421 135 ", lEvents);          // E01's three events, one a row
		Assert.Contains("label \"Cup Win Championships\" 421 177 ", lEvents);
		Assert.Contains("label \"5 Stars' Championships\" 421 219 ", lEvents);
		Assert.DoesNotContain("Connection failed", lEvents);
		Assert.Contains("EtceteraAndroid.showWebView http://127.0.0.1/ihorse/info.php?mod=faq", lFirst);
		Assert.Contains("EtceteraAndroid.showWebView http://127.0.0.1/ihorse/info.php?mod=news", lFirst);
		Assert.Contains("\nscene HorseInfo", lEvents);                            // back

		string lSecond = GameHost.Play(lData, "wait 4", "tap 910 172", "wait 2", "look", "tap 910 106", "wait 1", "look");
		Assert.Contains("tex SE_btn_music_off 635 114 ", lSecond);                // sound off, kept
		Assert.Contains("tex SE_btn_SDHD 464 393 ", lSecond);                     // HD, kept
		Assert.Contains("quit (Application.Quit)", lSecond);
	}
}
