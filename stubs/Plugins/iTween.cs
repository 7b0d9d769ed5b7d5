// Stand-in for iTween (a tween plug-in): the component's time, Hash, ValueTo tweening a float with
// easeInCubic and sending onupdate and oncomplete, and StopByName. Other tweens are not rebuilt.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType {
		easeInCubic
	}

	public float time = 1f;

	string m_name;
	bool m_isValueTo;
	float m_from;
	float m_to;
	float m_elapsed;
	GameObject m_onUpdateTarget;
	string m_onUpdate;
	GameObject m_onCompleteTarget;
	string m_onComplete;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Tweens from "from" to "to" over "time", easeInCubic, on a tween component of its own.</summary>
	public static void ValueTo(GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.m_isValueTo = true;
		tween.m_name = (string)args["name"];
		tween.m_from = (float)args["from"];
		tween.m_to = (float)args["to"];
		tween.time = (float)args["time"];
		tween.m_onUpdateTarget = (GameObject)args["onupdatetarget"] ?? target;
		tween.m_onUpdate = (string)args["onupdate"];
		tween.m_onCompleteTarget = (GameObject)args["oncompletetarget"] ?? target;
		tween.m_onComplete = (string)args["oncomplete"];
	}

	public static void StopByName(GameObject target, string name) {
		foreach (iTween tween in target.GetComponents<iTween>()) {
			if (tween.m_name != name) continue;
			tween.enabled = false;
			Destroy(tween);
		}
	}

	void Update() {
		if (!m_isValueTo) return;
		m_elapsed += Time.deltaTime;
		float t = Mathf.Clamp01(m_elapsed / time);
		if (m_onUpdate != null) m_onUpdateTarget.SendMessage(m_onUpdate, m_from + (m_to - m_from) * t * t * t);
		if (t < 1f) return;
		enabled = false;
		Destroy(this);
		if (m_onComplete != null) m_onCompleteTarget.SendMessage(m_onComplete);
	}
}
