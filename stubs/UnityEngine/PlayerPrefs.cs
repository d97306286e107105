// Stand-in for the Unity engine's PlayerPrefs: kept in playerprefs.txt under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine {
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string loadedFrom;

		static string FilePath {
			get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); }
		}

		/// <summary>
		/// The dictionary is reread whenever Application.persistentDataPath points to another file;
		/// Unity's PlayerPrefs has no such reload.
		/// </summary>
		static Dictionary<string, object> Values {
			get {
				string file = FilePath;
				if (file != loadedFrom) Load(file);
				return values;
			}
		}

		static void Load(string file) {
			values.Clear();
			loadedFrom = file;
			if (!File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file, Encoding.UTF8)) {
				int space = line.IndexOf(' '), eq = KeyEnd(line, space + 1);
				if (space < 0 || eq < 0) continue;
				string key = Unescape(line.Substring(space + 1, eq - space - 1)), text = Unescape(line.Substring(eq + 1));
				switch (line.Substring(0, space)) {
				case "i": values[key] = int.Parse(text, CultureInfo.InvariantCulture); break;
				case "f": values[key] = float.Parse(text, CultureInfo.InvariantCulture); break;
				default: values[key] = text; break;
				}
			}
		}

		static int KeyEnd(string line, int from) {
			for (int i = from; i < line.Length; i++) {
				if (line[i] == '\\') i++;
				else if (line[i] == '=') return i;
			}
			return -1;
		}

		static string Escape(string s) {
			return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("=", "\\=");
		}

		static string Unescape(string s) {
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				if (s[i] == '\\' && i + 1 < s.Length) {
					char c = s[++i];
					b.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				} else b.Append(s[i]);
			}
			return b.ToString();
		}

		// One "type key=value" a line (type i, f or s), with \\, newlines and = escaped.
		public static void Save() {
			var b = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in Values) {
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string text = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				b.Append(type).Append(' ').Append(Escape(kv.Key)).Append('=').Append(Escape(text)).Append('\n');
			}
			File.WriteAllText(FilePath, b.ToString(), new UTF8Encoding(false));
		}

		/// <summary>
		/// Each SetInt, SetFloat and SetString, and each DeleteKey that removes a key, rewrites the
		/// whole file at once. Unity keeps such changes in memory until Save or a normal quit.
		/// </summary>
		static void Set(string key, object value) {
			Values[key] = value;
			Save();
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }

		public static int GetInt(string key, int defaultValue = 0) {
			return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0f) {
			return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "") {
			return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static bool HasKey(string key) {
			return Values.ContainsKey(key);
		}

		public static void DeleteKey(string key) {
			if (Values.Remove(key)) Save();
		}

		/// <summary>
		/// Not a Unity member. Clearing loadedFrom makes the next access reread the file from disk.
		/// </summary>
		internal static void Forget() {
			loadedFrom = null;
		}
	}
}
