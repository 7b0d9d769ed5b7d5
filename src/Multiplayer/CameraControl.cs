/*
 * Moves the camera forward each frame at a base speed plus an accumulated extra speed, and keeps a
 * target object placed at a fixed offset ahead of it. The speed setters take the base speed from
 * GameControl's constants. SlowDownAndBackToNorm cuts the base speed and hands recovery to an
 * iTween value tween, whose callbacks rewrite both speeds until it finishes or a setter cancels
 * it. MoveTo and MoveToForHome blend position and rotation over a set time. Awake must run before
 * anything else, and Target must be set before MoveFor starts.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

namespace Multiplayer
{
    public class CameraControl : MonoBehaviour
    {
        // 初期位置、初期角度、GUI見る角度
        public readonly Vector3 initPosition = new Vector3(-460f, -100f, -500f);
        public readonly Vector3 initRotation = new Vector3(30f, 50f, 0f);
        public readonly Vector3 guiRotation = new Vector3(-150f, 50f, 0f);

        // 通過対象のオブジェクトのポジション
        private readonly Vector3 targetPosition = new Vector3(0f, -1.3f, 55f);
        // GUIを見るまでの時間
        public float rotateTimeToPictures = 2f;
        // スローダウンの際に適用する倍率
        public float slowDownRatio = 0.2f;
        // スローダウンを実施する時間
        public float slowDownPeriod = 2.2f;


        /// <summary>
        /// Turned on by SetHighSpeed and SetFeverSpeed, and turned off by SetNormalSpeed,
        /// SlowDownAndBackToNorm and InitSpeed.
        /// </summary>
        public GameObject m_speedUpEffectGO;

        // カメラが向く標的
        private GameObject m_targetGO;

        // ホームポジションのＹ座標
        private float m_homeY;

        // マップスピード
        private float m_mapSpeed;

        // カメラの移動スピード
        private float m_moveSpeed;
        // カメラの追加スピード
        private float m_moveAddSpeed;


        // 停止アイテムを使用中か否か
        private bool m_isStopItem;

        // スロウダウン演出を実施中か否か
        private bool m_isSlowDown;

        // ブロック着地時にスロウダウンと船戻りを同時に使用した場合に発生するバグを防ぐため
        // スロウダウン開始前に加算していた速度を保持する
        private float m_slowDownOldAddedSpeed;

        private MapControl m_mapControl;
        private GameControl m_gameControl;
        private ScoreControl m_scoreControl;
        private ComboControl m_comboControl;
        private GameFrontCanvasControl m_gameFrontControl;

        /// <summary>
        /// MoveFor writes to this every frame, so it must be assigned before that coroutine starts.
        /// </summary>
        public Text debugSpeedLabel;

        private bool uiMoveCallFlag;

        /// <summary>
        /// ScoreControl, ComboControl, GameControl and MapControl must sit on this same GameObject,
        /// because NORMAL_SPEED is read from GameControl right away.
        /// </summary>
        public void Awake()
        {
            m_scoreControl = GetComponent<ScoreControl>();
            m_comboControl = GetComponent<ComboControl>();
            m_gameControl = GetComponent<GameControl>();
            m_mapControl = GetComponent<MapControl>();
            m_gameFrontControl = FindObjectOfType<GameFrontCanvasControl>();

            m_moveSpeed = m_gameControl.NORMAL_SPEED;
            m_moveAddSpeed = 0;

            m_isStopItem = false;
            m_isSlowDown = false;
        }

        /// <summary>
        /// Never ends by itself. Each frame it moves forPosition * deltaTime * total speed; for
        /// example, (0,0,1) at 10 + 2 with a deltaTime of 0.02 gives 0.24 units. The target is then
        /// set to the camera position plus targetPosition rotated by MapControl.StartRotation().
        /// </summary>
        public IEnumerator MoveFor(Vector3 forPosition)
        {
            while (true)
            {
                debugSpeedLabel.text = (m_moveSpeed + m_moveAddSpeed).ToString("F2");
                // The stop item halts movement only at normal or slowed speed; high and fever
                // speeds keep moving.
                if(!m_isStopItem || m_moveSpeed > m_gameControl.NORMAL_SPEED){
					// カメラの移動。Ｚ軸のスピードは船のスピードと一緒
					transform.position += forPosition * Time.deltaTime * (m_moveSpeed + m_moveAddSpeed);
					// カメラ中心点の移動。
					m_targetGO.transform.position = transform.position + m_mapControl.StartRotation() * targetPosition;
				}
                yield return null;
            }
        }

        /// <summary>
        /// The end point is shifted by (0,-1,-50) and pitched by -0.2 degrees before blending.
        /// Position moves linearly, but rotation uses t cubed, so at half the time rotation is only
        /// 12.5% done. Once the blend ends, player scores are reset and the canvas's UIUpdate
        /// coroutine is started by name.
        /// </summary>
        public IEnumerator MoveTo(Vector3 endPosition, Quaternion endRotation, float time )
        {
			endPosition += new Vector3(0, -1f, -50f);
			endRotation = Quaternion.Euler(endRotation.eulerAngles + new Vector3(-0.2f, 0, 0));

			float startTime = Time.time;

            var startPosition = transform.position;
			var startRotation = transform.rotation;
			// If time is zero or less, the loop is skipped and the camera snaps straight to the
			// end.
			while(Time.time - startTime < time)
            {
				transform.position = Vector3.Lerp(startPosition, endPosition, (Time.time-startTime)/time);
                transform.rotation = Quaternion.Lerp(startRotation, endRotation, Mathf.Pow((Time.time - startTime)/time, 3));
                print("move");
                yield return null;
            }
			m_gameControl.InitPlayerScores ();
            m_gameFrontControl.StartCoroutine("UIUpdate");
			transform.position = endPosition;
			transform.rotation = endRotation;
        }


		/// <summary>
		/// Goes to initPosition exactly; the Y set through HomeY is used only by GetHomePosition.
		/// </summary>
		public IEnumerator MoveToHome(float time )
		{
			yield return StartCoroutine(
				MoveToForHome (initPosition,
				              Quaternion.Euler (initRotation), 
				              time)
				);
		}

		/// <summary>
		/// Uses the same blend as MoveTo, but with no offset and no reset of scores or UI.
		/// </summary>
		public IEnumerator MoveToForHome(Vector3 endPosition, Quaternion endRotation, float time )
		{
			float startTime = Time.time;

			var startPosition = transform.position;
			var startRotation = transform.rotation;
			while(Time.time - startTime < time)
			{
				transform.position = Vector3.Lerp(startPosition, endPosition, (Time.time-startTime)/time);
				transform.rotation = Quaternion.Lerp(startRotation, endRotation, Mathf.Pow((Time.time - startTime)/time, 3));
				yield return null;
			}

			transform.position = endPosition;
			transform.rotation = endRotation;
		}

        /// <summary>
        /// ホームポジションのＹ座標をセット
        /// </summary>
        public float HomeY
        {
            set
            {
                m_homeY = value;
            }
        }

        /// <summary>
        /// カメラが向く標的
        /// </summary>
        public GameObject Target
        {
            set
            {
                m_targetGO = value;
            }
        }


        /// <summary>
        /// 停止アイテムを使用中か否か
        /// </summary>
        /// <value><c>true</c> if is stop item; otherwise, <c>false</c>.</value>
        public bool isStopItem
        {
            get
            {
                return m_isStopItem;
            }
            set {
                m_isStopItem = value;
            }
        }

        /// <summary>
        /// ホームポジションを取得
        /// </summary>
        public Vector3 GetHomePosition()
        {
            // With HomeY set to 20, this returns (-460, 20, -500).
            return new Vector3(initPosition.x, m_homeY, initPosition.z);
        }

        /// <summary>
        /// Cancelling a running slowdown restores the added speed saved before it began.
        /// </summary>
        public void SetHighSpeed()
        {
            if (m_isSlowDown)
            {
                m_isSlowDown = false;
                m_moveAddSpeed = m_slowDownOldAddedSpeed;

              // Without this stop, the tween's update callback would keep overwriting the new
              // speed with NORMAL_SPEED times its factor, and its completion would force normal
              // speed again.
              iTween.StopByName(gameObject, "itweenSlowDownAndBackToNorm");
            }

            m_speedUpEffectGO.SetActive(true);
            m_moveSpeed = m_gameControl.HIGH_SPEED;
        }

        public void SetFeverSpeed()
        {
            if (m_isSlowDown)
            {
                m_isSlowDown = false;
                m_moveAddSpeed = m_slowDownOldAddedSpeed;

                iTween.StopByName(gameObject, "itweenSlowDownAndBackToNorm");
            }

            m_speedUpEffectGO.SetActive(true);
            m_moveSpeed = m_gameControl.FEVER_SPEED;
        }

        public void SetNormalSpeed()
        {
            if (m_isSlowDown)
            {
                m_isSlowDown = false;
                m_moveAddSpeed = m_slowDownOldAddedSpeed;

                iTween.StopByName(gameObject, "itweenSlowDownAndBackToNorm");
            }

            m_speedUpEffectGO.SetActive(false);
            m_moveSpeed = m_gameControl.NORMAL_SPEED;
        }

        public void SlowDownAndBackToNorm()
        {
			// A running slowdown is cancelled first, so its tween stops and the added speed saved
			// below is the unscaled one.
			SetNormalSpeed();
			m_speedUpEffectGO.SetActive (false);

			m_isSlowDown = true;
            // With NORMAL_SPEED at 10 and a ratio of 0.2, the base speed drops to 2.
            m_moveSpeed = (m_gameControl.NORMAL_SPEED) * slowDownRatio;
            // The added speed to restore is cut by 4 and floored at zero: 6 becomes 2, and 3
            // becomes 0. m_moveAddSpeed itself keeps its full value until the first tween update.
            m_slowDownOldAddedSpeed = (m_moveAddSpeed - 4f) < 0 ? 0 : m_moveAddSpeed - 4f;

			// easeInCubic makes recovery slow at first and quick at the end. The name lets the
			// speed setters stop this tween.
			iTween.ValueTo (gameObject, iTween.Hash (
                "name", "itweenSlowDownAndBackToNorm",
				"from", slowDownRatio,
				"to", 1.0f,
				"time", slowDownPeriod,
				"easetype", iTween.EaseType.easeInCubic,
				"onupdatetarget", gameObject,
				"onupdate", "SlowDownAndBackToNormUpdate",
				"oncompletetarget", gameObject,
				"oncomplete", "SlowDownAndBackToNormComplete"
			));			
        }

        /// <summary>
        /// Both speeds scale together. With a factor of 0.2, NORMAL_SPEED at 10 and a saved value
        /// of 2, the total is 2 + 0.4.
        /// </summary>
        void SlowDownAndBackToNormUpdate(float factor)
        {
            m_moveSpeed = factor * m_gameControl.NORMAL_SPEED;
            m_moveAddSpeed = factor * m_slowDownOldAddedSpeed;
        }

        /// <summary>
        /// Sets exact final values instead of relying on the last update's factor.
        /// </summary>
        void SlowDownAndBackToNormComplete()
        {
            m_isSlowDown = false;
            m_moveSpeed = m_gameControl.NORMAL_SPEED;
            m_moveAddSpeed = m_slowDownOldAddedSpeed;
        }

        public void InitSpeed()
        {
			m_speedUpEffectGO.SetActive (false);

            m_moveSpeed = m_gameControl.NORMAL_SPEED;
            m_moveAddSpeed = 0;
        }

        /// <summary>
        /// Ｚ軸方向スピードを増加
        /// </summary>
        public void IncleaseSpeed(float add)
        {
            // Adds up with no cap, and a negative add lowers the speed.
            m_moveAddSpeed += add;
        }

		/// <summary>
		/// GUI方向に回転させる
		/// </summary>
		public void RotateToGUI()
		{
			// Passing the current position still moves the camera down 1 and back 50 through
			// MoveTo's offset, and it resets scores when done.
			StartCoroutine(MoveTo (transform.position, Quaternion.Euler(guiRotation), rotateTimeToPictures));
		}

		/// <summary>
		/// 初期位置に回転させる
		/// </summary>
		public void RotateToInit()
		{
			StartCoroutine(MoveTo (transform.position, Quaternion.Euler(initRotation), rotateTimeToPictures));
		}

    }
}
