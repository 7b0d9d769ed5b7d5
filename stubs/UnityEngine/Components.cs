// Stand-in for the engine's built-in components and assets (UnityEngine). Nothing is drawn or
// heard: a camera maps screen points, a sound started is a line on standard output, and the
// screen that a texture reads is blank.
using System;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine {
	public class Camera : Behaviour {
		public float orthographicSize = 5f;

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				foreach (GameObject go in Host.Objects()) {
					Camera camera = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && camera != null && camera.isActiveAndEnabled) return camera;
				}
				return null;
			}
		}

		/// <summary>An orthographic mapping: the screen's height spans twice orthographicSize, z is the depth.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float unit = orthographicSize * 2f / Screen.height;
			Vector3 local = new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, position.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Canvas : Behaviour {
	}

	public class CanvasGroup : Behaviour {
		float m_alpha = 1f;

		public float alpha {
			get { return m_alpha; }
			set { m_alpha = Mathf.Clamp01(value); }
		}
	}

	public class Material {
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class MeshRenderer : Component {
		Material m_material;

		/// <summary>This renderer's own material.</summary>
		public Material material {
			get { return m_material ?? (m_material = new Material()); }
		}
	}

	public class Animator : Behaviour {
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;

		public void Play() {
			Console.WriteLine("sound: " + clip.name + (loop ? " (loop)" : "") + " at volume " + volume.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		public void Stop() {
			Console.WriteLine("sound stopped: " + clip.name);
		}
	}

	public enum TextureFormat {
		RGB24
	}

	public class Texture2D : Object {
		readonly int m_width;
		readonly int m_height;
		readonly byte[] m_pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain) {
			m_width = width;
			m_height = height;
			m_pixels = new byte[width * height * 3];
		}

		/// <summary>Copies a block of the screen, which is blank (black) with no renderer.</summary>
		public void ReadPixels(Rect source, int destX, int destY) {
			for (int y = 0; y < (int)source.height && destY + y < m_height; y++) {
				int count = Math.Min((int)source.width, m_width - destX) * 3;
				Array.Clear(m_pixels, ((destY + y) * m_width + destX) * 3, count);
			}
		}

		public void Apply() {
		}

		public byte[] EncodeToPNG() {
			using (MemoryStream stream = new MemoryStream()) {
				new ImageWriter().WritePng(m_pixels, m_width, m_height, ColorComponents.RedGreenBlue, stream);
				return stream.ToArray();
			}
		}
	}
}
