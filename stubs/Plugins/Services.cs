// Stand-ins for the game's outside services, none of which is reached from here: the network
// service's message queue (PhotonNetwork), the phone's share sheet (SocialConnector), the native
// dialog (DialogManager, answered on standard input), the sign-in and leaderboard service
// (SocialPlayManager) and analytics (FlurryManager). Each prints what a device would show or send.
using System;
using System.IO;

public static class PhotonNetwork {
	public static bool isMessageQueueRunning = true;
}

public static class SocialConnector {
	public static void Share(string text, string url, string textureUrl) {
		Console.WriteLine("shared: " + text + " " + url + " " + textureUrl + " (" + new FileInfo(textureUrl).Length + " bytes)");
	}
}

public class DialogManager {
	internal static DialogManager s_instance;
	string m_decide = "Yes";
	string m_cancel = "No";
	int m_lastId;

	public static DialogManager Instance {
		get { return s_instance ?? (s_instance = new DialogManager()); }
	}

	public void SetLabel(string decide, string cancel, string close) {
		m_decide = decide;
		m_cancel = cancel;
	}

	/// <summary>Shows the question and reads the answer, yes or no, as a line of standard input.</summary>
	public int ShowSelectDialog(string message, Action<bool> callback) {
		Console.WriteLine("dialog: " + message + " [" + m_decide + " / " + m_cancel + "]");
		string answer = Console.ReadLine();
		callback(answer != null && answer.Trim().Equals("yes", StringComparison.OrdinalIgnoreCase));
		return ++m_lastId;
	}
}

public class SocialPlayManager {
	internal static SocialPlayManager s_instance;

	public static SocialPlayManager Instance {
		get { return s_instance ?? (s_instance = new SocialPlayManager()); }
	}

	public bool IsInit { get; private set; }

	public bool IsGPSLogin { get; private set; }

	public void Authenticate(Action<bool> callback) {
		IsInit = true;
		IsGPSLogin = true;
		Console.WriteLine("signed in");
		if (callback != null) callback(true);
	}

	public void SignOut() {
		IsGPSLogin = false;
		Console.WriteLine("signed out");
	}

	public void ReportScore(int board, long score, Action<bool> callback) {
		Console.WriteLine("leaderboard " + board + " score reported: " + score);
		if (callback != null) callback(true);
	}
}

public static class FlurryManager {
	public static void logEvent(string eventName) {
		Console.WriteLine("analytics event: " + eventName);
	}
}
