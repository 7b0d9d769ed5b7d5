// Stand-in for the engine's player loop (UnityEngine): the host (the example and the tests) loads
// scenes, steps frames and presses the mouse through this class. Time is virtual: each frame is
// one fixed step, so runs are quick and repeatable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.UI;

namespace UnityEngine {
	public static class Host {
		static readonly List<GameObject> s_objects = new List<GameObject>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> s_destroys = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, Action> s_scenes = new Dictionary<string, Action>();
		static bool s_building;
		static bool s_inFrame;
		static string s_pendingScene;

		internal static double s_time;
		internal static int s_frame;
		internal static bool s_mouseDown;
		internal static bool s_mouseUp;
		internal static Vector3 s_mousePosition;

		/// <summary>True once the game has called Application.Quit.</summary>
		public static bool Quitting { get; internal set; }

		/// <summary>Registers the code that builds a scene's objects, as the engine loads a scene file.</summary>
		public static void RegisterScene(string name, Action build) {
			s_scenes[name] = build;
		}

		/// <summary>Destroys every object and puts time, input and the stand-ins back to their start.</summary>
		public static void Reset() {
			foreach (GameObject go in s_objects.ToArray()) DestroyNow(go);
			s_objects.Clear();
			s_coroutines.Clear();
			s_destroys.Clear();
			s_time = 0;
			s_frame = 0;
			s_pendingScene = null;
			s_mouseDown = s_mouseUp = false;
			Quitting = false;
			Application.targetFrameRate = -1;
			PlayerPrefs.Unload();
			Advertisement.Reset();
			PhotonNetwork.isMessageQueueRunning = true;
			SocialPlayManager.s_instance = null;
			DialogManager.s_instance = null;
		}

		public static void PressMouse(float x, float y) {
			s_mousePosition = new Vector3(x, y, 0);
			s_mouseDown = true;
		}

		public static void ReleaseMouse(float x, float y) {
			s_mousePosition = new Vector3(x, y, 0);
			s_mouseUp = true;
		}

		/// <summary>
		/// Taps the named button when it is active and enabled and its canvas takes taps.
		/// </summary>
		public static bool Tap(string name) {
			GameObject go = GameObject.Find(name);
			Button button = go == null ? null : go.GetComponent<Button>();
			if (button == null || !button.enabled) return false;
			for (Transform t = go.transform; t != null; t = t.parent) {
				Canvas canvas = t.gameObject.GetComponent<Canvas>();
				if (canvas == null) continue;
				GraphicRaycaster raycaster = t.gameObject.GetComponent<GraphicRaycaster>();
				if (!canvas.enabled || (raycaster != null && !raycaster.enabled)) return false;
				break;
			}
			button.onClick.Invoke();
			return true;
		}

		/// <summary>Runs frames until the given seconds of game time have passed.</summary>
		public static void Run(float seconds) {
			double end = s_time + seconds - 1e-6;
			while (s_time < end && !Quitting) Step();
		}

		/// <summary>One frame: Start, Update, coroutines, end of frame, destroys, then a scene load.</summary>
		public static void Step() {
			// Unity also runs FixedUpdate, LateUpdate and other messages each frame, but this stub
			// calls only Start and Update.
			s_inFrame = true;
			s_time += Time.deltaTime;
			s_frame++;
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour script in scripts) {
				if (script.m_awoken && !script.m_started && script.isActiveAndEnabled) {
					script.m_started = true;
					Call(script, "Start", null);
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (script.m_started && script.isActiveAndEnabled) Call(script, "Update", null);
			}
			Resume(false);
			Resume(true);
			FlushDestroys();
			s_mouseDown = s_mouseUp = false;
			s_inFrame = false;
			if (s_pendingScene != null) LoadLevel(s_pendingScene);
		}

		internal static void LoadLevel(string name) {
			if (s_inFrame) {
				s_pendingScene = name;
				return;
			}
			s_pendingScene = null;
			foreach (GameObject go in s_objects.ToArray()) {
				if (go.transform.parent == null && !go.m_kept) DestroyNow(go);
			}
			Console.WriteLine("scene loaded: " + name);
			Action build;
			s_building = true;
			try {
				if (s_scenes.TryGetValue(name, out build)) build();
			} finally {
				s_building = false;
			}
			foreach (GameObject go in s_objects.ToArray()) {
				if (go.activeInHierarchy) Wake(go);
			}
			FlushDestroys();
		}

		internal static IEnumerable<GameObject> Objects() {
			return s_objects.ToArray();
		}

		internal static void Register(GameObject go) {
			s_objects.Add(go);
		}

		internal static void Added(Component component) {
			if (component is MonoBehaviour && component.gameObject.activeInHierarchy) Wake(component.gameObject);
		}

		/// <summary>Calls Awake on the scripts of an active object and its children that have not had it.</summary>
		internal static void Wake(GameObject go) {
			if (s_building) return;
			foreach (Component c in go.m_components.ToArray()) {
				if (c is MonoBehaviour script && !script.m_awoken && !script.m_destroyed) {
					script.m_awoken = true;
					// Unity follows Awake with OnEnable on an enabled script, but this stub calls
					// only Awake here.
					Call(script, "Awake", null);
				}
			}
			for (int i = 0; i < go.transform.childCount; i++) {
				GameObject child = go.transform.GetChild(i).gameObject;
				if (child.activeSelf) Wake(child);
			}
		}

		internal static void Destroy(Object obj, float delay) {
			if (obj != null) s_destroys.Add(new KeyValuePair<Object, double>(obj, s_time + delay));
		}

		static void FlushDestroys() {
			foreach (KeyValuePair<Object, double> entry in s_destroys.ToArray()) {
				if (entry.Value > s_time + 1e-6) continue;
				s_destroys.Remove(entry);
				if (entry.Key is GameObject go) {
					DestroyNow(go);
				} else if (entry.Key is Component c && c.m_gameObject != null) {
					c.m_destroyed = true;
					c.m_gameObject.m_components.Remove(c);
				}
			}
		}

		static void DestroyNow(GameObject go) {
			if (go.m_destroyed) return;
			for (int i = go.transform.childCount - 1; i >= 0; i--) DestroyNow(go.transform.GetChild(i).gameObject);
			// This stub only flags the object and drops it from the list. Unlike Unity, it sends
			// no OnDisable or OnDestroy message to the object's scripts.
			go.m_destroyed = true;
			foreach (Component c in go.m_components) c.m_destroyed = true;
			go.transform.parent = null;
			s_objects.Remove(go);
		}

		static List<MonoBehaviour> Scripts() {
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in s_objects) {
				foreach (Component c in go.m_components) {
					if (c is MonoBehaviour script) scripts.Add(script);
				}
			}
			return scripts;
		}

		/// <summary>
		/// Calls a method by name, public or not, with the value when it takes one argument. An
		/// exception is logged, as the engine does, and the frame goes on.
		/// </summary>
		internal static object Call(MonoBehaviour script, string methodName, object value) {
			for (Type type = script.GetType(); type != null; type = type.BaseType) {
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (method.Name != methodName || method.GetParameters().Length > 1) continue;
					object[] args = method.GetParameters().Length == 1 ? new object[] { value } : null;
					try {
						return method.Invoke(script, args);
					} catch (TargetInvocationException e) {
						Debug.Log(e.InnerException);
						return null;
					}
				}
			}
			return null;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name) {
			Coroutine coroutine = new Coroutine(owner, routine, name);
			Advance(coroutine);
			if (!coroutine.m_done) s_coroutines.Add(coroutine);
			return coroutine;
		}

		internal static void StopCoroutine(MonoBehaviour owner, string name) {
			foreach (Coroutine c in s_coroutines.ToArray()) {
				if (c.m_owner == owner && c.m_name == name) Finish(c);
			}
		}

		static void Resume(bool endOfFrame) {
			foreach (Coroutine c in s_coroutines.ToArray()) {
				if (c.m_done) continue;
				if (c.m_owner == null || !c.m_owner.gameObject.activeInHierarchy) {
					Finish(c);
					continue;
				}
				object wait = c.m_routine.Current;
				bool ready;
				if (wait is WaitForEndOfFrame) {
					ready = endOfFrame;
				} else if (endOfFrame) {
					ready = false;
				} else if (wait is WaitForSeconds seconds) {
					ready = c.m_frame < s_frame && s_time >= c.m_resumeAt - 1e-6;
				} else if (wait is Coroutine other) {
					ready = other.m_done;
				} else {
					ready = c.m_frame < s_frame;
				}
				if (ready) Advance(c);
			}
		}

		static void Advance(Coroutine c) {
			bool more;
			try {
				more = c.m_routine.MoveNext();
			} catch (Exception e) {
				Debug.Log(e);
				more = false;
			}
			if (!more) {
				Finish(c);
				return;
			}
			c.m_frame = s_frame;
			if (c.m_routine.Current is WaitForSeconds seconds) c.m_resumeAt = s_time + seconds.m_seconds;
		}

		static void Finish(Coroutine c) {
			c.m_done = true;
			s_coroutines.Remove(c);
		}
	}

	public class YieldInstruction {
	}

	public sealed class Coroutine : YieldInstruction {
		internal readonly MonoBehaviour m_owner;
		internal readonly IEnumerator m_routine;
		internal readonly string m_name;
		internal bool m_done;
		internal int m_frame;
		internal double m_resumeAt;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string name) {
			m_owner = owner;
			m_routine = routine;
			m_name = name;
		}
	}

	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float m_seconds;

		public WaitForSeconds(float seconds) {
			m_seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction {
	}
}
