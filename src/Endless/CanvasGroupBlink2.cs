/*
 * Drives a sibling CanvasGroup's alpha from Update each frame: a slow rise from 0, a steep ramp,
 * then an endless pulse.
 */
using UnityEngine;
using System.Collections;

namespace Endless {
public class CanvasGroupBlink2 : MonoBehaviour {
	
	float m_time;
	CanvasGroup m_canvasGroup;
	
	public float FADE_IN_TIME1 = 4;
	public float FADE_IN_TIME2 = 5;
	public float BLINK_ALPHA = 0.25F;
	
	// Use this for initialization
	void Awake () {
		m_time = Time.time;
		m_canvasGroup = GetComponent<CanvasGroup>();
	}
	
	void Start () {
		m_canvasGroup.alpha = 0;
	}
	
	// Update is called once per frame
	void Update () {
		m_canvasGroup.alpha = BlinkAlpha();
	}
	
	IEnumerator Blink() {
		while (true) {
			m_canvasGroup.alpha = BlinkAlpha();
			yield return null;
		}
	}

	float BlinkAlpha () {
		// With the defaults, t=4 gives 0.5, and after t=5 alpha swings between 0.5 and 1 about
		// every 1.26 s.
		if (Time.time - m_time < FADE_IN_TIME1) {
			return (Time.time - m_time) / 13.3F;
		} else if (Time.time - m_time < FADE_IN_TIME2) {
			return (Time.time - m_time - FADE_IN_TIME1) * 1.2F + 0.5F;
		}
		return Mathf.Sin((Time.time - m_time - 4.9F)* 5) * BLINK_ALPHA + (1 - BLINK_ALPHA);
	}
	
}}
