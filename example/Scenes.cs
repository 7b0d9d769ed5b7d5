// The engine's part for the scenes. Engine scenes are not written as files: each scene's objects
// are built here with the components and the values that the scene would set, and blank
// placeholders stand for art and sound. MainClassic has none of its scripts here and loads empty.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Title;
using Endless;
using Multiplayer;

/// <summary>
/// Holds one builder per scene. Host.LoadLevel holds back every Awake while a builder runs, so all
/// objects and fields set here exist before any script's Awake.
/// </summary>
public static class Scenes {
	public static void Register() {
		Host.RegisterScene("Title", BuildTitle);
		// Host.LoadLevel looks these keys up by exact name. A name with no builder still clears
		// the scene's root objects and builds nothing.
		Host.RegisterScene("MainEndress", BuildEndless);
		Host.RegisterScene("MainMultiplayer", BuildMultiplayer);
	}

	static GameObject Make(string name, GameObject parent = null) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// The example's input finds a button by the name given here, and Host.Tap invokes the listener
	/// added here.
	/// </summary>
	static Button MakeButton(string name, GameObject parent, Action onClick) {
		GameObject go = Make(name, parent);
		go.AddComponent<Image>();
		Button button = go.AddComponent<Button>();
		button.onClick.AddListener(onClick);
		return button;
	}

	static Text MakeText(string name, GameObject parent, string text = "") {
		Text label = Make(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Each placeholder carries only its name. For example, Blank&lt;AudioClip&gt;("opening",
	/// "button") gives two clips named opening and button, and SoundManager.Play matches on that
	/// name alone.
	/// </summary>
	static T[] Blank<T>(params string[] names) where T : UnityEngine.Object, new() {
		return names.Select(name => new T { name = name }).ToArray();
	}

	// The engine sets a scene's serialized fields by name.
	static void Set(object component, string field, object value) {
		// Type.GetField with a bare name finds only public fields. A misspelt or non-public field
		// gives null, and SetValue then throws NullReferenceException.
		component.GetType().GetField(field).SetValue(component, value);
	}

	static GameObject MakeCube(string name, GameObject parent) {
		GameObject cube = Make(name, parent);
		cube.AddComponent<MeshRenderer>();
		cube.AddComponent<iTween>();
		CubeRotationEffect.CubeRotateDefault(cube);
		return cube;
	}

	/// <summary>
	/// The kept singletons come first. When Title is loaded again, the new SoundManager and
	/// FadeManager find the kept ones as Instance and destroy themselves in Awake.
	/// </summary>
	static void BuildTitle() {
		Make("Util").AddComponent<Util>();
		Make("AdmobContainer").AddComponent<AdmobContainer>();
		// SoundManager.Play looks clips up by these names. A name missing here only logs "no
		// clip".
		Make("SoundManager").AddComponent<SoundManager>().clips = Blank<AudioClip>("opening", "button", "tap", "BGM", "BGMRhythm", "endlessBGM", "endlessBGMRhythm");
		Make("FadeManager").AddComponent<FadeManager>();
		Make("UnityAds").AddComponent<UnityAds>();
		GameObject admob = Make("AdMobManager");
		admob.AddComponent<AdMobManager>();
		admob.AddComponent<AdmobTitleCheckFirst>();

		GameObject mainCamera = Make("Main Camera");
		// Camera.main returns the first enabled camera with this tag, so the UICamera below, which
		// has no tag, is not picked.
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		Title.CameraControl cameraControl = mainCamera.AddComponent<Title.CameraControl>();
		// initPosition and initRotation are read before any Awake runs, so they hold the
		// component's field initial values.
		mainCamera.transform.position = cameraControl.initPosition;
		mainCamera.transform.rotation = Quaternion.Euler(cameraControl.initRotation);

		GameObject uiCamera = Make("UICamera");
		uiCamera.AddComponent<Camera>();
		GameObject[] cubes = { MakeCube("Cube1", uiCamera), MakeCube("Cube2", uiCamera), MakeCube("Cube3", uiCamera) };
		Make("TapEffectControl").AddComponent<TapEffectControl>().tapEffectPrefab = Make("TapEffect");

		GameObject back = Make("TitleBackCanvas");
		back.AddComponent<Canvas>();
		GameObject wireBox = Make("WireBox", back);
		wireBox.AddComponent<RotateImage>();
		Make("Image2", wireBox).AddComponent<Image>();
		Make("Image3", wireBox).AddComponent<Image>();

		GameObject front = Make("TitleFrontCanvas");
		front.AddComponent<Canvas>();
		FrontCanvasControl control = front.AddComponent<FrontCanvasControl>();
		// Host.Tap checks the nearest ancestor Canvas and its raycaster. Disabling this raycaster
		// stops taps on the four title buttons, while the SettingCanvas buttons, which have their
		// own raycaster, still take taps.
		control.titleRaycaster = front.AddComponent<GraphicRaycaster>();
		// The cube order follows the buttons: Cube1 is classic, Cube2 endless and Cube3
		// multiplayer.
		control.classicCube = cubes[0];
		control.endlessCube = cubes[1];
		control.multiCube = cubes[2];
		MakeButton("ClassicButton", front, control.OnStartClassic);
		MakeButton("PlusButton", front, control.OnStartEndress);
		MakeButton("MultiButton", front, control.OnStartMultiplayer);
		MakeButton("QuitButton", front, control.ShowGameEndConfirmDialog);
		GameObject images = Make("CanvasGroup", front);
		// Alpha 0 is the start point for the one-second fade-in set on CanvasGroupFade below.
		images.AddComponent<CanvasGroup>().alpha = 0;
		CanvasGroupFade fade = images.AddComponent<CanvasGroupFade>();
		fade.m_startWithFadeIn = true;
		fade.m_fadeTime = 1F;
		Make("Image2", images).AddComponent<Image>();
		Make("Image3", images).AddComponent<Image>();

		GameObject setting = Make("SettingCanvas");
		setting.AddComponent<Canvas>();
		setting.AddComponent<GraphicRaycaster>();
		SettingCanvasContorol settings = setting.AddComponent<SettingCanvasContorol>();
		MakeButton("SettingButton", setting, settings.OnSetting);
		GameObject panel = Make("CanvasGroup", setting);
		// This group has no Canvas of its own, so Host.Tap walks past it to SettingCanvas and that
		// canvas's raycaster.
		panel.AddComponent<CanvasGroup>();
		MakeButton("CreditButton", panel, settings.OnCredit);
		MakeButton("PremiumButton", panel, settings.OnStorePopup);
		MakeButton("PrivacyPolicyButton", panel, settings.OnPrivacyPolicy);
		MakeButton("CommercialCodeButton", panel, settings.OnCommercialCode);
		// MakeButton returns the Button, so its gameObject becomes the parent of the Logout text.
		MakeText("LogoutText", MakeButton("Logout", panel, settings.OnLogout).gameObject, "Logout");
		// The Awake pass that follows the build skips an inactive object.
		Make("ScrollView", setting).SetActive(false);
	}

	static void BuildEndless() {
		GameObject canvas = Make("EndlessCanvas");
		canvas.AddComponent<Canvas>();
		GameObject blink = Make("BlinkPanel", canvas);
		blink.AddComponent<CanvasGroup>();
		blink.AddComponent<CanvasGroupBlink>();
		GameObject blink2 = Make("BlinkPanel2", canvas);
		blink2.AddComponent<CanvasGroup>();
		blink2.AddComponent<CanvasGroupBlink2>();
		GameObject bar = Make("ClearProgressBar", canvas);
		bar.AddComponent<Image>();
		// The six sprites are named progress0 to progress5, in that order.
		bar.AddComponent<ClearProgressBar>().progressSprites = Blank<Sprite>("progress0", "progress1", "progress2", "progress3", "progress4", "progress5");
		sharepostcard share = canvas.AddComponent<sharepostcard>();
		MakeButton("ShareButton", canvas, share.OnShareButton);
	}

	static void BuildMultiplayer() {
		// MapControl.Awake reads this object's rotation through m_mapGO, which is set near the end
		// of this method. That works only because Awake runs after the whole build.
		GameObject map = Make("Map");
		GameObject speedUpEffect = Make("SpeedUpEffect");
		speedUpEffect.SetActive(false);

		GameObject home = Make("HomeFrontCanvas");
		home.AddComponent<Canvas>();
		home.AddComponent<HomeFrontCanvasControl>();
		GameObject game = Make("GameFrontCanvas");
		game.AddComponent<Canvas>();
		game.AddComponent<GameFrontCanvasControl>();
		MakeText("NowTime", game, "00:00,00");
		Text debugSpeed = MakeText("DebugSpeed", game);

		GameObject end = Make("GameEndFrontCanvas");
		end.AddComponent<Canvas>();
		end.AddComponent<GameEndFrontCanvasControl>();
		GameObject record = Make("RECORD", end);
		GameObject failed = Make("Failed", end);
		failed.SetActive(false);
		GameObject bestTimeImage = Make("BestTimeImage", record);
		Text bestTime = MakeText("BestTime", bestTimeImage);
		GameObject newRecordImage = Make("NewRECORDImage", record);
		Text newTime = MakeText("NewTime", newRecordImage);
		newRecordImage.SetActive(false);
		Text bonusCoin = MakeText("BonusCoin", end, "0");
		MakeText("GPPOINT", end, "0");

		GameObject mainCamera = Make("Main Camera");
		// GameFrontCanvasControl.Awake reaches ScoreControl through Camera.main, so this camera
		// needs both the tag and the ScoreControl.
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		// GameControl.Awake gets ScoreControl from this object. Adding ScoreControl on the next
		// line is enough, since Awake waits for the whole build.
		mainCamera.AddComponent<GameControl>();
		ScoreControl score = mainCamera.AddComponent<ScoreControl>();
		// For i = 2, this makes No2 and the PlayerName2 and PlayerTime2 texts under RECORD, each
		// with a disabled Animator. It then sets them into ScoreControl's fields No2,
		// g_PlayerName2, PlayerName2, g_PlayerTime2 and PlayerTime2.
		for (int i = 1; i <= 5; i++) {
			GameObject no = Make("No" + i, record);
			no.AddComponent<Animator>().enabled = false;
			Text name = MakeText("PlayerName" + i, record);
			name.gameObject.AddComponent<Animator>().enabled = false;
			Text time = MakeText("PlayerTime" + i, record);
			time.gameObject.AddComponent<Animator>().enabled = false;
			Set(score, "No" + i, no);
			Set(score, "g_PlayerName" + i, name.gameObject);
			Set(score, "PlayerName" + i, name);
			Set(score, "g_PlayerTime" + i, time.gameObject);
			Set(score, "PlayerTime" + i, time);
		}
		score.NewRECORDImage = newRecordImage;
		score.NewTime = newTime;
		score.BestTimeImage = bestTimeImage;
		score.BestTime = bestTime;
		score.BonusCoin = bonusCoin;
		score.Failed = failed;
		score.RECORD = record;
		Multiplayer.CameraControl cameraControl = mainCamera.AddComponent<Multiplayer.CameraControl>();
		cameraControl.m_speedUpEffectGO = speedUpEffect;
		cameraControl.debugSpeedLabel = debugSpeed;
		mainCamera.transform.position = cameraControl.initPosition;
		mainCamera.transform.rotation = Quaternion.Euler(cameraControl.initRotation);
		mainCamera.AddComponent<ComboControl>();
		mainCamera.AddComponent<MapControl>().m_mapGO = map;
		GameNetHandle net = mainCamera.AddComponent<GameNetHandle>();
		// This sets playerName0 to "Player1" through playerName4 to "Player5".
		for (int i = 0; i < 5; i++) Set(net, "playerName" + i, "Player" + (i + 1));
		mainCamera.AddComponent<CoinControl>();
	}
}
