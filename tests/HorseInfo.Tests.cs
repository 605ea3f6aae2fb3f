using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// HorseInfo, the stable: country, training, equipment, FAQ and banner, a second horse, the list, retiring.
public class HorseInfoTests
{

	static int Num(string lOutput, string lPattern) { return int.Parse(Regex.Match(lOutput, lPattern).Groups[1].Value); }
	static string[] Names(string lLook) { return Regex.Matches(lLook, "label \"(Horse \\d+)\" 403 ").Select(m => m.Groups[1].Value).ToArray(); }
	static string After(string lOutput, string lMark) { return lOutput.Substring(lOutput.LastIndexOf(lMark)); }

	[Fact]
	public void StableTrainsEquipsBuysListsAndRetiresAsAUserDoes()
	{
		string lData = GameHost.NewDataDir();
		// detail (the ad shows first: close it), equip item A (2 credits), train a carrot (5 credits), FAQ
		string lFirst = GameHost.Play(lData, GameHost.gNewUser.Concat(new[] { "tap 790 140", "wait 1", "tap 585 152", "wait 1", "look",
			"tap 790 325", "wait 1", "tap 150 130", "wait 1", "look", "tap 790 232", "wait 1", "tap 155 165", "wait 1", "look", "tap 910 304" }).ToArray());
		string[] lLooks = lFirst.Split("\nscene HorseInfo");
		Assert.Matches("AdMobAndroid.createBanner \\S+ 4 5", lFirst);           // the login's AdMob ID
		Assert.Contains("EtceteraAndroid.showWebView http://127.0.0.1/ihorse/info.php?mod=faq", lFirst);
		int lWeight = Num(lLooks[1], "label \"(\\d+)\" 208 312 ");
		Assert.Contains("label \"Lv 1/1\" 186 97 ", lLooks[2]);
		Assert.Contains("label \"1998\" 865 531 ", lLooks[2]);
		Assert.Contains("label \"1993\" 865 531 ", lLooks[3]);                   // TrainF.gTRHCredit[4]

		// restart: the country is kept, the coin comes from the login; buy a horse, list, previous: the trained
		// horse, its training over; retire it
		string lSecond = GameHost.Play(lData, "wait 4", "look", "tap 794 419", "wait 3", "tap 595 506", "wait 3", "tap 488 506", "wait 2",
			"tap 910 40", "wait 3", "tap 540 21", "wait 1", "look", "tap 426 21", "wait 1", "tap 790 140", "wait 1", "tap 585 152", "wait 1", "look",
			"tap 790 510", "wait 1", "tap 600 514", "wait 1", "look");
		lLooks = lSecond.Split("\nscene HorseInfo");
		Assert.DoesNotContain("Region Selection", lLooks[1]);
		Assert.Contains("label \"3\" 865 460 ", lLooks[1]);
		string[] lTwo = Names(lLooks[2]);
		Assert.Equal(2, lTwo.Length);
		Assert.Contains("label \"2\" 500 2 ", lLooks[2]);                        // the bought horse is the current one
		Assert.Contains("label \"" + lTwo[0] + "\" 2 14 ", lLooks[3]);
		Assert.InRange(Num(lLooks[3], "label \"(\\d+)\" 208 312 ") - lWeight, 5, 10);   // the carrot's weight
		Assert.Equal(new[] { lTwo[1] }, Names(lLooks[4]));
		Assert.Contains("label \"1\" 553 2 ", lLooks[4]);

		// the list after a restart; rename the horse on its detail panel with the keyboard; the new name is kept
		string lThird = GameHost.Play(lData, "wait 4", "tap 540 21", "wait 1", "look", "tap 790 140", "wait 1", "tap 585 152", "wait 1",
			"tap 280 34", "wait 1", "type Lightning", "wait 1", "look");
		lLooks = lThird.Split("\nscene HorseInfo");
		Assert.Equal(new[] { lTwo[1] }, Names(lLooks[1]));
		Assert.Contains("label \"Lightning\" 0 14 ", lLooks[2]);
		string lFourth = GameHost.Play(lData, "wait 4", "tap 790 140", "wait 1", "tap 585 152", "wait 1", "look");
		Assert.Contains("label \"Lightning\" 0 14 ", lFourth);
	}
}

// The rules the stable's jobs rest on, called on the game's own methods over a fresh save.
public class HorseInfoRuleTests
{
	readonly HorseInfoF gScreen = new HorseInfoF();

	public HorseInfoRuleTests()
	{
		UnityEngine.Application.persistentDataPath = GameHost.NewDataDir();
		PubF.gNewSave = true;
		PubF.gLang = 1;
		HorseInfoF.NewUIKey();
		TrainF.SetTranHorseItem();
		MsgBoxF.gMessageMode = 0;
		HorseInfoF.gUserNoofHorse = 2;
		for (int i = 1; i <= 2; i++)
		{
			HorseInfoF.gHORName[i] = "1Horse " + i;
			HorseInfoF.gHORWeight[i] = 1000;
			HorseInfoF.gHORAllowTrain[i] = HorseInfoF.gHORBAllowTrain[i] = 10;
			HorseInfoF.gHORCurTrain[i] = 0;
			HorseInfoF.SaveHorseInfo(i);
		}
		HorseInfoF.gCurHORNo = 1;
	}

	static void SetCredits(long lCredits)
	{
		HorseInfoF.gCredits = lCredits;
		HorseInfoF.SaveUserInfo();
		HorseInfoF.SaveSecurityInfo();
		HorseInfoF.SaveSystemInfo();
	}

	[Fact]
	public void TrainingCostsItsCreditsAndIsRefusedWithTooFew()
	{
		SetCredits(TrainF.gTRHCredit[4] - 1);
		gScreen.TrainingStart(1, 4, 10);
		Assert.Equal(TxtF.MSG_NoCredit, MsgBoxF.gMessage[1]);
		Assert.Equal(0, HorseInfoF.gHORCurTrain[1]);
		Assert.Equal(1000, HorseInfoF.gHORWeight[1]);

		SetCredits(100);
		gScreen.TrainingStart(1, 4, 10);
		HorseInfoF.getUserCredits();
		Assert.Equal(100 - TrainF.gTRHCredit[4], HorseInfoF.gCredits);
		Assert.Equal(4, HorseInfoF.gHORCurTrain[1]);
		Assert.InRange(HorseInfoF.gHORWeight[1], 1005, 1010);
	}

	[Fact]
	public void ANormalTrainingKeepsTheSpecialTrainingAndTheSpecialOneUsesItUp()
	{
		SetCredits(100);
		HorseInfoF.gHORSpecialTrain[1] = PubF.EncodeStr("5");              // the big carrot a race win gave
		HorseInfoF.SaveHorseInfo(1);
		gScreen.TrainingStart(1, 4, 10);
		Assert.Equal(5, HorseInfoF.getSpecialTrain(HorseInfoF.gHORSpecialTrain[1]));
		gScreen.TrainingStart(1, 5, 10);
		Assert.Equal(0, HorseInfoF.getSpecialTrain(HorseInfoF.gHORSpecialTrain[1]));
	}

	[Fact]
	public void RetiringTheLastHorseMovesToTheOneBefore()
	{
		SetCredits(100);
		HorseInfoF.ChangeCurHORNo(2);
		HorseInfoF.RetireHorse();
		Assert.Equal(1, HorseInfoF.gUserNoofHorse);
		Assert.Equal(1, HorseInfoF.gCurHORNo);
		Assert.Equal("1Horse 1", HorseInfoF.gHORName[1]);
		Assert.Equal(1, HorseInfoF.gRetireHorse);
	}

	[Fact]
	public void RenameTakesTheTypedNameAndRefusesOneTooLong()
	{
		SetCredits(100);
		foreach (string lTyped in new[] { "Thunder", new string('x', 21) })
		{
			gScreen.InputOldName = HorseInfoF.gHORName[1];
			gScreen.lKeyboard = UnityEngine.TouchScreenKeyboard.Open("Horse 1");
			gScreen.InputHorseName = lTyped;              // what the frames while the user types keep
			gScreen.lKeyboard.done = true;
			gScreen.InputHorseProcess(0);
		}
		Assert.Equal("1Thunder", HorseInfoF.gHORName[1]);
		Assert.Equal(1, HorseInfoF.gHORStatus[1]);
		Assert.Equal(TxtF.MSG_NameLength, MsgBoxF.gMessage[1]);
	}

	// a tap at X,Y as the horse screen's MouseUp takes it
	void Tap(float lX, float lY)
	{
		PubF.gButUpLastStr = string.Empty;
		UnityEngine.Input.BeginFrame(false, true);
		UnityEngine.Event.current.mousePosition = new UnityEngine.Vector2(lX, lY);
		gScreen.MouseUp();
	}

	[Fact]
	public void TheHorseListPagesTenHorsesAtATime()
	{
		new UnityEngine.GameObject("AudioChannel");
		SoundF.Prepare_AudioChannel(1);
		gScreen.Init_Button();
		HorseInfoF.gUserLOCID = 1;                        // a user with a country: no flag picker
		HorseInfoF.gUserNoofHorse = 12;
		HorseInfoF.gHorseListScreen = 1;
		HorseInfoF.gHorseListStartNo = 1;
		Tap(669, 486);                                    // page down
		Assert.Equal(11, HorseInfoF.gHorseListStartNo);
		Assert.Equal(11, HorseInfoF.gCurHORNo);
		Tap(669, 486);                                    // no third page
		Assert.Equal(11, HorseInfoF.gHorseListStartNo);
		Tap(416, 486);                                    // page up
		Assert.Equal(1, HorseInfoF.gHorseListStartNo);
		Assert.Equal(1, HorseInfoF.gCurHORNo);
	}
}
