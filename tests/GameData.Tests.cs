using System.Linq;
using Xunit;

// The game data (src/Resources/*.txt) as HorseInfo's first load reads it through ComHorseF's loaders.
public class GameDataTests
{
	public GameDataTests()
	{
		ComHorseF.LoadComShirt();
		ComHorseF.LoadComHorse();
		ComHorseF.LoadComJockey();
		ComHorseF.LoadRaceList();
	}

	static int Num(object lValue) { return (int)PubF.Val((string)lValue); }

	// RaceList's class buttons (CheckRegisterClass: G3, G2, G1, INT) and its three distance tabs
	public static readonly int[][] gClasses = { new[] { 6, 0 }, new[] { 7, 0 }, new[] { 8, 0 }, new[] { 8, 1 } };

	[Fact]
	public void EveryClassAndDistanceTabListsRaces()
	{
		foreach (var lTable in new[] { ComHorseF.gComHorse, ComHorseF.gComJockey, ComHorseF.gComShirt, ComHorseF.gRaceList })
			Assert.All(lTable.Skip(1), lRecord => Assert.False(string.IsNullOrEmpty(lRecord)));
		foreach (var lClass in gClasses)
			for (var lTab = 1; lTab <= 3; lTab++)
				Assert.Contains(ComHorseF.getRaceList(lClass[0], lClass[1], lTab), lRacNo => lRacNo > 0);
	}

	[Fact]
	public void RandomHorseDrawsDistinctHorsesOfTheAskedGradeAndDistance()
	{
		var lDistances = Enumerable.Range(1, ComHorseF.gRaceList.Length - 1).Select(r => Num(ComHorseF.getRaceListValue(r, 4))).Distinct();
		// the grade ranges MainF.getRaceComputerHorse asks for
		foreach (var lGrade in new[] { new[] { 6, 6 }, new[] { 5, 6 }, new[] { 5, 5 }, new[] { 4, 4 }, new[] { 3, 3 } })
			foreach (var lDistance in lDistances)
			{
				int[] lHorses = ComHorseF.RandomHorse(8, lGrade[0], lGrade[1], lDistance);
				Assert.Equal(8, lHorses.Distinct().Count());
				foreach (var lHorse in lHorses)
				{
					Assert.InRange(Num(ComHorseF.getHorseValue(lHorse, 0)), lGrade[0], lGrade[1]);
					int lMin = Num(ComHorseF.getHorseValue(lHorse, 9)), lMax = Num(ComHorseF.getHorseValue(lHorse, 10));
					Assert.InRange(lDistance == 1650 ? 1600 : lDistance, lMin == 1200 ? 1000 : lMin, lMax == 2000 ? 2400 : lMax);
				}
			}
	}
}
