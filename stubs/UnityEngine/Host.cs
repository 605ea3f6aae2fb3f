// A stand-in for the Unity engine written for this project (headless player); this is not Unity's code.
// The host: time, logging, resources, saved preferences, application, device, screen, web.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        // Set by the player each frame.
        public static float deltaTime { get; set; } = 1f / 30f;
    }

    public static class Debug
    {
        static readonly bool quiet = Environment.GetEnvironmentVariable("UNITY_QUIET") != null;
        public static void Log(object message) { if (!quiet) Console.Error.WriteLine(message); }
        public static void LogWarning(object message) { Log(message); }
        public static void LogError(object message) { Log(message); }
        public static bool isDebugBuild { get { return false; } }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static readonly HashSet<string> skins = new HashSet<string> {
            "EnglishSkin", "ChineseSkin", "JapaneseSkin", "SimChineseSkin", "OtherSkin",
            "English", "Chinese", "Japanese", "SimChinese" };

        public static Object Load(string path) { return Load(path, null); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            string key = path + "|" + (systemTypeInstance == null ? "" : systemTypeInstance.FullName);
            Object o;
            if (cache.TryGetValue(key, out o)) return o;
            o = Make(path, systemTypeInstance);
            if (o != null) cache[key] = o;
            return o;
        }

        static Object Make(string path, Type type)
        {
            string name = Path.GetFileName(path);
            if (type == typeof(AudioClip)) return new AudioClip { name = name };
            if (type == typeof(GUISkin) || (type == null && skins.Contains(name))) return new GUISkin { name = name };
            if (type == typeof(TextAsset))
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
                return File.Exists(file) ? new TextAsset { name = name, text = File.ReadAllText(file) } : null;
            }
            if (type == null || type.IsAssignableFrom(typeof(Texture2D))) return new Texture2D(64, 64) { name = name };
            if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
            {
                Object o = (Object)Activator.CreateInstance(type);
                o.name = name;
                return o;
            }
            return null;
        }
    }

    // Keys live in <persistentDataPath>/playerprefs.txt, one escaped key=value a line.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;
        static string loadedFrom;
        static bool dirty;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath ?? ".", "playerprefs.txt"); } }

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs != null && loadedFrom == FilePath) return prefs;   // a new data folder is a new device
                prefs = new Dictionary<string, string>();
                loadedFrom = FilePath;
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                    {
                        int eq = FindSeparator(line);
                        if (eq >= 0) prefs[Unescape(line.Substring(0, eq))] = Unescape(line.Substring(eq + 1));
                    }
                return prefs;
            }
        }

        static int FindSeparator(string line)
        {
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '\\') i++;
                else if (line[i] == '=') return i;
            }
            return -1;
        }

        static string Escape(string s)
        {
            StringBuilder b = new StringBuilder();
            foreach (char c in s)
                switch (c)
                {
                    case '\\': b.Append("\\\\"); break;
                    case '\n': b.Append("\\n"); break;
                    case '\r': b.Append("\\r"); break;
                    case '=': b.Append("\\="); break;
                    default: b.Append(c); break;
                }
            return b.ToString();
        }

        static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    b.Append(n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else b.Append(c);
            }
            return b.ToString();
        }

        public static string GetString(string key, string defaultValue)
        {
            string v;
            return key != null && Prefs.TryGetValue(key, out v) ? v : defaultValue;
        }
        public static string GetString(string key) { return GetString(key, ""); }
        public static void SetString(string key, string value) { Prefs[key] = value ?? ""; dirty = true; }
        public static bool HasKey(string key) { return key != null && Prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { if (key != null && Prefs.Remove(key)) dirty = true; }
        public static void DeleteAll() { Prefs.Clear(); dirty = true; }
        public static void Save() { dirty = true; Flush(); }

        // Writes the file if anything changed; the player calls it after each frame and at exit.
        public static void Flush()
        {
            if (!dirty || prefs == null) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            StringBuilder b = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in prefs) b.Append(Escape(kv.Key)).Append('=').Append(Escape(kv.Value)).Append('\n');
            string tmp = FilePath + ".tmp";
            File.WriteAllText(tmp, b.ToString(), new UTF8Encoding(false));
            File.Move(tmp, FilePath, true);
            dirty = false;
        }

        // Forget the loaded keys (the player calls it if it changes persistentDataPath).
        public static void Reload() { prefs = null; dirty = false; }
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static bool runInBackground { get; set; }
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static string persistentDataPath { get; set; } = ".";
        public static string loadedLevelName { get; set; } = "";

        // The player sets this; it records the level and switches after the current frame.
        public static Action<string> levelLoader;
        public static bool quitRequested;

        public static void LoadLevel(string name)
        {
            if (levelLoader != null) levelLoader(name);
            else Console.Error.WriteLine("LoadLevel " + name + " (no player)");
        }
        public static void Quit() { quitRequested = true; }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
        public static void CaptureScreenshot(string filename) { Console.WriteLine("CaptureScreenshot " + filename); }
    }

    public static class SystemInfo
    {
        static string id;
        // A random id kept in <persistentDataPath>/deviceid.txt, so one data folder is one device.
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (id != null) return id;
                string file = Path.Combine(Application.persistentDataPath ?? ".", "deviceid.txt");
                if (File.Exists(file)) id = File.ReadAllText(file).Trim();
                if (string.IsNullOrEmpty(id))
                {
                    id = Guid.NewGuid().ToString("N");
                    try { Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file))); File.WriteAllText(file, id); } catch (IOException) { }
                }
                return id;
            }
            set { id = value; }
        }
        public static string deviceName { get; set; } = "HeadlessPlayer";
        public static bool supportsGyroscope { get; set; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 960;
        public static int height { get; set; } = 640;
        public static int sleepTimeout { get; set; }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
    }

    public static class QualitySettings
    {
        public static int level { get; private set; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
    }

    // No network here: every request is done at once with an error.
    public class WWW : IDisposable
    {
        public WWW(string url) { this.url = url; texture = new Texture2D(64, 64) { name = url }; }
        public string url { get; private set; }
        public ThreadPriority threadPriority { get; set; }
        public Texture2D texture { get; private set; }
        public bool isDone { get { return true; } }
        public string error { get { return "no network in the headless player"; } }
        public void Dispose() { }
    }
}
