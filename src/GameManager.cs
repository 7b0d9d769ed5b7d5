using UnityEngine;

/// <summary>
/// The game's one-time set-up, run from Title.CameraControl.Awake before any Start.
/// </summary>
public class GameManager {

	private static GameManager instance;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager();
			}
			return instance;
		}
	}

	public void Init() {
		// The per-frame code (RotateImage, the tutorial fade) assumes 60 frames a second.
		Application.targetFrameRate = 60;
	}
}
