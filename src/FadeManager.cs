using UnityEngine;
using System.Collections;

/// <summary>
/// Fades the screen out, loads the next scene and fades back in. It lives on across the load, so
/// the fade-in runs in the new scene.
/// </summary>
public class FadeManager : SingletonMonoBehaviour<FadeManager> {

	// 0 is clear, 1 is fully dark.
	private float fadeAlpha = 0;

	void Awake() {
		if(this != Instance) {
			Destroy(this.gameObject);
			return;
		}
		DontDestroyOnLoad(this.gameObject);
	}

	public void LoadLevel(string scene, float interval, float delay) {
		StartCoroutine(TransScene(scene, interval, delay));
	}

	IEnumerator TransScene(string scene, float interval, float delay) {
		yield return new WaitForSeconds(delay);
		float time = 0;
		while (time <= interval) {
			fadeAlpha = Mathf.Lerp(0f, 1f, time / interval);
			time += Time.deltaTime;
			yield return null;
		}
		Application.LoadLevel(scene);
		time = 0;
		while (time <= interval) {
			fadeAlpha = Mathf.Lerp(1f, 0f, time / interval);
			time += Time.deltaTime;
			yield return null;
		}
	}
}
