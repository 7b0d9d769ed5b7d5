using UnityEngine;
using UnityEngine.UI;

namespace Endless {
	public class ClearProgressBar : MonoBehaviour {
		
		public Sprite[] progressSprites;
		
		private Image m_image;
		
		void Awake () {
			m_image = GetComponent<Image>();
		}
		
		public void SetProgress(int g_value) {
			m_image.sprite = progressSprites[g_value];
		}
	}
}
