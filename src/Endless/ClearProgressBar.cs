/*
 * Shows progress by swapping the sibling Image's sprite; progress must be a valid index into
 * progressSprites.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Endless {
	public class ClearProgressBar : MonoBehaviour {
		
		public Sprite[] progressSprites;
		
		private Image m_image;
		
		void Awake () {
			m_image = GetComponent<Image>();
		}
		
		public void SetProgress(int progress) {
			m_image.sprite = progressSprites[progress];
		}
	}
}
