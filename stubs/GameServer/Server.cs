// GameServer: a stand-in for the horse-racing game's own server, written for this project.
// The real server is not among the game's files. This one answers every request the client's
// DataProcF sends (see ../../../shared/protocol.md) on 127.0.0.1, ports BASE..BASE+9, one request
// per connection, and keeps users, horses, gifts, races and rankings in memory while it runs.
// Requests and replies are scrambled with the game's own PubF.EncodeStr/DecodeStr.
// This file: sockets, the reply frame and the command line. Game.cs: what each request does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    public partial class Server
    {
        public const int DefaultPort = 17700;   // LangF.gDefault*Port; the client adds 0-4 (login 0-9)
        public const int PortCount = 10;
        static readonly string SEP = ((char)31).ToString(), END = ((char)4).ToString();

        /// <summary>Game time (schedules, cups, events). Tests may shift it; reply times use the real clock.</summary>
        public Func<DateTime> Clock = () => DateTime.Now;
        TimeSpan shift;
        /// <summary>Where the one-line-per-request traffic log goes.</summary>
        public Action<string> Log = Console.WriteLine;
        public int BasePort { get; private set; }

        readonly object gate = new object();           // one request at a time: state and PubF's statics
        readonly List<TcpListener> listeners = new List<TcpListener>();
        volatile bool running;

        public Server(IEnumerable<string> keyCodes = null)
        {
            BasePort = DefaultPort;
            LoadCatalogue();
            InitGame(keyCodes ?? DefaultKeyCodes());
        }

        public static IEnumerable<string> DefaultKeyCodes()
        {
            string env = Environment.GetEnvironmentVariable("GAMESERVER_KEYCODES");
            return string.IsNullOrWhiteSpace(env) ? new[] { "WELCOME1", "GOLDCUP", "STAR6" } : env.Split(',');
        }

        public void Start(int basePort = DefaultPort)
        {
            if (running) throw new InvalidOperationException("already started");
            BasePort = basePort;
            running = true;
            try
            {
                for (int i = 0; i < PortCount; i++)
                {
                    var l = new TcpListener(IPAddress.Loopback, basePort + i);
                    l.Start();
                    listeners.Add(l);
                    var t = new Thread(() => AcceptLoop(l)) { IsBackground = true, Name = "GameServer:" + (basePort + i) };
                    t.Start();
                }
            }
            catch { Stop(); throw; }
        }

        public void Stop()
        {
            running = false;
            foreach (var l in listeners) { try { l.Stop(); } catch { } }
            listeners.Clear();
        }

        void AcceptLoop(TcpListener l)
        {
            while (running)
            {
                TcpClient c;
                try { c = l.AcceptTcpClient(); } catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(c));
            }
        }

        void Serve(TcpClient c)
        {
            using (c)
            {
                try
                {
                    var s = c.GetStream();
                    s.ReadTimeout = 15000;
                    var sb = new StringBuilder();
                    var buf = new byte[1024];
                    while (sb.ToString().IndexOf(END, StringComparison.Ordinal) < 0 && sb.Length < 1 << 20)
                    {
                        int n = s.Read(buf, 0, buf.Length);
                        if (n <= 0) break;
                        sb.Append(Encoding.ASCII.GetString(buf, 0, n));
                    }
                    string msg = sb.ToString();
                    int end = msg.IndexOf(END, StringComparison.Ordinal);
                    if (end < 0) return;
                    string local = ((IPEndPoint)c.Client.LocalEndPoint).Address.ToString();
                    string reply;
                    lock (gate) reply = Handle(msg.Substring(0, end), local);
                    byte[] bytes = Encoding.ASCII.GetBytes(reply);
                    s.Write(bytes, 0, bytes.Length);
                    c.Client.Shutdown(SocketShutdown.Send);
                }
                catch (Exception e) { Log("connection error: " + e.Message); }
            }
        }

        string Handle(string msg, string local)
        {
            int p = msg.IndexOf(SEP, StringComparison.Ordinal);
            string cmd = p < 0 ? msg : msg.Substring(0, p);
            string plain = p < 0 ? "" : PubF.DecodeStr(msg.Substring(p + 1));
            // Fields are those ended by SEP, as PubF.getData2 reads them.
            var parts = plain.Split((char)31);
            var f = new string[Math.Max(parts.Length - 1, 0)];
            Array.Copy(parts, f, f.Length);
            // The check key K comes right before the request time T, in every request.
            int ti = -1;
            for (int i = f.Length - 1; i >= 1 && ti < 0; i--) if (IsTime(f[i])) ti = i;
            string key = ti > 0 ? f[ti - 1] : "";
            ip = local;
            Ans a;
            if (ti < 0) a = Err("1", "request did not decode");
            else
            {
                try { CheckTime(); a = Dispatch(cmd.Length >= 3 ? cmd.Substring(0, 3) : cmd, f); }
                catch (Exception e) { a = Err("1", "server fault: " + e.Message); }
            }
            string status = a.Status == "" ? "ok" : a.Status == "E" ? "E" + (a.D.Count > 0 ? a.D[0] : "") : a.Status;
            Log(cmd + " from user " + (a.User > 0 ? a.User.ToString() : "-") + " -> " + status + (a.Note != null ? " (" + a.Note + ")" : ""));
            var sb = new StringBuilder();
            sb.Append(key).Append(SEP).Append(PubF.DateToStr(DateTime.Now.AddMinutes(1))).Append(SEP).Append(a.Status).Append(SEP);
            foreach (var d in a.D) sb.Append(d).Append(SEP);
            // EncodeStr draws its key from PubF.Rnd, which eats PubF.gRndSeed once a race seed is set. Out of process
            // the seed is always empty; in-process (tests) the client's seeded race must not lose numbers to the server.
            string seed = PubF.gRndSeed;
            PubF.gRndSeed = string.Empty;
            try { return cmd + SEP + PubF.EncodeStr(sb.ToString()) + END; }
            finally { PubF.gRndSeed = seed; }
        }

        static bool IsTime(string s)
        {
            return DateTime.TryParseExact(s, "yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out _);
        }

        /// <summary>A reply under construction: status ("" success, "E" error, ...), data fields, log note.</summary>
        class Ans
        {
            public string Status = "";
            public List<string> D = new List<string>();
            public long User;
            public string Note;
            public Ans Add(params object[] xs)
            {
                foreach (var x in xs)
                {
                    if (x is System.Collections.IEnumerable seq && !(x is string)) { foreach (var y in seq) Add(y); }
                    else D.Add(Convert.ToString(x, System.Globalization.CultureInfo.InvariantCulture) ?? "");
                }
                return this;
            }
        }

        static Ans Err(string code, string note = null, long user = 0)
        {
            var a = new Ans { Status = "E", Note = note, User = user };
            a.D.Add(code);
            return a;
        }

        public static int Main(string[] args)
        {
            int port = DefaultPort;
            IEnumerable<string> codes = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--keycodes" && i + 1 < args.Length) codes = args[++i].Split(',');
                else
                {
                    Console.WriteLine("usage: GameServer [--port N] [--keycodes CODE[:catalogueNo],...]; \"advance MINUTES\" on input moves game time on");
                    Console.WriteLine("  stands in for the game's server on 127.0.0.1 ports N..N+9 (default " + DefaultPort + ")");
                    return args[i] == "--help" || args[i] == "-h" ? 0 : 2;
                }
            }
            var server = new Server(codes);
            try { server.Start(port); }
            catch (SocketException e)
            {
                Console.Error.WriteLine("GameServer: cannot listen on 127.0.0.1:" + port + "-" + (port + PortCount - 1) + ": " + e.Message);
                return 1;
            }
            Console.WriteLine("GameServer (stand-in for the game's server) on 127.0.0.1:" + port + "-" + (port + PortCount - 1)
                + "; key codes: " + string.Join(",", server.KeyCodeList()) + ". Ctrl+C stops it.");
            var done = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            // "advance MINUTES" on standard input moves game time on (schedules, cups, the champion week), as tests need.
            server.Clock = () => DateTime.Now + server.shift;
            new Thread(() =>
            {
                string line; double m;
                while ((line = Console.ReadLine()) != null)
                    if (line.StartsWith("advance ") && double.TryParse(line.Substring(8), NumberStyles.Float, CultureInfo.InvariantCulture, out m))
                        lock (server.gate) { server.shift += TimeSpan.FromMinutes(m); server.Log("game time now " + server.Clock()); }
            }) { IsBackground = true }.Start();
            done.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
