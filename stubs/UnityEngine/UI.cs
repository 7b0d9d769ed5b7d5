// Stand-in for the engine's UI components (UnityEngine.UI): labels, images, buttons that the host
// taps, and the raycaster that lets a canvas take taps.
using System;

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public Color color = new Color(1f, 1f, 1f, 1f);
		public Sprite sprite;
	}

	public class Button : Behaviour {
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent {
			event Action m_listeners;

			public void AddListener(Action call) {
				m_listeners += call;
			}

			public void Invoke() {
				m_listeners?.Invoke();
			}
		}
	}

	public class GraphicRaycaster : Behaviour {
	}
}
