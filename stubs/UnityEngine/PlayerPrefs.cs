// Stand-in for the Unity engine: PlayerPrefs, kept in memory and written to playerprefs.json in Application.persistentDataPath by Save().
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		// key -> [type ("int", "float", "string"), value]
		static Dictionary<string, string[]> data;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

		static Dictionary<string, string[]> Data
		{
			get
			{
				if (data == null)
					data = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath))
						: new Dictionary<string, string[]>();
				return data;
			}
		}

		internal static void Reset() { data = null; }

		static string Get(string key, string type)
		{
			return Data.TryGetValue(key, out string[] v) && v[0] == type ? v[1] : null;
		}

		static void Set(string key, string type, string value)
		{
			Data[key] = new[] { type, value };
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { string v = Get(key, "int"); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { string v = Get(key, "float"); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, "string") ?? defaultValue; }

		public static void SetInt(string key, int value) { Set(key, "int", value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, "string", value ?? ""); }

		public static bool HasKey(string key) { return Data.ContainsKey(key); }

		public static void DeleteKey(string key) { Data.Remove(key); }

		public static void DeleteAll() { Data.Clear(); Save(); }

		/// <summary>
		/// Nothing reaches the file until Save or DeleteAll runs; Unity also writes the prefs by
		/// itself when the application quits.
		/// </summary>
		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Data, new JsonSerializerOptions { WriteIndented = true }));
		}
	}
}
