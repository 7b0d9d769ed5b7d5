using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays the clips by name, each on an AudioSource of its own, so that a BGM and its rhythm
/// track loop together.
/// </summary>
public class SoundManager : SingletonMonoBehaviour<SoundManager> {

	public AudioClip[] clips;

	private Dictionary<string, AudioSource> m_sources = new Dictionary<string, AudioSource>();

	// Only the first instance survives scene loads, the way Util does.
	void Awake() {
		if(this != Instance) {
			Destroy(this.gameObject);
			return;
		}
		DontDestroyOnLoad(this.gameObject);
	}

	public void Play(string name, bool loop, bool stopOthers = false, float volume = 1.0f) {
		AudioClip clip = System.Array.Find(clips, c => c.name == name);
		if (clip == null) {
			Debug.Log("no clip " + name);
			return;
		}
		if (stopOthers) {
			foreach (AudioSource other in m_sources.Values) other.Stop();
		}
		AudioSource source;
		if (!m_sources.TryGetValue(name, out source)) {
			source = gameObject.AddComponent<AudioSource>();
			m_sources[name] = source;
		}
		source.clip = clip;
		source.loop = loop;
		source.volume = volume;
		source.Play();
	}
}
