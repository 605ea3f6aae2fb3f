using System.Text.RegularExpressions;
using Xunit;

// The start: the first scene, then HorseInfo, which logs in (U01) and shows the stable; a second start keeps it.
public class StartTests
{
	public static string HorseName(string lOutput) { return Regex.Match(lOutput, "label \"(Horse \\d+)\" 2 14 ").Groups[1].Value; }

	[Fact]
	public void PlayerBringsTheGameToHorseInfoWithTheLoginAnswered()
	{
		string lData = GameHost.NewDataDir();
		string lFirst = GameHost.Play(lData, "wait 4", "look", "tap 750 510", "wait 1", "tap 428 390", "wait 1", "tap 600 514", "wait 3", "tap 790 232", "wait 1", "look");
		Assert.Contains("scene HorseInfo", lFirst);
		Assert.Contains("label \"2000\"", lFirst);        // the new user's credits from the N reply
		Assert.Contains("Hello my boss", lFirst);         // the new user's welcome, then the country picker
		Assert.NotEqual("", HorseName(lFirst));           // the starter horse, on its training panel
		string lSecond = GameHost.Play(lData, "wait 4", "tap 790 232", "wait 1", "look");
		Assert.Contains("label \"2000\"", lSecond);
		Assert.DoesNotContain("Hello my boss", lSecond);  // the known user
		Assert.Equal(HorseName(lFirst), HorseName(lSecond));
	}
}
