// GameServer (a stand-in for the game's server, written for this project): what each request does.
// Field numbers below are the positions the client's own sending code uses (f = request fields)
// and the positions its Result_* code reads (reply data fields after the status).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GameServer
{
    public partial class Server
    {
        const long StartCredits = 2000, StartCoin = 3;
        const int Catalogue = 862;                       // ComHorseF.gComHorse[1..862]
        static readonly long[] PackCredits = { 125, 300, 540, 1000, 5000 }, PackCoin = { 4, 10, 20, 40, 180 };
        static readonly double[] PackPrice = { 3.99, 8.99, 15.99, 27.99, 99.99 };

        class Cup { public char[] Places = new string('0', 60).ToCharArray(); public int INT, G1, G2, G3, Total; }
        class User
        {
            public long Id, Credits = StartCredits, Coin = StartCoin, PendingCredits, PrizeCredits;
            public string LoginId = "", Password = "", Name = "", FbId = "", Device = "", Save = "", PaidTrain = "", PaidExtend = "", PaidFire = "";
            public int Location, Horses = 1, FullWins, Retired, RegInfoCoin = 2, RegFBCoin = 2, FirstReg = 1, PostFB = 3;
            public bool Delivered, CupArchived = true;
            public double PayAmount;
            public long[] Rec = new long[16], Champ = new long[16];   // INT G1 G2 G3 1st 2nd 3rd lost; then the same as jockey
            public HashSet<long> Friends = new HashSet<long>();
            public DateTime CupStart, CupEnd;
            public Cup[] Cups = { new Cup(), new Cup() };              // [0] AI rides (trainer), [1] the player rides (jockey)
            public Dictionary<int, long[]>[] Best = { new Dictionary<int, long[]>(), new Dictionary<int, long[]>() }; // [0] jockey, [1] AI (G02's order)
        }
        class Gift { public long Id, Owner; public int Cat; public bool Taken; }
        class KeyCode { public int Cat; public long UsedBy; }
        class RaceTok { public long User; public Ans Done; }
        class Online { public string No, Seed; public int Race; public DateTime Start; public long[] Users = new long[9]; public string[] Horses = new string[9]; }
        class HChamp { public long User; public int Type; public string HorseName = ""; public List<int>[] Pts = { new List<int>(), new List<int>() }; }
        class Ev { public int Type; public DateTime Start, End; }
        class Reg { public long User; public string Horse, Name; }
        class Tour
        {
            public int No, Distance, Land, Class, Int;
            public string Desc;
            public DateTime[] T;      // register-close, begin card, begin, semi1 card, semi1, semi2 card, semi2, final card, final, pay gifts
            public long Semi1 = 500, Semi2 = 1000;
            public long[] Credits = { 10000, 5000, 3000, 2000, 1000, 800, 600, 500 };
            public int[] Coins = { 10, 5, 3, 2, 1, 1, 1, 1 };
            public List<Reg> Regs = new List<Reg>();
            public Dictionary<string, string> Seeds = new Dictionary<string, string>();
            public HashSet<string> Paid = new HashSet<string>();
        }

        readonly Random rnd = new Random();
        readonly Dictionary<long, User> users = new Dictionary<long, User>();
        readonly Dictionary<long, Gift> gifts = new Dictionary<long, Gift>();
        readonly Dictionary<string, KeyCode> codes = new Dictionary<string, KeyCode>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, RaceTok> raceToks = new Dictionary<string, RaceTok>();
        readonly Dictionary<string, long[]> payToks = new Dictionary<string, long[]>();   // token -> user, item
        readonly HashSet<string> orders = new HashSet<string>();
        readonly Dictionary<string, Online> online = new Dictionary<string, Online>();
        readonly Dictionary<string, HChamp> hchamps = new Dictionary<string, HChamp>();
        readonly List<string[]>[] champHistory = { new List<string[]>(), new List<string[]>() }, cupHistory = { new List<string[]>(), new List<string[]>() };
        List<Ev> events;
        List<Tour> tours;
        long nextUser = 1, nextGift = 1, horseSeq;
        int nextOnline = 1;
        int[] prizeCats;
        DateTime periodStart;
        string infoDate, ip = "127.0.0.1", admobId = "a15016e8f8a4d1c", infoLink = "http://127.0.0.1/ihorse/info.php";

        void InitGame(IEnumerable<string> keyCodes)
        {
            foreach (var c in keyCodes)
            {
                var p = c.Trim().Split(':');
                if (p[0] == "") continue;
                int cat = 0;
                if (p.Length > 1) int.TryParse(p[1], out cat);
                codes[p[0].ToUpperInvariant()] = new KeyCode { Cat = cat };
            }
            DateTime t0 = Clock();
            infoDate = PubF.DateToStr(t0);
            events = new List<Ev>
            {
                new Ev { Type = 2, Start = t0.AddHours(-1), End = t0.AddDays(7) },   // prize money x2
                new Ev { Type = 8, Start = t0.AddHours(-1), End = t0.AddDays(14) },  // cup win championships (R09/R10)
                new Ev { Type = 9, Start = t0.AddHours(-1), End = t0.AddDays(14) },  // 5 stars' championships (horse champion)
            };
            Func<double[], DateTime[]> at = m => m.Select(x => t0.AddMinutes(x)).ToArray();
            tours = new List<Tour>
            {
                new Tour { No = 101, Desc = "Mile Cup", Distance = 1600, Land = 1, Class = 8,
                    T = at(new double[] { 2880, 2880, 2940, 4320, 4380, 5760, 5820, 7200, 7260, 8640 }) },
                new Tour { No = 102, Desc = "Sprint Express", Distance = 1200, Land = 1, Class = 7,   // a short one: 40 minutes end to end
                    T = at(new double[] { 10, 10, 11, 20, 21, 30, 31, 40, 41, 50 }) },
                new Tour { No = 103, Desc = "Stayers Classic", Distance = 2400, Land = 2, Class = 8, Int = 1,
                    T = at(new double[] { -4320, -4320, -4260, -2880, -2820, -1440, -1380, -120, -60, 1440 }) },
            };
            periodStart = PeriodStart(t0);
        }

        public IEnumerable<string> KeyCodeList() { lock (gate) return codes.Keys.ToList(); }

        // Where each request carries the user ID (the client's sending code); those requests need a known user.
        static readonly Dictionary<string, int> UserField = new Dictionary<string, int>
        {
            { "U02", 9 }, { "U03", 10 }, { "U04", 6 }, { "U05", 9 }, { "U06", 6 }, { "B01", 7 }, { "B02", 7 }, { "B03", 7 },
            { "P01", 7 }, { "P02", 4 }, { "R09", 7 }, { "R10", 4 }, { "R11", 3 }, { "D01", 5 }, { "D02", 3 }, { "G01", 9 },
            { "G02", 2 }, { "G03", 5 }, { "G04", 5 }, { "G05", 7 }, { "W02", 4 }, { "W03", 6 }, { "W04", 6 }, { "W05", 4 }, { "W06", 4 },
        };

        Ans Dispatch(string c, string[] f)
        {
            int ui;
            User u = null;
            if (UserField.TryGetValue(c, out ui) && !users.TryGetValue(N(f, ui), out u)) return Err("1", "unknown user", N(f, ui));
            var a = Dispatch(c, u, f);
            if (a.User == 0 && u != null) a.User = u.Id;
            return a;
        }

        Ans Dispatch(string c, User u, string[] f)
        {
            switch (c)
            {
                case "U01": return Login(f);
                case "U02": return Refresh(u, f);
                case "U03": return RegisterName(u, f);
                case "U04": return GiftList(u);
                case "U05": return GiveGift(u, f);
                case "U06": return SetLocation(u, f);
                case "E01": return EventList();
                case "B01": return BuyHorse(u);
                case "B02": return TakeGift(u, f);
                case "B03": return KeyCodeGift(u, f);
                case "P01": return PayPrepare(u, f);
                case "P02": return PayConfirm(u, f);
                case "R01": case "R02": return Ranking(f, c == "R02");
                case "R03": case "R04": return ChampRanking(f, c == "R04");
                case "R05": return History(champHistory);
                case "R06": case "R07": return CupRanking(f, c == "R07");
                case "R08": return History(cupHistory);
                case "R09": return CupJoin(u);
                case "R10": return CupStanding(u);
                case "R11": return FindOpponents(u, f);
                case "R12": return RaceCard(f);
                case "R13": case "R14": return HorseChampRanking(f, c == "R14");
                case "D01": return RegisterRace(u, f);
                case "D02": return RaceResult(u, f);
                case "G01": return FriendList(u);
                case "G02": return BestTimes(u, f);
                case "G03": return FriendAdd(u, f);
                case "G04": return FriendDelete(u, f);
                case "G05": return FacebookFriends(u, f);
                case "W01": return WinHorseSchedule(f);
                case "W02": return WinHorseRegister(u, f);
                case "W03": return WinHorseRace(u, f);
                case "W04": return WinHorseResult(u, f);
                case "W05": case "W06": return WinHorseSemiGroup(u, f, c == "W06");
                default: return new Ans { Note = "accepted; no client code reads an answer" };   // R15, R16, H01, M01, M02
            }
        }

        // ---------- helpers ----------
        static string F(string[] f, int i) { return i >= 0 && i < f.Length ? f[i] : ""; }
        static long N(string[] f, int i)
        {
            long v;
            if (long.TryParse(F(f, i), NumberStyles.Integer, CultureInfo.InvariantCulture, out v)) return v;
            double d;
            return double.TryParse(F(f, i), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (long)d : 0;
        }
        string RandKey(int n) { const string cs = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789"; var a = new char[n]; for (int i = 0; i < n; i++) a[i] = cs[rnd.Next(cs.Length)]; return new string(a); }
        string Digits(int n) { var a = new char[n]; for (int i = 0; i < n; i++) a[i] = (char)('0' + rnd.Next(10)); return new string(a); }
        long Minutes(DateTime t, long ifZero) { long m = (long)Math.Round((t - Clock()).TotalMinutes); return m == 0 ? ifZero : m; }
        static string Day(DateTime t) { return t.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture); }
        static string Name(User u) { return u.Name != "" ? u.Name : "1Owner" + u.Id; }
        Ev ActiveEvent(Func<int, bool> type) { var now = Clock(); return events.FirstOrDefault(e => type(e.Type) && e.Start <= now && now <= e.End); }
        User FindMember(string id) { return users.Values.FirstOrDefault(x => string.Equals(x.LoginId, id, StringComparison.OrdinalIgnoreCase)); }
        void Ports(Ans a) { a.Add(BasePort, BasePort + 1, BasePort + 2, BasePort + 3, BasePort + 4, BasePort + 5); } // login, buy horse, payment, record, other, racing
        static IEnumerable<string> Stats(long[] v) { return v.Select(x => x.ToString(CultureInfo.InvariantCulture)); }
        static long Races(long[] v, int o) { return v[o + 4] + v[o + 5] + v[o + 6] + v[o + 7]; }
        static object[] Rec5(long[] v, int o) { return new object[] { v[o], v[o + 1], v[o + 2], v[o + 3], Races(v, o) }; }

        void EventFields(Ans a)
        {
            a.Add(events.Count);
            foreach (var e in events) a.Add(PubF.DateToStr(e.Start), PubF.DateToStr(e.End), e.Type, Minutes(e.Start, 0), Minutes(e.End, 1));
        }

        bool InCup(User u) { var now = Clock(); return u.CupEnd != default(DateTime) && u.CupStart <= now && now <= u.CupEnd; }
        void CupFields(Ans a, User u)
        {
            bool joined = u.CupEnd != default(DateTime);
            a.Add(joined ? Minutes(u.CupStart, -1) : 0, joined ? Minutes(u.CupEnd, 1) : 0);
            CupStats(a, u);
        }
        // INT G1 G2 G3 total cup-string, for the AI-ridden cup then the player-ridden one.
        static void CupStats(Ans a, User u)
        {
            foreach (var c in u.Cups) a.Add(c.INT, c.G1, c.G2, c.G3, c.Total, u.CupEnd != default(DateTime) ? new string(c.Places) : "");
        }

        // Points a place earns in a race: the game's own UserInfoF.CalCupChampScore reads them off a 60-race cup string.
        static int Points(int race, int place)
        {
            if (race < 1 || race > 60 || place < 1) return 0;
            return UserInfoF.CalCupChampScore(new string('0', race - 1) + (char)('0' + Math.Min(place, 9)) + new string('0', 60 - race), race);
        }

        // The champion period is the week (Monday to Sunday); when it turns, the top three get their prizes.
        static DateTime PeriodStart(DateTime t) { var d = t.Date; return d.AddDays(-(((int)d.DayOfWeek + 6) % 7)); }
        void CheckTime()
        {
            var now = Clock();
            var ps = PeriodStart(now);
            if (ps != periodStart)
            {
                for (int j = 0; j < 2; j++)
                {
                    var top = Ranked(u => u.Champ, j * 8);
                    for (int r = 0; r < Math.Min(3, top.Count); r++)
                    {
                        var u = top[r]; int o = j * 8;
                        champHistory[j].Insert(r, new[] { Day(periodStart.AddDays(6)), u.Id.ToString(), Name(u), u.Champ[o + 1].ToString(), u.Champ[o + 2].ToString(), u.Champ[o + 3].ToString(), Races(u.Champ, o).ToString() });
                        GivePrize(u, r + 1);
                    }
                }
                foreach (var u in users.Values) u.Champ = new long[16];
                periodStart = ps;
            }
            foreach (var u in users.Values.Where(x => !x.CupArchived && x.CupEnd < now)) ArchiveCup(u);
            foreach (var k in online.Where(x => x.Value.Start < now.AddMinutes(-30)).Select(x => x.Key).ToList()) online.Remove(k);
        }
        void ArchiveCup(User u)
        {
            u.CupArchived = true;
            for (int j = 0; j < 2; j++)
            {
                var c = u.Cups[j];
                if (c.Total > 0) cupHistory[j].Insert(0, new[] { Day(u.CupEnd), u.Id.ToString(), Name(u), c.Total.ToString(), c.INT.ToString(), c.G1.ToString(), c.G2.ToString(), c.G3.ToString() });
                if (cupHistory[j].Count > 100) cupHistory[j].RemoveAt(100);
            }
        }

        // Prizes shown beside a rank (credits, coin, prize horses as catalogue numbers "n~").
        object[] Prize(int rank)
        {
            var pc = PrizeCats();
            if (rank == 1) return new object[] { 5000, 10, 2, pc[0] + "~" + pc[1] + "~" };
            if (rank == 2) return new object[] { 3000, 5, 1, pc[1] + "~" };
            if (rank == 3) return new object[] { 2000, 3, 1, pc[2] + "~" };
            if (rank <= 10) return new object[] { 1000, 1, 0, "" };
            if (rank <= 50) return new object[] { 300, 0, 0, "" };
            return new object[] { 0, 0, 0, "" };
        }
        int[] PrizeCats() { return prizeCats ?? (prizeCats = new[] { PickCat(6), PickCat(6), PickCat(5) }); }
        void GivePrize(User u, int rank)
        {
            var p = Prize(rank);
            u.PrizeCredits += Convert.ToInt64(p[0]); u.Coin += Convert.ToInt64(p[1]);
            foreach (var c in ((string)p[3]).Split('~').Where(x => x != "")) NewGift(u.Id, int.Parse(c));
        }
        Gift NewGift(long owner, int cat) { var g = new Gift { Id = nextGift++, Owner = owner, Cat = cat }; gifts[g.Id] = g; return g; }

        List<User> Ranked(Func<User, long[]> v, int o)
        {
            return users.Values.Where(u => Races(v(u), o) > 0)
                .OrderByDescending(u => v(u)[o]).ThenByDescending(u => v(u)[o + 1]).ThenByDescending(u => v(u)[o + 2])
                .ThenByDescending(u => v(u)[o + 3]).ThenByDescending(u => v(u)[o + 4]).ThenBy(u => u.Id).ToList();
        }
        int Rank(User u, bool jockey) { return Ranked(x => x.Rec, jockey ? 8 : 0).IndexOf(u) + 1; }

        // ---------- catalogue (ComHorseF.gComHorse: field 0 grade, 1 English name, 5 HR, 6 hair, 9/10 min/max distance, 11 weight, 17 good running methods) ----------
        // The game's own tables (src/Resources, served beside the assembly): horse grades and looks, race classes.
        void LoadCatalogue()
        {
            try
            {
                if (CatEntry(1) == null) ComHorseF.LoadComHorse();
                if (string.IsNullOrEmpty(ComHorseF.gRaceList[1])) ComHorseF.LoadRaceList();
            }
            catch (Exception e) { Log("catalogue not loaded (" + e.Message + "); grades fall back to number ranges"); }
        }
        // Class and INT flag of a race number: the race list's fields 6 and 7.
        static int[] RaceClass(int race)
        {
            return new[] { (int)PubF.Val((string)ComHorseF.getRaceListValue(race, 6)), (int)PubF.Val((string)ComHorseF.getRaceListValue(race, 7)) };
        }
        static string[] CatEntry(int n)
        {
            var t = ComHorseF.gComHorse;
            return t != null && n >= 1 && n < t.Length && !string.IsNullOrEmpty(t[n]) ? t[n].Split((char)31) : null;
        }
        static int CatGrade(int n)
        {
            var e = CatEntry(n); int g;
            if (e != null && int.TryParse(e[0], out g)) return g;
            return n <= 400 ? 3 : n <= 650 ? 4 : n <= 800 ? 5 : 6;   // used only while the table is not loaded
        }
        static int? CatNum(string[] e, int i, int lo, int hi)
        {
            int v;
            return e != null && i < e.Length && int.TryParse(e[i], out v) && v >= lo && v <= hi ? v : (int?)null;
        }
        int PickCat(int grade)
        {
            var c = Enumerable.Range(1, Catalogue).Where(n => CatGrade(n) == grade).ToList();
            return c.Count > 0 ? c[rnd.Next(c.Count)] : rnd.Next(1, Catalogue + 1);
        }
        int BuyCat()
        {
            int r = rnd.Next(100);
            bool up = ActiveEvent(t => t == 3) != null;       // "Buy 5-6 star horse chance up to 30%"
            return PickCat(r < (up ? 10 : 5) ? 6 : r < (up ? 30 : 20) ? 5 : r < 50 ? 4 : 3);
        }

        static readonly string[] Adj = { "Swift", "Golden", "Silver", "Thunder", "Lucky", "Royal", "Midnight", "Storm", "Wild", "Brave", "Northern", "Dancing", "Iron", "Flying", "Happy", "Noble" };
        static readonly string[] Noun = { "Wind", "Arrow", "Star", "Spirit", "Comet", "Dream", "Prince", "Lady", "Legend", "Runner", "Flash", "Glory", "Hero", "Rocket", "Melody", "Breeze" };
        string GenName() { return Adj[rnd.Next(Adj.Length)] + " " + Noun[rnd.Next(Noun.Length)]; }

        // The 32 fields DataProcF.FillNewHorse reads, in ranges HorseInfoF.CheckHorseValid keeps.
        List<string> DrawHorse(int cat, User owner)
        {
            var e = CatEntry(cat);
            int g = Math.Min(6, Math.Max(3, CatGrade(cat)));
            string name = e != null && e.Length > 1 && e[1] != "" ? e[1] : GenName();
            if (!name.All(ch => ch >= 32 && ch <= 126)) name = PubF.gStrToUTF8(name);
            int speedCap = g == 3 ? 984 : g == 6 ? 990 : 987, powerCap = g <= 4 ? 375 : g == 5 ? 380 : 382;
            int bSpeed = speedCap - rnd.Next(0, 12), bPower = powerCap - rnd.Next(5, 30);
            int weight = CatNum(e, 11, 800, 1400) ?? rnd.Next(960, 1100);
            int[] mins = { 1000, 1200, 1400, 1600, 1800 }, dists = { 1000, 1200, 1400, 1600, 1800, 2000, 2400 };
            int min = CatNum(e, 9, 1000, 1800) ?? mins[rnd.Next(mins.Length)];
            if (!mins.Contains(min)) min = 1000;
            int max = CatNum(e, 10, min, 2400) ?? 0;
            if (!dists.Contains(max)) { var ok = dists.Where(d => d >= min && d <= min + 600).ToArray(); max = ok[rnd.Next(ok.Length)]; }
            var within = dists.Where(d => d >= min && d <= max).ToArray();
            int dist = within[rnd.Next(within.Length)];
            string[] goods = { "1", "12", "123", "1234", "2", "23", "234", "3", "34", "4" };
            string good = e != null && e.Length > 17 && goods.Contains(e[17]) ? e[17] : goods[rnd.Next(goods.Length)];
            int rm = good[rnd.Next(good.Length)] - '0';
            int pos = rm == 1 ? rnd.Next(1, 3) : rm == 2 ? rnd.Next(2, 4) : rm == 3 ? rnd.Next(4, 6) : rnd.Next(6, 8);
            string sex = rnd.Next(2) == 0 ? "M" : "F";
            int allow = rnd.Next(10, 16);
            string born = Clock().ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + (++horseSeq).ToString("D4");
            string token = "";
            foreach (var ev in events.Where(x => x.Type >= 9 && x.Type <= 14 && x.Start <= Clock() && Clock() <= x.End))
            {
                bool fits = ev.Type == 9 ? g == 5 : ev.Type == 14 ? g == 4 : ev.Type == 10 ? sex == "F"
                    : ev.Type == 11 ? dist <= 1200 : ev.Type == 12 ? dist >= 1400 && dist <= 1800 : dist >= 2000;
                if (!fits) continue;
                token = RandKey(10);
                hchamps[token] = new HChamp { User = owner.Id, Type = ev.Type };
                break;
            }
            return new List<string>
            {
                name, g.ToString(), (50 + 4 * g + rnd.Next(0, 9)).ToString(), rnd.Next(2, 4).ToString(), sex,
                rnd.Next(1, 4) + rnd.Next(8, 16).ToString("D2") + rnd.Next(10, 21).ToString("D2"),           // period: type, growth races, prime races
                weight.ToString(), (weight - 30).ToString(), (weight + 30).ToString(),
                (rnd.Next(35, 62) + 3 * g).ToString(), (rnd.Next(35, 62) + 3 * g).ToString(), (rnd.Next(35, 62) + 3 * g).ToString(),
                bSpeed.ToString(), (bSpeed - rnd.Next(8, 25)).ToString(), bPower.ToString(), (bPower - rnd.Next(20, 60)).ToString(),
                dist.ToString(), min.ToString(), max.ToString(), rm.ToString(), good, pos.ToString(),
                (CatNum(e, 5, 1, 12) ?? rnd.Next(1, 13)).ToString(), (CatNum(e, 6, 1, 6) ?? rnd.Next(1, 7)).ToString(),
                GenName(), GenName(), allow.ToString(), allow.ToString(), cat.ToString(), born, token, rnd.Next(0, 2).ToString(),
            };
        }

        // ---------- account ----------
        User NewUser(long id, string login, string pw)
        {
            var u = new User { Id = id };
            const string up = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            u.LoginId = login != "" ? login : new string(Enumerable.Range(0, 5).Select(_ => up[rnd.Next(26)]).ToArray()) + "." + id;  // member ID: 5 letters, ".", number
            u.Password = pw != "" ? pw : RandKey(8);
            users[id] = u;
            nextUser = Math.Max(nextUser, id + 1);
            return u;
        }

        // U01L: f3 device ID, f6 login ID, f7 password, f8 name, f11 credits, f12 horses, f13-28 record, f29 full wins, f32 retired, f33 user ID.
        Ans Login(string[] f)
        {
            long id = N(f, 33);
            string login = F(f, 6), pw = F(f, 7);
            User u;
            string note = null;
            if (id > 0)
            {
                if (!users.TryGetValue(id, out u)) { u = NewUser(id, login, pw); note = "not known here (server restarted?): taken as sent"; }
                if (F(f, 8) != "") u.Name = F(f, 8);
                u.Device = F(f, 3); u.Credits = N(f, 11); u.Horses = (int)N(f, 12); u.FullWins = (int)N(f, 29); u.Retired = (int)N(f, 32);
                for (int k = 0; k < 16; k++) u.Rec[k] = N(f, 13 + k);
                var a = new Ans { User = u.Id, Note = note };
                long add = u.PrizeCredits; u.PrizeCredits = 0;
                a.Add("", u.Coin, add); Ports(a);
                a.Add(ip, Rank(u, false), Rank(u, true), u.Id, "", "", admobId, u.RegInfoCoin, u.RegFBCoin, u.FirstReg, u.PostFB, Stats(u.Champ));
                a.Add(u.LoginId, u.Password, u.FbId, infoLink, u.PayAmount, infoDate, infoDate, 0, 1, "", 0, 0, 0);
                CupFields(a, u);
                a.Add(u.Location, u.PaidTrain, u.PaidExtend, u.PaidFire, 1);
                EventFields(a);
                return a;
            }
            u = login == "" ? null : FindMember(login);
            bool restore = u != null && u.Password == pw;
            if (!restore) { u = NewUser(nextUser, "", ""); u.Name = F(f, 8); }
            u.Device = F(f, 3);
            var r = new Ans { Status = restore ? "R" : "N", User = u.Id, Note = "member ID " + u.LoginId };
            r.Add("", restore ? u.Credits : StartCredits, "", "", u.Id, admobId, u.RegInfoCoin, u.RegFBCoin, u.FirstReg, u.PostFB); Ports(r);
            r.Add(ip, u.LoginId, u.Password, u.FbId, infoLink, u.PayAmount, infoDate, infoDate, 0, 1, "");
            if (restore)
            {
                r.Add(Name(u), u.Coin, Stats(u.Rec), Stats(u.Champ), u.Save);
                CupFields(r, u);
                r.Add(u.Location);
            }
            r.Add(1);                    // blue-fire horse count
            EventFields(r);
            r.Add(DrawHorse(PickCat(rnd.Next(2) == 0 ? 3 : 4), u));
            return r;
        }

        // U02F / U02A: f9 user ID, f12 credits. Bought credits (P02) go out here, once.
        Ans Refresh(User u, string[] f)
        {
            u.Credits = N(f, 12);
            var a = new Ans { Note = u.Delivered ? "delivered " + u.PendingCredits + " credits, coin " + u.Coin : null };
            a.Add("", "", "", "", "", u.Coin, "", "", "", u.PendingCredits, "", u.Delivered ? 1 : 0, 0, "", Rank(u, false), Rank(u, true), Stats(u.Champ));
            a.Add(u.RegInfoCoin, u.RegFBCoin, u.FirstReg, 0, u.PaidTrain, u.PaidExtend, u.PaidFire, "Start", Stats(u.Rec), "End");
            u.PendingCredits = 0; u.Delivered = false;
            return a;
        }

        // U03: f8 name, f10 user ID. The first registration earns regInfoCoin.
        Ans RegisterName(User u, string[] f)
        {
            u.Name = F(f, 8); u.Coin += u.RegInfoCoin; u.RegInfoCoin = 0;
            return new Ans().Add("", "", u.Coin);
        }

        // U06A: f6 user ID, f7 location.
        Ans SetLocation(User u, string[] f)
        {
            u.Location = (int)N(f, 7);
            return new Ans().Add(u.Location);
        }

        Ans EventList() { var a = new Ans().Add(infoDate, infoDate); EventFields(a); return a; }

        // ---------- horses and gifts ----------
        // B01F: f7 user ID. One coin a horse.
        Ans BuyHorse(User u)
        {
            if (u.Coin <= 0) { var e = Err("2", "not enough coin"); e.D.Add(u.Coin.ToString()); return e; }
            u.Coin--; u.Horses++;
            return new Ans { Note = "coin left " + u.Coin }.Add("", "", "", u.Coin, DrawHorse(BuyCat(), u));
        }

        // B02B: f7 user ID, f10 gift ID.
        Ans TakeGift(User u, string[] f)
        {
            Gift g;
            var e = OwnGift(u, N(f, 10), out g);
            if (e != null) return e;
            g.Taken = true; u.Horses++;
            return new Ans { Note = "gift " + g.Id }.Add("", "", DrawHorse(g.Cat, u));
        }

        // B02 and U05 refuse a gift that is not the user's (E3) or taken already (E4).
        Ans OwnGift(User u, long id, out Gift g)
        {
            if (!gifts.TryGetValue(id, out g) || g.Owner != u.Id) return Err("3", "no such gift");
            return g.Taken ? Err("4", "gift already taken") : null;
        }

        // B03: f7 user ID, f9 key code. A code works once.
        Ans KeyCodeGift(User u, string[] f)
        {
            KeyCode k;
            if (!codes.TryGetValue(F(f, 9), out k)) return Err("2", "unknown key code");
            if (k.UsedBy != 0) return Err("3", "key code used");
            if (k.Cat < 1 || k.Cat > Catalogue) k.Cat = PickCat(rnd.Next(2) == 0 ? 5 : 6);
            k.UsedBy = u.Id;
            var g = NewGift(u.Id, k.Cat);
            return new Ans { Note = "gift " + g.Id + ", horse no. " + g.Cat }.Add("", "", g.Cat, g.Id);
        }

        // U04: f6 user ID.
        Ans GiftList(User u)
        {
            var gs = gifts.Values.Where(g => g.Owner == u.Id && !g.Taken).OrderBy(g => g.Id).ToList();
            var a = new Ans().Add(gs.Count);
            foreach (var g in gs) a.Add(g.Id, g.Cat);
            return a;
        }

        // U05: f9 user ID, f10 gift ID, f12 member ID of the receiver.
        Ans GiveGift(User u, string[] f)
        {
            var m = FindMember(F(f, 12));
            if (m == null || m == u) return Err("2", "no such member");
            Gift g;
            var e = OwnGift(u, N(f, 10), out g);
            if (e != null) return e;
            g.Owner = m.Id;
            return new Ans { Note = "gift " + g.Id + " to user " + m.Id };
        }

        // ---------- purchases ----------
        // P01C: f7 user ID, f9 item (1-5 credits, 6-10 diamonds, 11 train, 12 extend, 13 fire).
        Ans PayPrepare(User u, string[] f)
        {
            long item = N(f, 9);
            if (item < 1 || item > 13) return Err("1", "no such item");
            string tok = RandKey(16);
            payToks[tok] = new[] { u.Id, item };
            return new Ans { Note = "item " + item }.Add("", "", "", "", tok, "", "", u.FirstReg, 0);
        }

        // P02D: f4 user ID, f6 item, f7 token, f8 order ID, f9 payload. The payload must be the token P01 gave for
        // this user and item, and the order ID new; credits then go out through U02, items 11-13 through the tokens.
        Ans PayConfirm(User u, string[] f)
        {
            long item = N(f, 6); string tok = F(f, 7), order = F(f, 8);
            long[] t;
            if (!payToks.TryGetValue(tok, out t) || t[0] != u.Id || t[1] != item || F(f, 9) != tok) return Err("1", "payload not issued for this user and item");
            if (order == "" || orders.Contains(order)) return Err("1", "order ID not new");
            payToks.Remove(tok); orders.Add(order);
            int mult = u.FirstReg > 0 ? 2 : 1;
            if (item <= 5) { u.PendingCredits += PackCredits[item - 1] * mult; u.PayAmount += PackPrice[item - 1]; u.FirstReg = 0; }
            else if (item <= 10) { u.Coin += PackCoin[item - 6] * mult; u.PayAmount += PackPrice[item - 6]; u.FirstReg = 0; }
            else { if (item == 11) u.PaidTrain = tok; else if (item == 12) u.PaidExtend = tok; else u.PaidFire = tok; u.PayAmount += 0.99; }
            u.Delivered = true;
            return new Ans { Note = "item " + item + " paid, order " + order };
        }

        // ---------- rankings ----------
        // R01/R02: f2 first rank. Rows: rank, user ID, name, INT, G1, G2, G3, races; 100 a page, ranks 1-1000.
        Ans Ranking(string[] f, bool jockey)
        {
            var list = Ranked(u => u.Rec, jockey ? 8 : 0);
            var a = new Ans();
            long s = Math.Max(1, N(f, 2));
            for (long r = s; r < s + 100 && r <= Math.Min(1000, list.Count); r++)
            {
                var u = list[(int)r - 1];
                a.Add(r, u.Id, Name(u), Rec5(u.Rec, jockey ? 8 : 0));
            }
            a.Note = list.Count + " ranked";
            return a;
        }

        // R03A/R04A (this week's champions): a0/a1 dates; rows rank, user ID, name, G1, G2, G3, prize credits, coin, horse count, horse list.
        Ans ChampRanking(string[] f, bool jockey)
        {
            int o = jockey ? 8 : 0;
            var list = Ranked(u => u.Champ, o);
            var a = new Ans().Add(Day(periodStart), Day(periodStart.AddDays(6)));
            long s = Math.Max(1, N(f, 2));
            for (long r = s; r < s + 50 && r <= Math.Min(500, list.Count); r++)
            {
                var u = list[(int)r - 1];
                a.Add(r, u.Id, Name(u), u.Champ[o + 1], u.Champ[o + 2], u.Champ[o + 3], Prize((int)r));
            }
            a.Note = list.Count + " ranked";
            return a;
        }

        // R05 / R08: count, rows, count, rows (trainer, then jockey).
        Ans History(List<string[]>[] h)
        {
            var a = new Ans();
            for (int j = 0; j < 2; j++) { var rows = h[j].Take(100).ToList(); a.Add(rows.Count); foreach (var row in rows) a.Add(row); }
            return a;
        }

        // R06A/R07A (cup): a0/a1 dates; rows rank, user ID, name, INT, G1, G2, G3, credits, coin, horse count, horse list, filler.
        Ans CupRanking(string[] f, bool jockey)
        {
            int j = jockey ? 1 : 0;
            var ev = events.First(e => e.Type == 8);
            var list = users.Values.Where(u => u.CupEnd != default(DateTime) && u.CupStart >= ev.Start && u.Cups[j].Total > 0)
                .OrderByDescending(u => u.Cups[j].Total).ThenBy(u => u.Id).ToList();
            var a = new Ans().Add(Day(ev.Start), Day(ev.End));
            long s = Math.Max(1, N(f, 2));
            for (long r = s; r < s + 50 && r <= Math.Min(500, list.Count); r++)
            {
                var u = list[(int)r - 1]; var c = u.Cups[j];
                a.Add(r, u.Id, Name(u), c.INT, c.G1, c.G2, c.G3, Prize((int)r), "");
            }
            a.Note = list.Count + " ranked";
            return a;
        }

        // R09: f7 user ID. Join the cup while event 8 runs: a0 start, a1 end (minutes from now).
        Ans CupJoin(User u)
        {
            var ev = events.First(e => e.Type == 8); var now = Clock();
            if (now < ev.Start) return Err("3", "cup not started");
            if (now > ev.End) return Err("4", "cup over");
            if (InCup(u)) { var e = Err("2", "joined already"); CupFields(e, u); return e; }
            if (!u.CupArchived) ArchiveCup(u);
            u.CupStart = now; u.CupEnd = now.AddDays(3) < ev.End ? now.AddDays(3) : ev.End; u.CupArchived = false;
            u.Cups = new[] { new Cup(), new Cup() };
            return new Ans().Add(0, Minutes(u.CupEnd, 1));
        }

        // R10: f4 user ID. a0-5 INT G1 G2 G3 total string; a6-11 the same as jockey.
        Ans CupStanding(User u) { var a = new Ans(); CupStats(a, u); return a; }

        // R13B/R14B (horse champion, the running event 9-14): a0/a1 dates, a2 type; rows rank, user ID, user name,
        // horse name, total, races, horse count, horse list; ranks 1-100.
        Ans HorseChampRanking(string[] f, bool jockey)
        {
            int j = jockey ? 1 : 0;
            var ev = ActiveEvent(t => t >= 9 && t <= 14);
            if (ev == null) return new Ans { Note = "no horse champion event" }.Add("", "", 0);
            var list = hchamps.Values.Where(h => h.Type == ev.Type && h.Pts[j].Count > 0 && users.ContainsKey(h.User))
                .OrderByDescending(h => h.Pts[j].Sum()).ToList();
            var a = new Ans().Add(Day(ev.Start), Day(ev.End), ev.Type);
            long s = Math.Max(1, N(f, 2));
            for (long r = s; r < s + 50 && r <= Math.Min(100, list.Count); r++)
            {
                var h = list[(int)r - 1]; var p = Prize((int)r);
                a.Add(r, h.User, Name(users[h.User]), h.HorseName, h.Pts[j].Sum(), h.Pts[j].Count, p[2], p[3]);
            }
            return a;
        }

        // ---------- racing ----------
        // D01B: f5 user ID, f7 race number, f8 INT, f9 class, f16 old save, f17 new save.
        // The save chain: the server keeps the last save token a user sent and refuses a mismatch.
        Ans RegisterRace(User u, string[] f)
        {
            string old = F(f, 16), neu = F(f, 17);
            if (u.Save != "" && old != u.Save && neu != u.Save) return Err("2", "save mismatch: sent " + old + ", kept " + u.Save);
            if (neu != "") u.Save = neu;
            int race = (int)N(f, 7);
            string tok = RandKey(12);
            raceToks[tok] = new RaceTok { User = u.Id };
            return new Ans { Note = "race " + race + ", token " + tok }.Add(tok, ip);
        }

        // D02C: f3 user ID, f5 champion token, f6 horse name, f8 race number, f9 INT, f10 class, f13 race token (D01's),
        // f14 "1" AI rode / "2" the player rode, f15 place, f16 HORID, f17 jockey ID, f18 record time, f22 race time.
        Ans RaceResult(User u, string[] f)
        {
            RaceTok tok;
            if (!raceToks.TryGetValue(F(f, 13), out tok) || tok.User != u.Id) return Err("1", "race token not issued to this user");
            if (tok.Done != null) return tok.Done;                 // a retry of a result already counted
            bool player = F(f, 14) == "2";
            int o = player ? 8 : 0, place = (int)N(f, 15), cls = (int)N(f, 10), intl = (int)N(f, 9), race = (int)N(f, 8);
            var add = new long[8];
            if (place == 1) { add[0] = intl == 1 ? 1 : 0; add[cls >= 8 ? 1 : cls == 7 ? 2 : 3] = 1; add[4] = 1; }
            else add[place == 2 ? 5 : place == 3 ? 6 : 7] = 1;
            for (int k = 0; k < 8; k++) { u.Rec[o + k] += add[k]; u.Champ[o + k] += add[k]; }
            long time = N(f, 22) > 0 ? N(f, 22) : N(f, 18);
            var best = u.Best[player ? 0 : 1];
            long[] b;
            if (time > 0 && race >= 1 && race <= 60 && (!best.TryGetValue(race, out b) || time < b[0])) best[race] = new[] { time, N(f, 16), N(f, 17) };
            if (InCup(u) && ActiveEvent(t => t == 8) != null && race >= 1 && race <= 60 && place >= 1)
            {
                var c = u.Cups[player ? 1 : 0];
                char p = (char)('0' + Math.Min(place, 9));
                if (c.Places[race - 1] == '0' || p < c.Places[race - 1]) c.Places[race - 1] = p;
                string str = new string(c.Places);
                c.INT = c.G1 = c.G2 = c.G3 = c.Total = 0;
                for (int i = 1; i <= 60; i++)
                {
                    c.Total += UserInfoF.CalCupChampScore(str, i);
                    if (str[i - 1] != '1') continue;
                    var ri = RaceClass(i);
                    if (ri[1] == 1) c.INT++;
                    if (ri[0] >= 8) c.G1++; else if (ri[0] == 7) c.G2++; else c.G3++;
                }
            }
            HChamp h;
            bool champ = hchamps.TryGetValue(F(f, 5), out h) && h.User == u.Id && ActiveEvent(t => t == h.Type) != null;
            if (champ)
            {
                h.HorseName = F(f, 6);
                if (h.Pts[player ? 1 : 0].Count < 20) h.Pts[player ? 1 : 0].Add(Points(race, place));
            }
            bool x2 = ActiveEvent(t => t == 2) != null;
            var a = new Ans { Note = "race " + race + " place " + place + (player ? " ridden" : " AI") };
            a.Add("", "", x2 ? "lPX2" : "", "", "", u.Cups[0].Total, u.Cups[1].Total);
            bool joined = u.CupEnd != default(DateTime);
            a.Add(joined ? new string(u.Cups[0].Places) : "", joined ? new string(u.Cups[1].Places) : "", champ ? h.Type : 0);
            for (int j = 0; j < 2; j++)
                for (int s = 0; s < 4; s++)
                    a.Add(champ ? string.Concat(h.Pts[j].Skip(s * 5).Take(5).Select(v => Math.Min(v, 99).ToString("D2"))) : "");
            tok.Done = a;
            return a;
        }

        // R11A: f2 race number, f3 user ID, f5 horse string. Joins (or opens) a server race that starts in 15 s:
        // a1 wait seconds, a2 stand 1-8, a3 server race number, a4 seed.
        Ans FindOpponents(User u, string[] f)
        {
            int race = (int)N(f, 2); var now = Clock();
            var o = online.Values.FirstOrDefault(x => x.Race == race && x.Start > now && Array.IndexOf(x.Users, u.Id, 1) > 0)
                 ?? online.Values.FirstOrDefault(x => x.Race == race && x.Start > now.AddSeconds(3) && x.Users.Skip(1).Contains(0));
            if (o == null)
            {
                o = new Online { No = (nextOnline++).ToString(), Race = race, Start = now.AddSeconds(15), Seed = Digits(120) };
                online[o.No] = o;
            }
            int stand = Array.IndexOf(o.Users, u.Id, 1);
            if (stand < 1) { var free = Enumerable.Range(1, 8).Where(i => o.Users[i] == 0).ToList(); stand = free[rnd.Next(free.Count)]; }
            o.Users[stand] = u.Id; o.Horses[stand] = F(f, 5);
            int wait = Math.Max(1, (int)Math.Ceiling((o.Start - now).TotalSeconds));
            return new Ans { Note = "server race " + o.No + " stand " + stand }.Add("", wait, stand, o.No, o.Seed);
        }

        // R12: f2 user ID, f3 server race number. a0-15: 8 x (user ID, horse string); user 0 is a computer horse.
        Ans RaceCard(string[] f)
        {
            Online o;
            if (!online.TryGetValue(F(f, 3), out o)) return Err("1", "no such server race", N(f, 2));
            var a = new Ans { User = N(f, 2), Note = "server race " + o.No + ", " + o.Users.Skip(1).Count(x => x != 0) + " riders" };
            for (int s = 1; s <= 8; s++) a.Add(o.Users[s], o.Horses[s] ?? "");
            return a;
        }

        // ---------- friends ----------
        object[] FriendRow(User m, bool full)
        {
            var r = new List<object> { m.Id, m.FbId, Name(m) };
            r.AddRange(Rec5(m.Rec, 0)); r.AddRange(Rec5(m.Rec, 8));
            if (!full) return r.ToArray();
            r.AddRange(Rec5(m.Champ, 0)); r.AddRange(Rec5(m.Champ, 8));
            return r.ToArray();
        }

        // G01B: f9 user ID. a0 filler, then 31 fields a friend.
        Ans FriendList(User u)
        {
            var a = new Ans { Note = u.Friends.Count + " friends" }.Add("");
            foreach (var id in u.Friends.Where(users.ContainsKey).Take(99))
            {
                var m = users[id];
                a.Add(FriendRow(m, true));
                foreach (var c in m.Cups) a.Add(c.INT, c.G1, c.G2, c.G3);
            }
            return a;
        }

        // G02: f2 user ID, f5 0 jockey / 1 AI. a0 count, then (race number, user ID, HORID, jockey ID, time), best of the user and friends.
        Ans BestTimes(User u, string[] f)
        {
            int j = N(f, 5) == 1 ? 1 : 0;
            var group = u.Friends.Where(users.ContainsKey).Select(id => users[id]).Concat(new[] { u }).ToList();
            var rows = new List<object[]>();
            for (int race = 1; race <= 60; race++)
            {
                User bu = null; long[] bb = null;
                foreach (var m in group) { long[] b; if (m.Best[j].TryGetValue(race, out b) && (bb == null || b[0] < bb[0])) { bu = m; bb = b; } }
                if (bb != null) rows.Add(new object[] { race, bu.Id, bb[1], bb[2], bb[0] });
            }
            var a = new Ans().Add(rows.Count);
            foreach (var r in rows) a.Add(r);
            return a;
        }

        // G03: f5 user ID, f6 member ID. a0-12: user ID, FB ID, name, INT G1 G2 G3 races, the same as jockey.
        Ans FriendAdd(User u, string[] f)
        {
            var m = FindMember(F(f, 6));
            if (m == null) return Err("3", "no such member");
            if (m == u || u.Friends.Contains(m.Id)) return Err("4", "already a friend");
            u.Friends.Add(m.Id);
            return new Ans { Note = "friend " + m.Id }.Add(FriendRow(m, false));
        }

        // G04: f5 user ID, f6 friend's user ID.
        Ans FriendDelete(User u, string[] f)
        {
            u.Friends.Remove(N(f, 6));
            return new Ans();
        }

        // G05A: f7 user ID, f9 own FB ID, f13 count, then the FB IDs. a0 coin, rows of 23 from a2.
        Ans FacebookFriends(User u, string[] f)
        {
            u.FbId = F(f, 9); u.Coin += u.RegFBCoin; u.RegFBCoin = 0;
            var ids = new HashSet<string>(f.Skip(14).Take((int)Math.Max(0, N(f, 13))).Where(x => x != ""));
            var found = users.Values.Where(m => m != u && m.FbId != "" && ids.Contains(m.FbId)).ToList();
            var a = new Ans { Note = found.Count + " found" }.Add(u.Coin, "");
            foreach (var m in found) { u.Friends.Add(m.Id); a.Add(FriendRow(m, true)); }
            return a;
        }

        // ---------- Win Horse ----------
        Tour TourOf(string[] f, int i) { return tours.FirstOrDefault(t => t.No == N(f, i)); }
        static string HorseName(string horse) { var p = horse.Split('/'); return p.Length > 14 ? p[14] : ""; }

        // W01A: f2 lang. a0 count, then 42 fields a schedule.
        Ans WinHorseSchedule(string[] f)
        {
            long lang = N(f, 2);
            var a = new Ans().Add(tours.Count);
            foreach (var t in tours)
            {
                string desc = lang == 2 || lang == 4 ? PubF.gStrToUTF8("\u9280\u76c3 " + t.Desc) : lang == 3 ? PubF.gStrToUTF8("\u676f " + t.Desc) : t.Desc;
                a.Add(t.No, desc, t.Distance, t.Land, t.Class, t.Int);
                foreach (var d in t.T) a.Add(Minutes(d, 1));
                a.Add(t.Semi1, t.Semi2);
                foreach (var c in t.Credits) a.Add(c);
                foreach (var c in t.Coins) a.Add(c);
                for (int i = 0; i < 8; i++) a.Add(i < 2 ? PrizeCats()[i].ToString() : "");
            }
            return a;
        }

        // W02: f3 schedule, f4 user ID, f5 horse string. E2 registration closed, E3 registered already (a1 horse name).
        Ans WinHorseRegister(User u, string[] f)
        {
            var t = TourOf(f, 3);
            if (t == null) return Err("1", "no such schedule");
            if (Clock() > t.T[0]) return Err("2", "registration closed");
            var reg = t.Regs.FirstOrDefault(r => r.User == u.Id);
            if (reg != null) { var e = Err("3", "registered already"); e.D.Add(reg.Name); return e; }
            t.Regs.Add(new Reg { User = u.Id, Horse = F(f, 5), Name = HorseName(F(f, 5)) });
            return new Ans { Note = "schedule " + t.No + ", " + t.Regs.Count + " registered" };
        }

        int GroupOf(Tour t, int idx, long type) { return type == 1 ? idx / 8 + 1 : type == 2 ? idx % 8 + 1 : type == 3 ? idx % 2 + 1 : 1; }

        // W03: f2 schedule, f3 type (1 heats, 2 semi 1, 3 semi 2, 4 final), f4 group, f6 user ID.
        // a0 group, a1 seed, a2-17 eight (user ID, horse string) pairs of that group's horses, the player's own among them in its own group.
        Ans WinHorseRace(User u, string[] f)
        {
            var t = TourOf(f, 2); long type = N(f, 3), group = N(f, 4);
            if (t == null || type < 1 || type > 4) return Err("1", "no such race");
            if (Clock() < t.T[(int)type * 2]) return Err("2", "race not started");
            int me = t.Regs.FindIndex(r => r.User == u.Id);
            if (me < 0) return Err("3", "no horse registered");
            if (type == 1 || type == 4 || group < 1) group = GroupOf(t, me, type);
            var runners = GroupOf(t, me, type) == group ? new List<Reg> { t.Regs[me] } : new List<Reg>();
            runners.AddRange(t.Regs.Where((r, i) => i != me && GroupOf(t, i, type) == group).Take(8 - runners.Count));
            string key = type + "/" + group, seed;
            if (!t.Seeds.TryGetValue(key, out seed)) t.Seeds[key] = seed = Digits(120);
            var a = new Ans { Note = "schedule " + t.No + " type " + type + " group " + group + ", " + runners.Count + " riders" }.Add(group, seed);
            foreach (var r in runners.OrderBy(r => r.User)) a.Add(r.User, r.Horse);
            for (int i = runners.Count; i < 8; i++) a.Add(0, "");
            return a;
        }

        // W04: f2 schedule, f3 type, f4 group, f6 user ID, f7 finishing order ("id/id/..."). Semi-final winners and final places earn prizes once.
        Ans WinHorseResult(User u, string[] f)
        {
            var t = TourOf(f, 2); long type = N(f, 3);
            if (t == null) return Err("1", "no such schedule");
            var order = F(f, 7).Split('/').Where(x => x != "").Select(x => { long v; long.TryParse(x, out v); return v; }).ToList();
            for (int i = 0; i < order.Count; i++)
            {
                User w;
                if (order[i] == 0 || !users.TryGetValue(order[i], out w) || !t.Regs.Any(r => r.User == w.Id) || !t.Paid.Add(type + "/" + w.Id)) continue;
                if ((type == 2 || type == 3) && i == 0) w.PrizeCredits += type == 2 ? t.Semi1 : t.Semi2;
                if (type == 4 && i < 8) { w.PrizeCredits += t.Credits[i]; w.Coin += t.Coins[i]; if (i < 2) NewGift(w.Id, PrizeCats()[i]); }
            }
            return new Ans { Note = "schedule " + t.No + " type " + type + " order " + F(f, 7) };
        }

        // W05/W06: f2 schedule, f4 user ID. a1 the user's semi-final group, a2 the registered horse's name.
        Ans WinHorseSemiGroup(User u, string[] f, bool second)
        {
            var t = TourOf(f, 2);
            if (t == null) return Err("1", "no such schedule");
            if (Clock() < t.T[second ? 6 : 4]) return Err("2", "semi-final not started");
            int me = t.Regs.FindIndex(r => r.User == u.Id);
            return new Ans().Add("", me < 0 ? 0 : GroupOf(t, me, second ? 3 : 2), me < 0 ? "" : t.Regs[me].Name);
        }
    }
}
