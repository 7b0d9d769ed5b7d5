// Stand-in for the engine's runtime services (UnityEngine): time, screen, input, log, the
// application and PlayerPrefs. What a device would show or do is one line on standard output;
// the log goes to standard error, as a device keeps it apart from the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {
	public static class Time {
		public static float time {
			get { return (float)Host.s_time; }
		}

		/// <summary>One fixed step a frame: 1 / targetFrameRate, or 1/30 s while none is set.</summary>
		public static float deltaTime {
			get { return 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30); }
		}
	}

	public static class Screen {
		public static int width {
			get { return 1080; }
		}

		public static int height {
			get { return 1920; }
		}
	}

	public static class Input {
		public static Vector3 mousePosition {
			get { return Host.s_mousePosition; }
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && Host.s_mouseDown;
		}

		public static bool GetMouseButtonUp(int button) {
			return button == 0 && Host.s_mouseUp;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public static class Application {
		static string s_persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in");

		public static int targetFrameRate = -1;

		/// <summary>Where PlayerPrefs and the game's files are kept; the host may point it elsewhere.</summary>
		public static string persistentDataPath {
			get { return s_persistentDataPath; }
			set {
				s_persistentDataPath = value;
				PlayerPrefs.Unload();
			}
		}

		public static void OpenURL(string url) {
			Console.WriteLine("URL opened: " + url);
		}

		public static void Quit() {
			Console.WriteLine("application quit");
			Host.Quitting = true;
		}

		/// <summary>Writes the screen, which is blank with no renderer, as a PNG file.</summary>
		public static void CaptureScreenshot(string filename) {
			Directory.CreateDirectory(persistentDataPath);
			Texture2D screen = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), screen.EncodeToPNG());
		}

		/// <summary>
		/// Loads the scene at the end of the frame: every object not kept by DontDestroyOnLoad goes,
		/// and the scene's registered builder makes the new ones.
		/// </summary>
		public static void LoadLevel(string name) {
			Host.LoadLevel(name);
		}
	}

	/// <summary>Saved settings, kept as plain text lines "type key value" in persistentDataPath.</summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> s_prefs;

		static string FilePath {
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
		}

		static Dictionary<string, object> Prefs {
			get {
				if (s_prefs == null) {
					s_prefs = new Dictionary<string, object>();
					if (File.Exists(FilePath)) {
						foreach (string line in File.ReadAllLines(FilePath)) {
							string[] parts = line.Split(' ', 3);
							if (parts.Length < 3) continue;
							if (parts[0] == "int") s_prefs[parts[1]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
							else if (parts[0] == "float") s_prefs[parts[1]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
							else s_prefs[parts[1]] = parts[2];
						}
					}
				}
				return s_prefs;
			}
		}

		internal static void Unload() {
			s_prefs = null;
		}

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pref in Prefs) {
				string type = pref.Value is int ? "int" : pref.Value is float ? "float" : "string";
				lines.Add(type + " " + pref.Key + " " + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
			}
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, lines);
		}

		static T Get<T>(string key, T defaultValue) {
			object value;
			return Prefs.TryGetValue(key, out value) && value is T found ? found : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0) {
			return Get(key, defaultValue);
		}

		public static float GetFloat(string key, float defaultValue = 0f) {
			return Get(key, defaultValue);
		}

		public static string GetString(string key, string defaultValue = "") {
			return Get(key, defaultValue);
		}

		public static void SetInt(string key, int value) {
			Prefs[key] = value;
		}

		public static void SetFloat(string key, float value) {
			Prefs[key] = value;
		}

		public static void SetString(string key, string value) {
			Prefs[key] = value;
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) {
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute {
		public SpaceAttribute(float height) {
		}
	}
}
