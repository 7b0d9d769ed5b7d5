/*
 * Fades a sibling CanvasGroup's alpha in or out over a set number of seconds, optionally starting
 * either fade on Start.
 */
using UnityEngine;
using System.Collections;

public class CanvasGroupFade : MonoBehaviour {

	public bool m_startWithFadeIn = false;
	public bool m_startWithFadeOut = false;
	public float m_fadeTime;
	
	CanvasGroup m_canvasGroup;
	
	void Awake () {
		m_canvasGroup = GetComponent<CanvasGroup>();
	}
	
	// Use this for initialization
	void Start () {
		if (m_startWithFadeIn) {
			StartCoroutine("FadeIn", m_fadeTime);
		}
		
		if (m_startWithFadeOut) {
			StartCoroutine("FadeOut", m_fadeTime);
		}
	}

	public float Alpha {
		get {
			return m_canvasGroup.alpha;
		}
		set {
			m_canvasGroup.alpha = value;
		}
	}
	
	public IEnumerator FadeIn (float time) {
		while (m_canvasGroup.alpha < 1) {
			// Adds 1/time per second, so from 0 it reaches 1 after about time seconds.
			m_canvasGroup.alpha += Time.deltaTime / time;
			yield return null;
		}
	}
	
	public IEnumerator FadeOut (float time) {
		var currentAlpha = m_canvasGroup.alpha;
		while (m_canvasGroup.alpha > 0) {
			// Scales the step by the starting alpha so any start reaches 0 in about time seconds,
			// e.g. 0.5 over 2 s drops 0.25 per second.
			m_canvasGroup.alpha -= currentAlpha * Time.deltaTime / time;
			yield return null;
		}
	}
}
