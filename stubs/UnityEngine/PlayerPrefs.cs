// Stand-in for Unity's PlayerPrefs: the saved game, kept in a JSON file that the host names
// (the PLAYERPREFS_FILE environment variable, else playerprefs.json in the working folder).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Saved
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
		}

		static string file;
		static Saved saved = new Saved();

		internal static void Open(string path)
		{
			file = path;
			saved = File.Exists(path) ? JsonSerializer.Deserialize<Saved>(File.ReadAllText(path)) : new Saved();
		}

		public static int GetInt(string key)
		{
			int value;
			return saved.Ints.TryGetValue(key, out value) ? value : 0;
		}

		public static string GetString(string key)
		{
			string value;
			return saved.Strings.TryGetValue(key, out value) ? value : "";
		}

		public static void SetInt(string key, int value)
		{
			int old;
			if(saved.Ints.TryGetValue(key, out old) && old == value)
				return;
			saved.Ints[key] = value;
			Save();
		}

		public static void SetString(string key, string value)
		{
			saved.Strings[key] = value;
			Save();
		}

		static void Save()
		{
			if(file != null)
				File.WriteAllText(file, JsonSerializer.Serialize(saved));
		}
	}
}
