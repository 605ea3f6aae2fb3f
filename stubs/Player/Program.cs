// The headless player: a stand-in for the Unity runtime written for this project; this is not Unity's code.
// It builds the game's scenes from a table, runs Start/Update/OnGUI each frame at real time on a 960x640
// Android screen, and takes commands on standard input: tap X Y, type TEXT, wait S, look, quit.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;

static class Player
{
    const int FramesPerSecond = 30;
    const float MaxDeltaTime = 0.1f;

    // Scene name -> the screen script it holds (besides NetF, FBF and "AudioChannel").
    static readonly Dictionary<string, string> Scenes = new Dictionary<string, string>
    {
        { "Logo", "LogoScrF" }, { "HorseInfo", "HorseInfoF" }, { "UserInfo", "UserInfoF" }, { "Shop", "ShopF" },
        { "Setting", "SettingF" }, { "SysInfo", "SysInfoF" }, { "BuyHorse", "BuyHorseF" }, { "RaceList", "RaceListF" },
        { "RaceCard", "RaceCardF" }, { "PlayGround_HK_SaiTin", "MainF" }, { "WinHorse", "WinHorseF" },
    };
    const string FirstScene = "Logo";

    // A component in the running scene and the messages it answers.
    class Live
    {
        public MonoBehaviour obj;
        public MethodInfo start, update, ongui;
        public bool started;
    }

    static Assembly game;
    static readonly List<Live> live = new List<Live>();
    static readonly HashSet<Component> known = new HashSet<Component>();
    static string pendingScene;
    static readonly BlockingCollection<string> commands = new BlockingCollection<string>();
    static readonly Dictionary<string, int> faultCounts = new Dictionary<string, int>();
    static TextWriter output;

    static int Main(string[] args)
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        output = Console.Out;

        string data = Environment.GetEnvironmentVariable("PLAYER_DATA");
        for (int i = 0; i < args.Length; i++)
            if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
        if (string.IsNullOrEmpty(data)) data = Path.Combine(Directory.GetCurrentDirectory(), "playerdata");
        data = Path.GetFullPath(data);
        Directory.CreateDirectory(data);

        UnityEngine.Screen.width = 960;
        UnityEngine.Screen.height = 640;
        Application.platform = RuntimePlatform.Android;
        Application.persistentDataPath = data;
        Application.levelLoader = name => { pendingScene = name; };

        // PLAYER_TRACE=1: also report exceptions the game catches itself.
        if (Environment.GetEnvironmentVariable("PLAYER_TRACE") == "1")
            AppDomain.CurrentDomain.FirstChanceException += (o, e) =>
            {
                string[] st = new StackTrace(1, true).ToString().Split('\n');
                string key = "THROWN " + e.Exception.GetType().Name + ": " + e.Exception.Message;
                if (Seen(key + st[0]) <= 2) Console.Error.WriteLine(key + "\n" + string.Join("\n", st, 0, Math.Min(6, st.Length)));
            };

        try { game = Assembly.Load("Assembly-CSharp"); }
        catch (FileNotFoundException) { game = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "Assembly-CSharp.dll")); }

        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
                if (line.Trim().Length > 0) commands.Add(line.Trim());
            commands.CompleteAdding();
        }) { IsBackground = true, Name = "stdin" };
        reader.Start();
        new Thread(Watchdog) { IsBackground = true, Name = "watchdog" }.Start();

        LoadScene(FirstScene);
        Run();
        return 0;
    }

    // ---- scenes ----

    static void LoadScene(string name)
    {
        string script;
        if (!Scenes.TryGetValue(name, out script))
        {
            Console.Error.WriteLine("PLAYER: no scene named \"" + name + "\"; staying in " + Application.loadedLevelName);
            return;
        }
        GameObject.ResetScene();
        Shader.Found.Clear();
        UnityEngine.Camera.main = null;
        TouchScreenKeyboard.current = null;
        live.Clear();
        known.Clear();
        Application.loadedLevelName = name;

        new GameObject("AudioChannel");
        GameObject holder = new GameObject(name);
        foreach (string typeName in new[] { script, "NetF", "FBF" })
        {
            Type t = game.GetType(typeName);
            if (t == null) { Console.Error.WriteLine("PLAYER: type " + typeName + " not in the game assembly"); continue; }
            try { holder.AddComponent(t); }
            catch (Exception e) { Fault(typeName, ".ctor", e); }
        }
        Console.Error.WriteLine("PLAYER: scene " + name);
        Adopt();
    }

    // Picks up the game's components on the scene's objects (including ones the game added itself).
    static void Adopt()
    {
        foreach (GameObject go in GameObject.All.ToArray())
            for (int i = 0; i < go.components.Count; i++)
            {
                MonoBehaviour mb = go.components[i] as MonoBehaviour;
                if (mb == null || !known.Add(mb) || mb.GetType().Assembly != game) continue;
                Live l = new Live { obj = mb, start = Find(mb, "Start"), update = Find(mb, "Update"), ongui = Find(mb, "OnGUI") };
                live.Add(l);
                Call(l.obj, Find(mb, "Awake"));
                Call(l.obj, Find(mb, "Main"));
            }
    }

    static MethodInfo Find(object o, string name)
    {
        const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        for (Type t = o.GetType(); t != null && t.Assembly == game; t = t.BaseType)
        {
            MethodInfo m = t.GetMethod(name, all | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (m != null) return m;
        }
        return null;
    }

    static void Call(object target, MethodInfo m)
    {
        if (m == null) return;
        inCall = target.GetType().Name + "." + m.Name;
        callStarted = Stopwatch.GetTimestamp();
        try { m.Invoke(m.IsStatic ? null : target, BindingFlags.DoNotWrapExceptions, null, null, null); }
        catch (Exception e) { Fault(target.GetType().Name, m.Name, e); }
        finally { inCall = null; }
    }

    // Which game method runs now; a watchdog reports a call that takes over 5 seconds.
    static volatile string inCall;
    static long callStarted;

    static void Watchdog()
    {
        string reported = null;
        while (true)
        {
            Thread.Sleep(1000);
            string c = inCall;
            if (c != null && c != reported && Stopwatch.GetElapsedTime(callStarted).TotalSeconds > 5)
            {
                Console.Error.WriteLine("PLAYER: " + c + " has run for over 5 seconds (stuck?)");
                reported = c;
            }
            if (c == null) reported = null;
        }
    }

    // How many times this report has been made (so a fault in every frame is not shown every frame).
    static int Seen(string key)
    {
        lock (faultCounts)
        {
            int n;
            faultCounts.TryGetValue(key, out n);
            faultCounts[key] = ++n;
            return n;
        }
    }

    static void Fault(string type, string method, Exception e)
    {
        if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
        string key = type + "." + method + ": " + e.GetType().Name + ": " + e.Message;
        int n = Seen(key);
        if (n > 3) { if (n == 4) Console.Error.WriteLine("EXCEPTION " + type + "." + method + ": (repeats; no more shown)"); return; }
        Console.Error.WriteLine("EXCEPTION " + type + "." + method + ": " + e.GetType().Name + ": " + e.Message);
        string[] frames = (e.StackTrace ?? "").Split('\n');
        for (int i = 0, shown = 0; i < frames.Length && shown < 5; i++)
        {
            if (frames[i].Contains("InvokeStub_") || frames[i].Contains("System.Reflection.")) break;
            Console.Error.WriteLine("    " + frames[i].Trim());
            shown++;
        }
    }

    // ---- frames ----

    static void Frame(float dt, bool held, bool up, Vector2 mouse)
    {
        Time.deltaTime = dt;
        Input.BeginFrame(held, up);
        Event.current.mousePosition = mouse;

        Adopt();
        List<Live> now = new List<Live>(live);
        foreach (Live l in now)
            if (!l.started) { l.started = true; Call(l.obj, l.start); }
        foreach (Live l in now) Call(l.obj, l.update);
        GUI.BeginFrame();
        foreach (Live l in now) Call(l.obj, l.ongui);

        UnityEngine.Object.EndFrame();
        PlayerPrefs.Flush();
        if (pendingScene != null)
        {
            string s = pendingScene;
            pendingScene = null;
            LoadScene(s);
        }
    }

    static void Run()
    {
        Stopwatch clock = Stopwatch.StartNew();
        double last = clock.Elapsed.TotalSeconds;
        Vector2 mouse = new Vector2(-100f, -100f);
        string current = null;          // the command being run
        int tapFrame = 0;
        float waitLeft = 0f;

        while (true)
        {
            if (Application.quitRequested) { output.WriteLine("quit (Application.Quit)"); break; }

            bool held = false, up = false;
            if (current == null)
            {
                string cmd;
                if (commands.TryTake(out cmd))
                {
                    output.WriteLine("> " + cmd);
                    output.Flush();
                    string verb = cmd.Split(' ')[0].ToLowerInvariant();
                    string rest = cmd.Length > verb.Length ? cmd.Substring(verb.Length).Trim() : "";
                    if (verb == "quit") break;
                    else if (verb == "look") Look();
                    else if (verb == "type") { if (TypeText(rest)) current = "type"; }
                    else if (verb == "wait")
                    {
                        float s;
                        if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out s)) { current = "wait"; waitLeft = s; }
                        else output.WriteLine("? wait SECONDS");
                    }
                    else if (verb == "tap")
                    {
                        string[] p = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        float x, y;
                        if (p.Length == 2 && float.TryParse(p[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                            && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                        { current = "tap"; tapFrame = 0; mouse = new Vector2(x, y); }
                        else output.WriteLine("? tap X Y");
                    }
                    else output.WriteLine("? unknown command (tap X Y, type TEXT, wait S, look, quit)");
                    output.Flush();
                }
                else if (commands.IsCompleted) break;
            }

            // A tap: held 3 frames, released 1 frame, then 3 idle frames.
            if (current == "tap")
            {
                held = tapFrame < 3;
                up = tapFrame == 3;
            }

            double now = clock.Elapsed.TotalSeconds;
            float dt = (float)Math.Min(MaxDeltaTime, Math.Max(0.001, now - last));
            last = now;
            Frame(dt, held, up, mouse);

            if (current == "tap" && ++tapFrame >= 7) current = null;
            if (current == "type") { current = null; if (TouchScreenKeyboard.current != null) { TouchScreenKeyboard.current.done = true; TouchScreenKeyboard.current.active = false; } }
            if (current == "wait" && (waitLeft -= dt) <= 0f) current = null;

            double spare = 1.0 / FramesPerSecond - (clock.Elapsed.TotalSeconds - now);
            if (spare > 0) Thread.Sleep(TimeSpan.FromSeconds(spare));
        }

        foreach (Live l in new List<Live>(live)) Call(l.obj, Find(l.obj, "OnApplicationQuit"));
        PlayerPrefs.Flush();
        output.Flush();
    }

    // ---- commands ----

    // The text shows in the open keyboard for one frame (as typed), then Done is pressed.
    static bool TypeText(string text)
    {
        TouchScreenKeyboard k = TouchScreenKeyboard.current;
        if (k == null) { output.WriteLine("(no keyboard open)"); return false; }
        k.text = text;
        return true;
    }

    static void Look()
    {
        output.WriteLine("scene " + Application.loadedLevelName);
        foreach (GUI.Drawn d in GUI.drawn)
        {
            string what = d.kind == "tex" ? d.text : Quote(d.text);
            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4} {5}", d.kind, what,
                Math.Round(d.rect.x), Math.Round(d.rect.y), Math.Round(d.rect.width), Math.Round(d.rect.height)));
        }
    }

    static string Quote(string s)
    {
        StringBuilder b = new StringBuilder("\"");
        foreach (char c in s)
        {
            if (c == '"' || c == '\\') b.Append('\\').Append(c);
            else if (c == '\n') b.Append("\\n");
            else if (c == '\r') b.Append("\\r");
            else b.Append(c);
        }
        return b.Append('"').ToString();
    }
}
