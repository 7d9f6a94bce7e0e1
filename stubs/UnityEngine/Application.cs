// Stand-in for the Unity engine (not the engine itself): the application and its saved values,
// with only the members that the game's scripts, the example and the tests call.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		/// <summary>Android only when the host sets it.</summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int targetFrameRate = -1;
		public static string loadedLevelName;

		/// <summary>The level is loaded at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	public static class PlayerPrefs
	{
		static SortedDictionary<string, string> values = new SortedDictionary<string, string>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return values.ContainsKey(key) && int.TryParse(values[key], out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = "" + value; }
		public static string GetString(string key) { return values.GetValueOrDefault(key, ""); }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }

		/// <summary>The saved values, a line each: key=value.</summary>
		public static string[] lines()
		{
			return values.Select(pair => pair.Key + "=" + pair.Value).ToArray();
		}

		/// <summary>For the host: the values saved by an earlier run, where the file exists.</summary>
		public static void Load(string path)
		{
			if (File.Exists(path)) {
				foreach (string line in File.ReadAllLines(path)) {
					int at = line.IndexOf('=');
					values[line.Substring(0, at)] = line.Substring(at + 1);
				}
			}
		}

		public static void Save(string path)
		{
			File.WriteAllLines(path, lines());
		}
	}
}
