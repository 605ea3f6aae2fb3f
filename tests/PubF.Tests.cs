using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scrambling that every request, reply and save goes through (PubF.EncodeStr/DecodeStr).
public class PubFTests
{
	[Fact]
	public void EncodeStrGivesTheTextBackAndRefusesAChangedCharacter()
	{
		string lText = "U01" + PubF.gSep + "1Bob" + PubF.gSep + "2026/12/10 18:00:00" + PubF.gSep;
		string lCoded = PubF.EncodeStr(lText);
		Assert.NotEqual(lText, lCoded);
		Assert.Equal(lText, PubF.DecodeStr(lCoded));
		char[] lChanged = lCoded.ToCharArray();
		lChanged[4] = (char)(lChanged[4] == 'a' ? 'b' : 'a');
		Assert.Equal(string.Empty, PubF.DecodeStr(new string(lChanged)));
	}
}
