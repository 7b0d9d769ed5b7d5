using UnityEngine;
using System.Collections;

namespace Multiplayer
{
    public class GameFrontCanvasControl : MonoBehaviour
    {
        private ScoreControl m_scoreControl;

        public void Awake()
        {
            m_scoreControl = Camera.main.gameObject.GetComponent<ScoreControl>();
        }

        /// <summary>
        /// Started by name from CameraControl.MoveTo once the camera has turned: runs the match
        /// clock.
        /// </summary>
        public IEnumerator UIUpdate()
        {
            yield return StartCoroutine(m_scoreControl.StopWatch());
        }
    }
}
