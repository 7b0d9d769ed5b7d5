/*
 * Moves the title camera by blending position linearly and rotation with cubic easing, with a
 * shortcut back to the home pose.
 */
using UnityEngine;
using System.Collections;

namespace Title {
	public class CameraControl : MonoBehaviour {
		
		//final variables
		public readonly Vector3 initPosition 		= new Vector3 (-460, 620, -500);
		public readonly Vector3 initRotation 		= new Vector3 (30, 50, 0);
		public float rotateTimeToPictures = 2F;
		
		//used variables
		private float m_homeY = 0;
		
		// Use this for initialization
		void Awake () {
			GameManager.Instance.Init();
		}
		
		
		public IEnumerator MoveTo(Vector3 endPosition, Quaternion endRotation, float time) {
			float startTime = Time.time;
			
			Vector3 startPosition = transform.position;
			Quaternion startRotation = transform.rotation;
			
			while (Time.time - startTime < time) {
				transform.position = Vector3.Lerp (startPosition, endPosition, (Time.time - startTime) / time);
				// Rotation progress is the time fraction cubed, so at half time it has turned only
				// 12.5% of the way.
				transform.rotation = Quaternion.Lerp (startRotation, endRotation, Mathf.Pow((Time.time - startTime) / time, 3));
				yield return null;
			}
			
			// Snaps to the exact end, since the last frame stops short of fraction 1; a time of
			// zero or less jumps straight here.
			transform.position = endPosition;
			transform.rotation = endRotation;
		}
		
		public IEnumerator MoveToHome(float time) {
			yield return StartCoroutine(MoveTo(new Vector3(initPosition.x, m_homeY, initPosition.z), Quaternion.Euler(initRotation), time));
		}
	}
}
