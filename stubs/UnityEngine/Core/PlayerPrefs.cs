// Stand-in for the Unity engine: PlayerPrefs, kept in memory and written as JSON to EngineHost.PrefsPath by Save (read on first use).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		sealed class Store
		{
			[JsonPropertyName("ints")] public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
			[JsonPropertyName("floats")] public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
			[JsonPropertyName("strings")] public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
		}

		static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { WriteIndented = true };

		static Store s_Store;

		static Store Data
		{
			get
			{
				if (s_Store == null)
					s_Store = Read();
				return s_Store;
			}
		}

		static Store Read()
		{
			try
			{
				string path = EngineHost.PrefsPath;
				if (!string.IsNullOrEmpty(path) && File.Exists(path))
				{
					Store s = JsonSerializer.Deserialize<Store>(File.ReadAllText(path), s_Options);
					if (s != null)
					{
						s.Ints ??= new Dictionary<string, int>();
						s.Floats ??= new Dictionary<string, float>();
						s.Strings ??= new Dictionary<string, string>();
						return s;
					}
				}
			}
			catch (Exception e) when (e is IOException || e is JsonException || e is UnauthorizedAccessException)
			{
				// An unreadable file counts as no saved preferences, as on a fresh install.
			}
			return new Store();
		}

		public static void SetInt(string key, int value)
		{
			Store d = Data;
			d.Strings.Remove(key);
			d.Ints[key] = value;
		}

		public static void SetString(string key, string value)
		{
			Store d = Data;
			d.Ints.Remove(key);
			d.Strings[key] = value ?? "";
		}

		/// <summary>
		/// SetFloat leaves any int or string stored under the same key in place, so GetInt or
		/// GetString still returns it afterwards, whereas in Unity a key holds a single value and
		/// setting it replaces the old one whatever its type.
		/// </summary>
		public static void SetFloat(string key, float value) { Data.Floats[key] = value; }
		public static float GetFloat(string key) { return Data.Floats.TryGetValue(key, out float v) ? v : 0f; }
		public static void DeleteAll() { s_Store = new Store(); }

		public static int GetInt(string key) { return Data.Ints.TryGetValue(key, out int v) ? v : 0; }
		public static string GetString(string key) { return Data.Strings.TryGetValue(key, out string v) ? v : ""; }

		public static bool HasKey(string key)
		{
			Store d = Data;
			return d.Ints.ContainsKey(key) || d.Floats.ContainsKey(key) || d.Strings.ContainsKey(key);
		}

		public static void Save()
		{
			string path = EngineHost.PrefsPath;
			if (string.IsNullOrEmpty(path))
				return;
			string dir = Path.GetDirectoryName(Path.GetFullPath(path));
			if (!string.IsNullOrEmpty(dir))
				Directory.CreateDirectory(dir);
			File.WriteAllText(path, JsonSerializer.Serialize(Data, s_Options));
		}

		// A restart: the next access reads the file again.
		internal static void ResetState() { s_Store = null; }
	}
}
