// Stand-in for Unity's PlayerPrefs: the values are kept in a text file (one "key<TAB>value" a line),
// written on each change, so that saved progress outlives a start.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string path = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		// Set by the host (and the tests) before the game starts.
		public static string file {
			get => path;
			set {
				path = value;
				values = null;
			}
		}

		static Dictionary<string, string> Values => values ??= File.Exists (path)
			? File.ReadAllLines (path).Select (l => l.Split ('\t', 2)).ToDictionary (p => p [0], p => p [1])
			: new Dictionary<string, string> ();

		static void Set (string key, string value)
		{
			Values [key] = value;
			File.WriteAllLines (path, Values.Select (p => p.Key + "\t" + p.Value));
		}

		public static bool HasKey (string key) => Values.ContainsKey (key);

		public static int GetInt (string key, int defaultValue = 0) => HasKey (key) ? int.Parse (Values [key]) : defaultValue;

		public static void SetInt (string key, int value) => Set (key, value.ToString ());

		public static string GetString (string key, string defaultValue = "") => HasKey (key) ? Values [key] : defaultValue;

		public static void SetString (string key, string value) => Set (key, value);

		public static void DeleteAll ()
		{
			Values.Clear ();
			File.Delete (path);
		}
	}
}
