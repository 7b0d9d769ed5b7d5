using UnityEngine;
using UnityEngine.UI;

namespace Endless {
	public class ClearProgressBar : MonoBehaviour {
		
		public Sprite[] progressSprites;
		
		private Image m_image;
		
		void Awake () {
		}
		
		public void SetProgress(int g_value) {
		}
	}
}
