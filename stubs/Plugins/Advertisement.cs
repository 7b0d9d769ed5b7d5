// Stand-in for the video ad SDK (UnityEngine.Advertisements): an ad is ready once the SDK is
// initialized, and showing it prints a line; the next ad is ready again at once, as the SDK loads
// one after another. No ad service is reached.
using System;

namespace UnityEngine.Advertisements {
	public class ShowOptions {
	}

	public static class Advertisement {
		static string s_gameId;
		static bool s_ready;

		public static void Initialize(string appId, bool testMode) {
			s_gameId = appId;
			s_ready = true;
		}

		public static bool isReady() {
			return s_ready;
		}

		public static void Show(string zoneId, ShowOptions options) {
			if (!s_ready) return;
			Console.WriteLine("video ad shown for " + s_gameId);
		}

		internal static void Reset() {
			s_gameId = null;
			s_ready = false;
		}
	}
}
