/*
 * Drives the title scene through the Game and Host test helpers and checks both the scene objects
 * and a captured text log. Game.Start loads the scene and returns a StringWriter that collects log
 * lines for sounds, analytics events, banners, dialogs and scene loads. Host advances simulated
 * time with Run and Step, and feeds taps and mouse input. Game.Answer queues replies for later
 * confirmation dialogs. Each test starts a fresh game and asserts on log text, component flags,
 * alphas, positions or iTween times.
 */
using UnityEngine;
using UnityEngine.UI;
using Title;
using Xunit;

public class TitleTests {
	/// <summary>
	/// Reads the alpha of the Image reached by walking path under the named parent object.
	/// </summary>
	static float Alpha(string parent, params string[] path) {
		return Game.Child<Image>(parent, path).color.a;
	}

	[Fact]
	public void TitleOpensWithOpeningSignInAndTutorialFade() {
		// Without Game.TutorialDone the Plus and Multi buttons start with both the Image and the
		// Button disabled.
		string output = Game.Start().ToString();
		Assert.Contains("sound: opening at volume 1", output);
		Assert.Contains("signed in", output);
		Assert.True(SocialPlayManager.Instance.IsInit);
		Assert.Equal(60, Application.targetFrameRate);
		foreach (string button in new[] { "PlusButton", "MultiButton" }) {
			Assert.False(Game.Child<Image>("TitleFrontCanvas", button).enabled);
			Assert.False(Game.Child<Button>("TitleFrontCanvas", button).enabled);
		}
		// The Image2 alpha is still 1 at 1.9 s, but by 3.9 s the Image2/Image3 pairs and
		// Cube2/Cube3 have all dropped to 0.14–0.21 while Cube1 stays fully opaque.
		Host.Run(1.9f);
		Assert.Equal(1f, Alpha("TitleFrontCanvas", "CanvasGroup", "Image2"));
		Host.Run(2f);
		foreach (float alpha in new[] {
			Alpha("TitleFrontCanvas", "CanvasGroup", "Image2"), Alpha("TitleFrontCanvas", "CanvasGroup", "Image3"),
			Alpha("TitleBackCanvas", "WireBox", "Image2"), Alpha("TitleBackCanvas", "WireBox", "Image3"),
			Game.Child<MeshRenderer>("UICamera", "Cube2").material.color.a, Game.Child<MeshRenderer>("UICamera", "Cube3").material.color.a }) {
			Assert.InRange(alpha, 0.14f, 0.21f);
		}
		Assert.Equal(1f, Game.Child<MeshRenderer>("UICamera", "Cube1").material.color.a);
	}

	[Fact]
	public void DoneTutorialLeavesButtonsAndImagesAlone() {
		// With the tutorial done, the same 4 s leaves the Multi button enabled and Image2 at full
		// alpha, so no fade runs.
		Game.Start(Game.TutorialDone);
		Host.Run(4f);
		Assert.True(Game.Child<Button>("TitleFrontCanvas", "MultiButton").enabled);
		Assert.Equal(1f, Alpha("TitleBackCanvas", "WireBox", "Image2"));
	}

	[Fact]
	public void BannerIsMadeOnceAndShownOnlyOnReturn() {
		var output = Game.Start();
		// On the first start a banner exists but none is shown; reloading Title shows it and does
		// not add a second banner or a second sign-in.
		Assert.DoesNotContain("shown at", output.ToString());
		Assert.Single(AdmobContainer.Instance.GetBannerLists());
		Application.LoadLevel("Title");
		Host.Step();
		string text = output.ToString();
		Assert.Contains("banner ADMOB_BANNER_UNIT_ID shown at Bottom", text);
		Assert.Single(AdmobContainer.Instance.GetBannerLists());
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(text, "signed in"));
		// Clearing the builder leaves the hide call as the only line to compare.
		output.GetStringBuilder().Clear();
		Game.Find<AdmobTitleCheckFirst>("AdMobManager").HideTitleBanner();
		Assert.Equal("banner ADMOB_BANNER_UNIT_ID hidden", output.ToString().Trim());
	}

	[Theory]
	[InlineData("ClassicButton", "Top_Classic_Tap", "BGM", "MainClassic", "Cube1")]
	[InlineData("PlusButton", "Top_Plus_Tap", "endlessBGM", "MainEndress", "Cube2")]
	[InlineData("MultiButton", "Top_Multi_Tap", "endlessBGM", "MainMultiplayer", "Cube3")]
	public void ModeSelectLoadsItsSceneOnce(string button, string analytics, string bgm, string scene, string cube) {
		var output = Game.Start(Game.TutorialDone);
		Assert.True(Host.Tap(button));
		// The slice [^5..] takes the last five log lines, so this also fixes their order:
		// analytics, banner hide, the two music loops with the Rhythm track at volume 0, then the
		// button sound.
		Assert.Equal(new[] {
			"analytics event: " + analytics, "banner ADMOB_BANNER_UNIT_ID hidden", "sound: " + bgm + " (loop) at volume 1",
			"sound: " + bgm + "Rhythm (loop) at volume 0", "sound: button at volume 1" },
			output.ToString().Trim().Split('\n')[^5..]);
		Assert.Equal(1f, Game.Child<iTween>("UICamera", cube).time);
		// A second tap after a mode is chosen returns false, which blocks a double selection.
		Assert.False(Host.Tap("ClassicButton"));
		// Only the multiplayer path pauses the Photon message queue, and the queue is running
		// again once the scene has loaded a second later.
		Assert.Equal(button == "MultiButton", !PhotonNetwork.isMessageQueueRunning);
		Host.Run(1f);
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(output.ToString(), "scene loaded: Main"));
		Assert.Contains("scene loaded: " + scene, output.ToString());
		Assert.True(PhotonNetwork.isMessageQueueRunning);
	}

	[Fact]
	public void QuitAsksAndOnlyYesQuits() {
		var output = Game.Start();
		// Answers are consumed in order: "no" for the first dialog and "yes" for the second.
		Game.Answer("no\nyes\n");
		Assert.True(Host.Tap("QuitButton"));
		Assert.False(Host.Quitting);
		Assert.Contains("dialog: Quit game? [Yes / No]", output.ToString());
		Host.Tap("QuitButton");
		Assert.True(Host.Quitting);
		Assert.Contains("application quit", output.ToString());
	}

	[Fact]
	public void SettingsPanelOpensShowsCreditsAndCloses() {
		Game.Start();
		SettingCanvasContorol settings = Game.Find<SettingCanvasContorol>("SettingCanvas");
		Host.Tap("SettingButton");
		// Opening settings removes Cube1, disables both title canvases and blocks the mode buttons
		// until the panel closes.
		Assert.Null(GameObject.Find("Cube1"));
		Assert.False(Game.Find<Canvas>("TitleFrontCanvas").enabled);
		Assert.False(Game.Find<Canvas>("TitleBackCanvas").enabled);
		Assert.True(Game.Find<Button>("Logout").enabled);
		Assert.Null(GameObject.Find("ScrollView"));
		Assert.Equal(SettingCanvasContorol.GameStatus.STAT_SETTING, settings.Status);
		Assert.False(Host.Tap("ClassicButton"));
		Host.Tap("CreditButton");
		Assert.NotNull(GameObject.Find("ScrollView"));
		Assert.Null(GameObject.Find("CreditButton"));
		Assert.Equal(SettingCanvasContorol.GameStatus.STAT_CREDIT, settings.Status);
		// From credits, SettingButton steps back to the settings view, and a second tap returns to
		// the title with status STAT_NULL.
		Host.Tap("SettingButton");
		Assert.NotNull(GameObject.Find("CreditButton"));
		Assert.Null(GameObject.Find("ScrollView"));
		Host.Tap("SettingButton");
		Assert.NotNull(GameObject.Find("Cube1"));
		Assert.True(Game.Find<Canvas>("TitleFrontCanvas").enabled);
		Assert.Null(GameObject.Find("CreditButton"));
		Assert.Equal(SettingCanvasContorol.GameStatus.STAT_NULL, settings.Status);
	}

	[Fact]
	public void SettingsLinksOpenTheirPages() {
		var output = Game.Start();
		Host.Tap("SettingButton");
		output.GetStringBuilder().Clear();
		Host.Tap("PremiumButton");
		Host.Tap("PrivacyPolicyButton");
		Host.Tap("CommercialCodeButton");
		// CommercialCodeButton logs only its tap sound; the other two links log a sound and then
		// open a URL, and Premium logs an analytics event first.
		Assert.Equal(new[] {
			"analytics event: Premium_Clasic", "sound: tap at volume 1", "URL opened: " + Util.Instance.PREMIUM_STORE_URL,
			"sound: tap at volume 1", "URL opened: " + Util.Instance.PRIVACY_POLICY_URL, "sound: tap at volume 1" },
			output.ToString().Trim().Split('\n'));
	}

	[Fact]
	public void LogoutSignsOutOnlyOnYesAndStaysHidden() {
		Game.Start();
		Host.Tap("SettingButton");
		// The first Logout is answered "no" and keeps the sign-in; the second, "yes", signs out,
		// and after a close and reopen the Logout button is gone.
		Game.Answer("no\nyes\n");
		Host.Tap("Logout");
		Assert.True(SocialPlayManager.Instance.IsGPSLogin);
		Assert.NotNull(GameObject.Find("Logout"));
		Host.Tap("Logout");
		Assert.False(SocialPlayManager.Instance.IsGPSLogin);
		Host.Tap("SettingButton");
		Host.Tap("SettingButton");
		Assert.Null(GameObject.Find("Logout"));
	}

	[Fact]
	public void TapPlacesAnEffectForOneSecondButSwipeAndLongPressDoNot() {
		Game.Start();
		// A 10 px move between press and release still counts as a tap, and the effect is placed
		// at the release point at depth 2500.
		Host.PressMouse(540, 960);
		Host.Step();
		Host.ReleaseMouse(550, 970);
		Host.Step();
		GameObject effect = GameObject.Find("TapEffect(Clone)");
		Vector3 expected = Game.Find<Camera>("UICamera").ScreenToWorldPoint(new Vector3(550, 970, 2500));
		Assert.Equal(expected.x, effect.transform.position.x, 3);
		Assert.Equal(2500f, effect.transform.position.z, 3);
		// The effect is destroyed within about one second.
		Host.Run(1.02f);
		Assert.Null(GameObject.Find("TapEffect(Clone)"));
		// A 100 px drag and a 0.3 s hold each produce no effect.
		Host.PressMouse(100, 100);
		Host.Step();
		Host.ReleaseMouse(200, 100);
		Host.Step();
		Host.PressMouse(100, 100);
		Host.Run(0.3f);
		Host.ReleaseMouse(100, 100);
		Host.Step();
		Assert.Equal(0, Game.Count("TapEffect(Clone)"));
	}

	[Fact]
	public void VideoAdIsShownWhenReady() {
		System.IO.StringWriter output = Game.Start();
		// After one second exactly one video ad has been shown for the configured id.
		Host.Run(1f);
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(output.ToString(), "video ad shown for " + Util.Instance.UNITYADS_ID));
	}

	[Fact]
	public void TitleCameraEasesToAPoseAndHome() {
		Game.Start();
		Title.CameraControl camera = Game.Find<Title.CameraControl>("Main Camera");
		Vector3 start = camera.transform.position;
		// For a 1 s move of +100 on z, z is about +50 at 0.5 s, and yaw reaches 140 once the move
		// ends.
		camera.StartCoroutine(camera.MoveTo(start + new Vector3(0, 0, 100), Quaternion.Euler(30, 140, 0), 1f));
		Host.Run(0.5f);
		Assert.Equal(start.z + 50, camera.transform.position.z, 0);
		Assert.InRange(camera.transform.rotation.eulerAngles.y, 55f, 65f);
		Host.Run(0.6f);
		Assert.Equal(140f, camera.transform.rotation.eulerAngles.y, 2);
		camera.StartCoroutine(camera.MoveToHome(0.5f));
		Host.Run(0.6f);
		// MoveToHome ends at (-460, 0, -500) with yaw 50.
		Assert.Equal(new[] { -460f, 0f, -500f }, new[] { camera.transform.position.x, camera.transform.position.y, camera.transform.position.z });
		Assert.Equal(50f, camera.transform.rotation.eulerAngles.y, 2);
	}

	[Fact]
	public void EffectsFadeRotateAndSetCubeTimes() {
		Game.Start();
		CanvasGroupFade fade = Game.Child<CanvasGroupFade>("TitleFrontCanvas", "CanvasGroup");
		Host.Run(0.5f);
		// The canvas group fades in over about one second, so it is near 0.5 at 0.5 s and exactly
		// 1 at 1.1 s.
		Assert.InRange(fade.Alpha, 0.45f, 0.55f);
		Host.Run(0.6f);
		Assert.Equal(1f, fade.Alpha);
		fade.Alpha = 0.6f;
		// FadeOut from 0.6 over 2 s gives about 0.3 after 1 s, which matches a linear ramp, and
		// ends at exactly 0.
		fade.StartCoroutine(fade.FadeOut(2f));
		Host.Run(1f);
		Assert.InRange(fade.Alpha, 0.28f, 0.32f);
		Host.Run(1.05f);
		Assert.Equal(0f, fade.Alpha);
		// Starting FadeOut when alpha is already 0 finishes at once and leaves alpha at 0.
		Assert.True(fade.StartCoroutine(fade.FadeOut(2f)).m_done);
		Assert.Equal(0f, fade.Alpha);
		float z = Game.Find<RotateImage>("WireBox").transform.rotation.eulerAngles.z;
		Host.Run(1f);
		// Over one second the WireBox z angle changes by -6 degrees, written modulo 360 as 354.
		Assert.Equal(354f, (Game.Find<RotateImage>("WireBox").transform.rotation.eulerAngles.z - z + 360f) % 360f, 1);
		GameObject cube = GameObject.Find("Cube1");
		// The click effect sets an iTween time of 1, and the default rotation sets 8.
		CubeRotationEffect.CubeOnClickEffect(cube);
		Assert.Equal(1f, cube.GetComponent<iTween>().time);
		CubeRotationEffect.CubeRotateDefault(cube);
		Assert.Equal(8f, cube.GetComponent<iTween>().time);
	}

	[Fact]
	public void OnlyTheFirstSingletonsLiveOnAfterASceneLoad() {
		Game.Start();
		// Reloading Title keeps the same singleton instances by reference and exactly one object
		// of each, and the title canvas is not duplicated.
		Object[] first = { Util.Instance, AdmobContainer.Instance, SoundManager.Instance, FadeManager.Instance };
		Application.LoadLevel("Title");
		Host.Step();
		Assert.Equal(first, new Object[] { Util.Instance, AdmobContainer.Instance, SoundManager.Instance, FadeManager.Instance });
		foreach (string name in new[] { "Util", "AdmobContainer", "SoundManager", "FadeManager" }) Assert.Equal(1, Game.Count(name));
		Assert.Equal(1, Game.Count("TitleFrontCanvas"));
	}
}
