using UnityEngine;

namespace Multiplayer
{
    /// <summary>
    /// The match's speeds and players. InitPlayerScores starts the players' stopwatches once the
    /// camera has turned to the course.
    /// </summary>
    public class GameControl : MonoBehaviour
    {
        // コースのスピード（スロウダウンは通常 10 を前提とする）
        public readonly float NORMAL_SPEED = 10f;
        public readonly float HIGH_SPEED = 15f;
        public readonly float FEVER_SPEED = 20f;

        // プレイヤー数 - 1（0～4）
        public int Players;

        public bool isGameClear;

        private ScoreControl m_scoreControl;

        public void Awake()
        {
            m_scoreControl = GetComponent<ScoreControl>();
        }

        /// <summary>
        /// Resets the score and starts the stopwatch of each of the Players + 1 players.
        /// </summary>
        public void InitPlayerScores()
        {
            m_scoreControl.Reset();
            m_scoreControl.StopCheck1 = true;
            m_scoreControl.StartCoroutine("StopWatch1");
            if (Players >= 1)
            {
                m_scoreControl.StopCheck2 = true;
                m_scoreControl.StartCoroutine("StopWatch2");
            }
            if (Players >= 2)
            {
                m_scoreControl.StopCheck3 = true;
                m_scoreControl.StartCoroutine("StopWatch3");
            }
            if (Players >= 3)
            {
                m_scoreControl.StopCheck4 = true;
                m_scoreControl.StartCoroutine("StopWatch4");
            }
            if (Players >= 4)
            {
                m_scoreControl.StopCheck5 = true;
                m_scoreControl.StartCoroutine("StopWatch5");
            }
        }
    }
}
