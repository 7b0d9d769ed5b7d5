// The start: plays the engine's part through the stand-in in stubs/. It registers the scenes,
// loads Title, steps frames and turns each line of standard input into what a player does:
// a button's name taps it, "wait S" runs S seconds, "touch X Y" and "swipe X1 Y1 X2 Y2" press and
// release the mouse. A dialog reads its own answer, yes or no, as the next line.
using System;
using System.Globalization;
using UnityEngine;

static class Program {
	static float Number(string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Main() {
		Scenes.Register();
		Application.LoadLevel("Title");
		Host.Step();
		string line;
		while (!Host.Quitting && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "wait" && words.Length == 2) {
				Host.Run(Number(words[1]));
			} else if ((words[0] == "touch" && words.Length == 3) || (words[0] == "swipe" && words.Length == 5)) {
				// A touch releases where it pressed; a swipe at its second point.
				int release = words.Length - 2;
				Host.PressMouse(Number(words[1]), Number(words[2]));
				Host.Step();
				Host.ReleaseMouse(Number(words[release]), Number(words[release + 1]));
				Host.Step();
			} else if (GameObject.Find(words[0]) == null) {
				Console.WriteLine(words[0] + ": no such button on the screen");
			} else if (!Host.Tap(words[0])) {
				Console.WriteLine(words[0] + ": takes no tap");
			} else {
				Host.Step();
			}
		}
	}
}
