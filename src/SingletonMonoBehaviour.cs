using UnityEngine;

/// <summary>
/// Instance is the one component of T in the scene, found on first use and kept. A component that
/// should live alone compares itself with Instance in its Awake.
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour {
	private static T instance;

	public static T Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType<T>();
			}
			return instance;
		}
	}
}
