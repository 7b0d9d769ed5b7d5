/*
 * Fades a sibling CanvasGroup up from 0 and then pulses it each frame while isBlink stays true,
 * timing from Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace Endless {
public class CanvasGroupBlink : MonoBehaviour {
	
	float m_time;
	CanvasGroup m_canvasGroup;
	public bool isBlink;
	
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
		isBlink = true;
		StartCoroutine("Blink");
	}
	
	void Update () {
	}
	
	IEnumerator Blink() {
		while (isBlink) {
			m_canvasGroup.alpha = BlinkAlpha();
			yield return null;
		}
	}

	float BlinkAlpha () {
		// With the defaults, t=2 gives about 0.15, t=4 gives 0.3 from the second branch, and after
		// t=5 alpha swings between 0.5 and 1 about every 2.1 s.
		if (Time.time - m_time < FADE_IN_TIME1) {
			return (Time.time - m_time) / 13.3F;
		} else if (Time.time - m_time < FADE_IN_TIME2) {
			return (Time.time - m_time - FADE_IN_TIME1) * 0.8F + 0.3F;
		}
		return Mathf.Sin((Time.time - m_time - 4.6F)* 3) * BLINK_ALPHA + (1 - BLINK_ALPHA);
	}
}}
