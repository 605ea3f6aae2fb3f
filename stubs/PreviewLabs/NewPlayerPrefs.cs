// Stand-in for PreviewLabs' PlayerPrefs replacement, written for this project from the game's calls:
// a key-value store kept in memory and written to a file under Application.persistentDataPath on Flush.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PreviewLabs
{
	public class NewPlayerPrefs
	{
		static Dictionary<string, string> keys;
		static string loadedFrom;

		static string FilePath { get { return Path.Combine(UnityEngine.Application.persistentDataPath, "NewPlayerPrefs.txt"); } }

		static Dictionary<string, string> Keys
		{
			get
			{
				if (keys == null || loadedFrom != FilePath)
				{
					keys = new Dictionary<string, string>();
					loadedFrom = FilePath;
					if (File.Exists(loadedFrom))
						foreach (string line in File.ReadAllLines(loadedFrom))
						{
							int at = line.IndexOf(' ');
							if (at > 0) keys[Decode(line.Substring(0, at))] = Decode(line.Substring(at + 1));
						}
				}
				return keys;
			}
		}

		public static string GetString(string key, string defaultValue) { string value; return Keys.TryGetValue(key, out value) ? value : defaultValue; }
		public static void SetString(string key, string value) { Keys[key] = value; }
		public static bool HasKey(string key) { return Keys.ContainsKey(key); }
		public static void DeleteKey(string key) { Keys.Remove(key); }
		public static void DeleteAll() { Keys.Clear(); }

		public static void Flush()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Keys) lines.Add(Encode(pair.Key) + " " + Encode(pair.Value));
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			File.WriteAllLines(FilePath, lines);
		}

		static string Encode(string s) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(s ?? string.Empty)); }
		static string Decode(string s) { return Encoding.UTF8.GetString(Convert.FromBase64String(s)); }
	}
}
