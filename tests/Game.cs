using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, in a fresh engine: a save folder of its own, the title's
/// first-visit flags set again, the output captured and the title opened.
/// </summary>
static class Game {
	public static StringWriter Start(string prefs = "") {
		Host.Reset();
		Application.persistentDataPath = Directory.CreateTempSubdirectory("game-test").FullName;
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"), prefs);
		foreach (Type type in new[] { typeof(AdmobContainer), typeof(AdmobTitleCheckFirst), typeof(Title.FrontCanvasControl) }) {
			type.GetField("isFirst", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true);
		}
		Scenes.Register();
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Application.LoadLevel("Title");
		Host.Step();
		return output;
	}

	public const string TutorialDone = "int RotateTutorial 1\n";

	public static T Find<T>(string name) {
		return GameObject.Find(name).GetComponent<T>();
	}

	public static T Child<T>(string parent, params string[] path) {
		Transform t = GameObject.Find(parent).transform;
		foreach (string name in path) t = t.Find(name);
		return t.GetComponent<T>();
	}

	public static int Count(string name) {
		return Host.Objects().Count(go => go.name == name);
	}

	public static void Answer(string answers) {
		Console.SetIn(new StringReader(answers));
	}
}
