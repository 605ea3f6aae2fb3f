/// <summary>
/// Holds the shared state of a horse race as public static fields on a MonoBehaviour. The state
/// covers course size constants, start coordinates per surface and distance, per-race settings,
/// per-horse arrays for horse, jockey and silks data, live running values, sectional times and
/// replay buffers. The only method, Main, is empty, so all values are read and written by code
/// elsewhere through RunV.fieldName. Because the fields are static, one copy serves every instance
/// and keeps its value across Unity scene loads until the app domain reloads, so anything that must
/// start fresh for a new race has to be reset by its caller. Initializers run once, in textual
/// order, which matters for fields computed from earlier ones.
/// </summary>
[System.Serializable]
public class RunV : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Every per-horse array below is sized gNoofRacingHorse + 1, giving 9 elements with indices 0
    /// to 8. This field must stay declared above those arrays because static initializers run top
    /// to bottom. If an array initializer read this field before its own initializer had run, it
    /// would see 0 and build one-element arrays. Assigning a new value at run time resizes no array
    /// that already exists. The arrays keep length 9, and a loop bounded by the new value would run
    /// past them or stop short.
    /// </summary>
    [System.NonSerialized] public static int gNoofRacingHorse = 8;
   /// <summary>
   /// gRacNo has no initializer and starts at 0.
   /// </summary>
   [System.NonSerialized] public static int gRacNo;
   /// <summary>
   /// gRacTimeFlag starts at 50 and gRacRunTimeInterval at 45. Both are writable statics, so a
   /// change made anywhere is seen by every later reader, including later races.
   /// </summary>
   [System.NonSerialized] public static int gRacTimeFlag = 50;
   [System.NonSerialized] public static float gRacRunTimeInterval = 45;
   /// <summary>
   /// gRunRaceCourseBottom starts at 2748, while gRunRaceCourseTop on the next line has no
   /// initializer and reads 0 until something assigns it.
   /// </summary>
   [System.NonSerialized] public static float gRunRaceCourseBottom = 2748;
   [System.NonSerialized] public static float gRunRaceCourseTop;
   /// <summary>
   /// The actual size pair (320 by 82) is kept apart from the picture size pairs below (110 by 73
   /// for the horse, 110 by 50 for the jockey). The horse and jockey pictures share the width 110,
   /// so changing only one of those widths makes them differ.
   /// </summary>
   [System.NonSerialized] public static float gRunHorseActualWidth = 320;
   [System.NonSerialized] public static float gRunHorseActualHeight = 82;
   [System.NonSerialized] public static float gRunHorsePicWidth = 110;
   [System.NonSerialized] public static float gRunHorsePicHeight = 73;
   [System.NonSerialized] public static float gRunJockeyPicWidth = 110;
   [System.NonSerialized] public static float gRunJockeyPicHeight = 50;
   /// <summary>
   /// The grass and dirt half-round lengths feed the start-Z formulas further down and must stay
   /// declared above them. A later declaration would make each formula read 0 during
   /// initialization, shifting every derived grass or dirt start Z by the full length.
   /// </summary>
   [System.NonSerialized] public static float gRunGrassHalfRoundLenght = 45242.703f;
   [System.NonSerialized] public static float gRunDirtHalfRoundLenght = 32183.104f;
   /// <summary>
   /// gPI holds the single-precision rounding of pi, the same float as UnityEngine.Mathf.PI. Being
   /// a writable static, an assignment anywhere would change it for all readers.
   /// </summary>
   [System.NonSerialized] public static float gPI = 3.1415927f;
   /// <summary>
   /// The 1000 grass start is a plain pair, X 1028 and Z 0, since gRunGrass1000StartZ has no
   /// initializer. Unlike the longer grass distances, its Z is not computed from the half-round
   /// length.
   /// </summary>
   [System.NonSerialized] public static float gRunGrass1000StartX = 1028;
   [System.NonSerialized] public static float gRunGrass1000StartZ;
   /// <summary>
   /// Grass starts for 1200 through 1800 share X 32534.4 and differ only in Z.
   /// </summary>
   [System.NonSerialized] public static float gRunGrass1200StartX = 32534.4f;

    /// <summary>
    /// The formula is Z = 55000 + (D − half-round − 45000), where D is the distance label times
    /// 100. Worked through: 55000 + (120000 − 45242.703 − 45000) = 55000 + 29757.297 = 84757.297. D
    /// enters with a plus sign, so each 200 step in the label adds 20000 to Z.
    /// </summary>
    [System.NonSerialized]
    public static float gRunGrass1200StartZ = 55000 + (120000 - gRunGrassHalfRoundLenght - 45000);
    /// <summary>
    /// This X repeats the 1200 value, so moving the start line of that group means editing four
    /// separate literals.
    /// </summary>
    [System.NonSerialized]
    public static float gRunGrass1400StartX = 32534.4f;
    /// <summary>
    /// Same formula with D = 140000: 55000 + 49757.297 = 104757.297.
    /// </summary>
    [System.NonSerialized]
    public static float gRunGrass1400StartZ = 55000 + (140000 - gRunGrassHalfRoundLenght - 45000);
    [System.NonSerialized]
    public static float gRunGrass1600StartX = 32534.4f;
    /// <summary>
    /// Same formula with D = 160000 gives 124757.297.
    /// </summary>
    [System.NonSerialized]
    public static float gRunGrass1600StartZ = 55000 + (160000 - gRunGrassHalfRoundLenght - 45000);
    [System.NonSerialized]
    public static float gRunGrass1800StartX = 32534.4f;
    /// <summary>
    /// Same formula with D = 180000 gives 144757.297, the last of the four values that rise in
    /// 20000 steps.
    /// </summary>
    [System.NonSerialized]
    public static float gRunGrass1800StartZ = 55000 + (180000 - gRunGrassHalfRoundLenght - 45000);
    /// <summary>
    /// Grass starts for 2000 through 2400 share X 2228.
    /// </summary>
    [System.NonSerialized]
    public static float gRunGrass2000StartX = 2228;
    /// <summary>
    /// The formula is Z = 105000 − (D − (45000 + H + 50000 + H)), where H is the half-round length,
    /// counted twice. The inner sum is 185485.406, so 200000 − 185485.406 = 14514.594 and Z =
    /// 90485.406. Here D enters with a minus sign, so Z falls by 20000 per 200 step, the opposite
    /// direction to the 1200–1800 group.
    /// </summary>
    [System.NonSerialized]
    public static float gRunGrass2000StartZ = 105000 - (200000 - (45000 + gRunGrassHalfRoundLenght + 50000 + gRunGrassHalfRoundLenght));
    [System.NonSerialized]
    public static float gRunGrass2200StartX = 2228;
    /// <summary>
    /// With D = 220000: 105000 − 34514.594 = 70485.406.
    /// </summary>
    [System.NonSerialized]
    public static float gRunGrass2200StartZ = 105000 - (220000 - (45000 + gRunGrassHalfRoundLenght + 50000 + gRunGrassHalfRoundLenght));
    [System.NonSerialized]
    public static float gRunGrass2400StartX = 2228;
    /// <summary>
    /// With D = 240000: 105000 − 54514.594 = 50485.406.
    /// </summary>
    [System.NonSerialized]
    public static float gRunGrass2400StartZ = 105000 - (240000 - (45000 + gRunGrassHalfRoundLenght + 50000 + gRunGrassHalfRoundLenght));
    /// <summary>
    /// The dirt formulas mirror the grass ones but use their own constants. Dirt uses 55500 and
    /// 44500 where grass uses 55000 and 45000, and 104500 and 49000 where grass uses 105000 and
    /// 50000.
    /// </summary>
    [System.NonSerialized]
    public static float gRunDirt1200StartX = 28377;
    /// <summary>
    /// Worked through: 55500 + (120000 − 32183.104 − 44500) = 55500 + 43316.896 = 98816.896.
    /// </summary>
    [System.NonSerialized]
    public static float gRunDirt1200StartZ = 55500 + (120000 - gRunDirtHalfRoundLenght - 44500);
    /// <summary>
    /// Dirt starts for 1650 through 2000 share X 6385.
    /// </summary>
    [System.NonSerialized]
    public static float gRunDirt1650StartX = 6385;
    /// <summary>
    /// The inner sum is 44500 + 32183.104 + 49000 + 32183.104 = 157866.208. Then 165000 −
    /// 157866.208 = 7133.792, so Z = 104500 − 7133.792 = 97366.208.
    /// </summary>
    [System.NonSerialized]
    public static float gRunDirt1650StartZ = 104500 - (165000 - (44500 + gRunDirtHalfRoundLenght + 49000 + gRunDirtHalfRoundLenght));
    [System.NonSerialized]
    public static float gRunDirt1800StartX = 6385;
    /// <summary>
    /// With D = 180000: 104500 − 22133.792 = 82366.208.
    /// </summary>
    [System.NonSerialized]
    public static float gRunDirt1800StartZ = 104500 - (180000 - (44500 + gRunDirtHalfRoundLenght + 49000 + gRunDirtHalfRoundLenght));
    [System.NonSerialized]
    public static float gRunDirt2000StartX = 6385;
    /// <summary>
    /// With D = 200000: 104500 − 42133.792 = 62366.208. At magnitudes between 65536 and 131072 a
    /// float can only step by 0.0078125, so these computed Z values are stored only to about two
    /// decimal places, not exactly as written.
    /// </summary>
    [System.NonSerialized]
    public static float gRunDirt2000StartZ = 104500 - (200000 - (44500 + gRunDirtHalfRoundLenght + 49000 + gRunDirtHalfRoundLenght));
    /// <summary>
    /// gRacFirstDistance and gRacLastDistance have 11 elements each (indices 0–10). This length is
    /// fixed and does not follow gNoofRacingHorse.
    /// </summary>
    [System.NonSerialized]
    public static float[] gRacFirstDistance = new float[11];
    [System.NonSerialized]
    public static float[] gRacLastDistance = new float[11];
    /// <summary>
    /// gRacRunDistance and gRacRoundDistance have 5 elements each (indices 0–4), also fixed.
    /// </summary>
    [System.NonSerialized]
    public static float[] gRacRunDistance = new float[5];
    [System.NonSerialized]
    public static float[] gRacRoundDistance = new float[5];
    [System.NonSerialized]
    public static int gRacClass;
    [System.NonSerialized]
    public static int gRacType;
    [System.NonSerialized]
    public static int gRacGroup;
    [System.NonSerialized]
    public static float gRacDistance;
    [System.NonSerialized]
    public static int gRacLand;
    [System.NonSerialized]
    public static int gRacWeather;
    /// <summary>
    /// gRacStandTime and gRacLastTime are long and start at 0, like the other time fields without
    /// an initializer.
    /// </summary>
    [System.NonSerialized]
    public static long gRacStandTime;
    [System.NonSerialized]
    public static long gRacLastTime;
    [System.NonSerialized]
    public static int gRacINT;
    [System.NonSerialized]
    public static int gRacUserControlHorse;
    [System.NonSerialized]
    public static float gRacControlLFStart;
    [System.NonSerialized]
    public static float gRacControlLFEnd;
    [System.NonSerialized]
    public static int gRacMode;
    [System.NonSerialized]
    public static int gRacStatus;
    [System.NonSerialized]
    public static bool gRacControlView;
    [System.NonSerialized]
    public static int gRacCountDown;
    [System.NonSerialized]
    public static int gRacTempResult;
    /// <summary>
    /// gRacComputerControl starts false in all 9 slots. The string arrays that follow, such as
    /// gRacUserName, start with null elements, so a reader must allow for null until a slot is
    /// assigned.
    /// </summary>
    [System.NonSerialized]
    public static bool[] gRacComputerControl = new bool[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static long[] gRacUserID = new long[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacUserName = new string[gNoofRacingHorse + 1];
    /// <summary>
    /// Jockey and user IDs are long per horse. Copying one into the int result fields further down
    /// needs an explicit cast.
    /// </summary>
    [System.NonSerialized]
    public static long[] gRacUserJockeyID = new long[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacUserJockeyName = new string[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserJockeyGrade = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacUserJockeyRM = new string[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserJockeyRM1 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserJockeyRM2 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserJockeyRM3 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserJockeyRM4 = new int[gNoofRacingHorse + 1];
    /// <summary>
    /// The action strings start null. Comparing an element with == is fine, but calling a method
    /// such as Equals or Length on an unassigned element throws NullReferenceException.
    /// </summary>
    [System.NonSerialized]
    public static string[] gRacUserAction = new string[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacUserActionPrev = new string[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacUserActionClick = new string[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserActionLRClick = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacUserActionClickFlag = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserActionStopLR = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserImagePrev = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserImageNext = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserLeftImageCount = new int[gNoofRacingHorse + 1];
    /// <summary>
    /// gRacHORID holds a long per horse. gResultHORID below is an int, so a copy between them needs
    /// a cast and drops high bits for values outside the int range.
    /// </summary>
    [System.NonSerialized]
    public static long[] gRacHORID = new long[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacHORName = new string[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORGrade = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORClass = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORPoint = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORWT = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORRunningMethod = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacHORBRunningMethod = new string[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORFoot = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORBlueFire = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORRMPos = new int[gNoofRacingHorse + 1];
    /// <summary>
    /// gRacHORDistance is float while the min and max distance arrays are int, so comparing them
    /// promotes the ints to float.
    /// </summary>
    [System.NonSerialized]
    public static float[] gRacHORDistance = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORMinDistance = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORMaxDistance = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacHORGoodGreenDistance = new string[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacHORGoodDirtDistance = new string[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacHORGoodRaceNo = new string[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORGreen = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORDirt = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORRain = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORHR = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORHA = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORHB = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORHC = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORHD = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORHair = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORChance = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserBodyStyle = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserBodyColour0 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserBodyColour1 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserBodyColour2 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserCapStyle = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserCapColour0 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserCapColour1 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserCapColour2 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserSleeveStyle = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserSleeveColour0 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserSleeveColour1 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacUserSleeveColour2 = new int[gNoofRacingHorse + 1];
    /// <summary>
    /// Maximum speed and top power each come as a plain and a B-prefixed int array of the same
    /// length.
    /// </summary>
    [System.NonSerialized]
    public static int[] gRacHORMaxSpeed = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORBMaxSpeed = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORTopPower = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORBTopPower = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORAge = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORStarting = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORControl = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORTurnRound = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORBoomLR = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORAcceptHit = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacHORSex = new string[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacHORPeriod = new string[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORWeight = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORBWeight1 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORBWeight2 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORNoofRace = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORG1 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORG2 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacHORG3 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacHORCheckStr = new string[gNoofRacingHorse + 1];
    /// <summary>
    /// Each gEncode array matches the same-named array without the prefix in element type.
    /// CurTopPower, CurSpeed, CurPower and HORMaxPower are float; CurMaxSpeed, RunTopPower,
    /// HORMaxSpeed, HORBMaxSpeed and HORBTopPower are int. Changing one side's type alone would
    /// break uncast assignments between them, since float to int needs an explicit cast.
    /// </summary>
    [System.NonSerialized]
    public static float[] gEncodeRacRunCurTopPower = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gEncodeRacRunCurSpeed = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gEncodeRacRunCurMaxSpeed = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gEncodeRacRunCurPower = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gEncodeRacRunTopPower = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gEncodeRacHORMaxSpeed = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gEncodeRacHORMaxPower = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gEncodeRacHORBMaxSpeed = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gEncodeRacHORBTopPower = new int[gNoofRacingHorse + 1];
    /// <summary>
    /// gEncodeRacRndNo1 and gEncodeRacRndNo2 are per-horse int arrays with no unprefixed
    /// counterpart in this class.
    /// </summary>
    [System.NonSerialized]
    public static int[] gEncodeRacRndNo1 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gEncodeRacRndNo2 = new int[gNoofRacingHorse + 1];
    /// <summary>
    /// The replay counters are long while UnityScript.Lang.Array indexes by int, so using a counter
    /// as an index needs a cast. Nothing in this class ties a counter to its array's length.
    /// </summary>
    [System.NonSerialized]
    public static long gRacReplayHorCount;
    [System.NonSerialized]
    public static long gRacReplayVerCount;
    [System.NonSerialized]
    public static long gRacReplayImageNoCount;
    [System.NonSerialized]
    public static long gRacReplayCurSpeedCount;
    /// <summary>
    /// UnityScript.Lang.Array stores untyped object elements and grows as items are added, so a
    /// reader must cast each element back to the type it was stored as. Each array is created once
    /// during class initialization and, being static, keeps its items from one race to the next
    /// unless cleared.
    /// </summary>
    [System.NonSerialized]
    public static UnityScript.Lang.Array gRacReplayHorArr = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gRacReplayVerArr = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gRacReplayImageNoArr = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array gRacReplayCurSpeedArr = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static long gRacTotalTime;
    /// <summary>
    /// gRacTime and gRacTimeStr both have 7 slots (indices 0–6) and line up by index. Their string
    /// slots start null, unlike gRacRunTimeStr1–6 below.
    /// </summary>
    [System.NonSerialized]
    public static long[] gRacTime = new long[7];
    [System.NonSerialized]
    public static string[] gRacTimeStr = new string[7];
    [System.NonSerialized]
    public static int gRacFastRecord;
    [System.NonSerialized]
    public static bool gRacHaveRunning;
    [System.NonSerialized]
    public static long gRacRunUserTime;
    [System.NonSerialized]
    public static float gRunTempInterval;
    [System.NonSerialized]
    public static int gRacRunTheFastestHorseNo;
    [System.NonSerialized]
    public static bool gMainViewOpen;
    [System.NonSerialized]
    public static int[] gRacRunStandNo = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunImageNo = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunHor = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunVer = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunActualHor = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunSortHor = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunSortVer = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static bool[] gRacRunFinish = new bool[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunResult = new int[gNoofRacingHorse + 1];
    /// <summary>
    /// gRacRunTime and gRacRunTime1 through gRacRunTime6 are seven separate per-horse long arrays
    /// of 9 slots each.
    /// </summary>
    [System.NonSerialized]
    public static long[] gRacRunTime = new long[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static long[] gRacRunTime1 = new long[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static long[] gRacRunTime2 = new long[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static long[] gRacRunTime3 = new long[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static long[] gRacRunTime4 = new long[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static long[] gRacRunTime5 = new long[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static long[] gRacRunTime6 = new long[gNoofRacingHorse + 1];
    /// <summary>
    /// gRacRunTimeStr1 through gRacRunTimeStr6 start as empty strings rather than null, so their
    /// Length can be read before any assignment.
    /// </summary>
    [System.NonSerialized]
    public static string gRacRunTimeStr1 = "";
    [System.NonSerialized]
    public static string gRacRunTimeStr2 = "";
    [System.NonSerialized]
    public static string gRacRunTimeStr3 = "";
    [System.NonSerialized]
    public static string gRacRunTimeStr4 = "";
    [System.NonSerialized]
    public static string gRacRunTimeStr5 = "";
    [System.NonSerialized]
    public static string gRacRunTimeStr6 = "";
    [System.NonSerialized]
    public static float[] gRacRunLastHor = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunLastVer = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunLastSpeed = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunTempHor = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunTempVer = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunTempResult = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static long[] gRacRunTempDiffTime = new long[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static long[] gRacRunTempActTime = new long[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunCurSpeed = new float[gNoofRacingHorse + 1];
    /// <summary>
    /// gRacRunCount is a single int starting at 10, not a per-horse array.
    /// </summary>
    [System.NonSerialized]
    public static int gRacRunCount = 10;
    /// <summary>
    /// In the remind group the speed and speed-mod values are float, while the left and right
    /// values and their mods are int. The Flag arrays are int rather than bool.
    /// </summary>
    [System.NonSerialized]
    public static int[] gRacRunRemindCount = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunRemindSpeed = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunRemindSpeedFlag = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunRemindSpeedMod = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunRemindLeft = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunRemindLeftFlag = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunRemindLeftMod = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunRemindRight = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunRemindRightFlag = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunRemindRightMod = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunRemindFrontNext = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunRemindLeftNext = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunRemindRightNext = new int[gNoofRacingHorse + 1];
    /// <summary>
    /// gRacRunCurMaxSpeed is int while gRacRunCurSpeed above is float, so assigning the current
    /// speed into it needs a cast that truncates the fraction.
    /// </summary>
    [System.NonSerialized]
    public static int[] gRacRunCurMaxSpeed = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacHORMaxPower = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunCurPower = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunTopPower = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunCurTopPower = new float[gNoofRacingHorse + 1];
    /// <summary>
    /// gRacRunImageCount is int per horse, and gRacRunImageStr holds strings that start null.
    /// </summary>
    [System.NonSerialized]
    public static int[] gRacRunImageCount = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static string[] gRacRunImageStr = new string[gNoofRacingHorse + 1];
    /// <summary>
    /// The gate-delay value and its stored copy are parallel per-horse int arrays with no link
    /// between them beyond their shared index.
    /// </summary>
    [System.NonSerialized]
    public static int[] gRacRunGateDelate = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunStoreGateDelate = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunLeftBoom = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunRightBoom = new int[gNoofRacingHorse + 1];
    /// <summary>
    /// gRacRunAvgSpeedCurPart is int while gRacRunAvgSpeedCount is float. Six numbered pairs of
    /// fast and plain average-speed arrays follow, then six position arrays.
    /// </summary>
    [System.NonSerialized]
    public static int[] gRacRunAvgSpeedCurPart = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgSpeedCount = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgSpeedFast1 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgSpeed1 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgSpeedFast2 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgSpeed2 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgSpeedFast3 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgSpeed3 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgSpeedFast4 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgSpeed4 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgSpeedFast5 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgSpeed5 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgSpeedFast6 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgSpeed6 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgPos1 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgPos2 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgPos3 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgPos4 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgPos5 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunAvgPos6 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunWind = new int[gNoofRacingHorse + 1];
    /// <summary>
    /// The speed-status arrays run from 1 to 5, one fewer than the six average-speed and position
    /// sets above.
    /// </summary>
    [System.NonSerialized]
    public static int[] gRacRunSpeedStatus1 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunSpeedStatus2 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunSpeedStatus3 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunSpeedStatus4 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunSpeedStatus5 = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacRunVerPos = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunNoofStop = new int[gNoofRacingHorse + 1];
    /// <summary>
    /// gRacRunWinDistance is long, while the other distance arrays are float or int.
    /// </summary>
    [System.NonSerialized]
    public static long[] gRacRunWinDistance = new long[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacHorRunningMethodAdj1 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacHorRunningMethodAdj2 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacHorRunningMethodAdj3 = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacHorRunningMethodLeftMove = new float[gNoofRacingHorse + 1];
    /// <summary>
    /// gRacHorTempLastClickLR holds a string per horse starting null, and gRacHorTempClickInterval
    /// beside it is float.
    /// </summary>
    [System.NonSerialized]
    public static string[] gRacHorTempLastClickLR = new string[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static float[] gRacHorTempClickInterval = new float[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacComputerDefaultHitLR = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunFirst400Pos = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunLast800Pos = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunTRPos = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunLast400Click = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunLast300Click = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunLast200Click = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunLast100Click = new int[gNoofRacingHorse + 1];
    /// <summary>
    /// gHorseAnimationFirstTime starts false in every slot, and nothing in this class sets it.
    /// </summary>
    [System.NonSerialized]
    public static bool[] gHorseAnimationFirstTime = new bool[gNoofRacingHorse + 1];
    /// <summary>
    /// gRunHorseAction has 12 elements and gRunJockeyAction 18, fixed sizes independent of the
    /// horse count, with string elements starting null. An index into them must lie in 0–11 and
    /// 0–17 respectively.
    /// </summary>
    [System.NonSerialized]
    public static string[] gRunHorseAction = new string[12];
    [System.NonSerialized]
    public static string[] gRunJockeyAction = new string[18];
    [System.NonSerialized]
    public static int[] gRacRunHorseActionNo = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int[] gRacRunJockeyActionNo = new int[gNoofRacingHorse + 1];
    [System.NonSerialized]
    public static int gRecActionTime;
    [System.NonSerialized]
    public static int lTempVolume;
    [System.NonSerialized]
    public static int lTempPen;
    /// <summary>
    /// gMainCamera starts null. As a static reference to a Unity object, it can outlive the camera
    /// it points to after a scene change, and Unity's overloaded == then reports it as null.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Camera gMainCamera;
    /// <summary>
    /// The three Vector3 fields are structs that start at (0, 0, 0). Reading one yields a copy, so
    /// changing a component of that copy leaves the static field unchanged.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Vector3 gMainCamPos;
    [System.NonSerialized]
    public static UnityEngine.Vector3 gMainCamRot;
    [System.NonSerialized]
    public static UnityEngine.Vector3 gMainCamLookAt;
    [System.NonSerialized]
    public static int lRegNo;
    [System.NonSerialized]
    public static int lHORNo;
    [System.NonSerialized]
    public static float gTimeElapsed;
    [System.NonSerialized]
    public static float gFPS;
    [System.NonSerialized]
    public static long gCredits;
    /// <summary>
    /// Each finish-wait bool is paired with a float counter of the same name plus Count. Both start
    /// at false and 0.
    /// </summary>
    [System.NonSerialized]
    public static bool gFinishWait18;
    [System.NonSerialized]
    public static float gFinishWait18Count;
    [System.NonSerialized]
    public static bool gFinishWait3;
    [System.NonSerialized]
    public static float gFinishWait3Count;
    [System.NonSerialized]
    public static int gViewerMode;
    [System.NonSerialized]
    public static bool gFirstLoad;
    /// <summary>
    /// gRacStartTime is a string that starts null.
    /// </summary>
    [System.NonSerialized]
    public static string gRacStartTime;
    [System.NonSerialized]
    public static int gCRHRetHorseNo;
    [System.NonSerialized]
    public static int gCRHNoofRightHorse;
    [System.NonSerialized]
    public static int gCLHRetHorseNo;
    [System.NonSerialized]
    public static int gCLHNoofLeftHorse;
    [System.NonSerialized]
    public static int gCFHRetHorseNo;
    [System.NonSerialized]
    public static int gCFHNoofFrontHorse;
    [System.NonSerialized]
    public static bool gGateOpen;
    /// <summary>
    /// gResultRndNo is a string starting null, while gResultRunNo beside it is an int.
    /// </summary>
    [System.NonSerialized]
    public static string gResultRndNo;
    [System.NonSerialized]
    public static int gResultRunNo;
    /// <summary>
    /// gResultHORID is int although the per-horse IDs in gRacHORID are long.
    /// </summary>
    [System.NonSerialized]
    public static int gResultHORID;
    /// <summary>
    /// gResultJockeyID is int although gRacUserJockeyID is long, so a copy needs a cast.
    /// </summary>
    [System.NonSerialized]
    public static int gResultJockeyID;
    [System.NonSerialized]
    public static long gResultRaceTime;
    [System.NonSerialized]
    public static int gRaceListSelectJockeyAI;
    [System.NonSerialized]
    public static int gRaceListJockeyID;
    /// <summary>
    /// gOnlineRun starts false.
    /// </summary>
    [System.NonSerialized]
    public static bool gOnlineRun;
    /// <summary>
    /// Main has an empty body, so a call returns at once. Every starting value in this class comes
    /// from the field initializers above.
    /// </summary>
    public void  Main (){}
}
