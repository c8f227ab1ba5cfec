// Stand-in for the Unity engine: PlayerPrefs kept in a text file, one "key<TAB>type<TAB>value" a
// line. The file is PLAYERPREFS_FILE, else PlayerPrefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine{
	public static class PlayerPrefs{

		static Dictionary<string, object> prefs;

		static string path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; } }

		internal static void Launch(){
			prefs = null;
		}

		/// <summary>
		/// Read from the file at a launch's first use.
		/// </summary>
		static Dictionary<string, object> Prefs{
			get{
				if(prefs == null){
					prefs = new Dictionary<string, object>();
					if(File.Exists(path)){
						foreach(string line in File.ReadAllLines(path)){
							string[] fields = line.Split('\t', 3);
							if(fields[1] == "int"){
								prefs[fields[0]] = int.Parse(fields[2], CultureInfo.InvariantCulture);
							} else if(fields[1] == "float"){
								prefs[fields[0]] = float.Parse(fields[2], CultureInfo.InvariantCulture);
							} else {
								prefs[fields[0]] = fields[2];
							}
						}
					}
				}
				return prefs;
			}
		}

		public static bool HasKey(string key){
			return Prefs.ContainsKey(key);
		}

		public static void SetInt(string key, int value){
			Prefs[key] = value;
		}

		public static void SetFloat(string key, float value){
			Prefs[key] = value;
		}

		public static void SetString(string key, string value){
			Prefs[key] = value;
		}

		// A key missing, or stored as another type, gives the default.
		public static int GetInt(string key, int defaultValue = 0){
			return Prefs.TryGetValue(key, out object value) && value is int stored ? stored : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0){
			return Prefs.TryGetValue(key, out object value) && value is float stored ? stored : defaultValue;
		}

		public static string GetString(string key, string defaultValue = ""){
			return Prefs.TryGetValue(key, out object value) && value is string stored ? stored : defaultValue;
		}

		public static void Save(){
			List<string> lines = new List<string>();
			foreach(KeyValuePair<string, object> pref in Prefs){
				string type = pref.Value is int ? "int" : pref.Value is float ? "float" : "string";
				lines.Add(pref.Key + "\t" + type + "\t" + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(path, lines);
		}
	}
}
