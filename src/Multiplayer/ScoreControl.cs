/*
 * Times up to five players in one round, ranks each clear or failure into numbered PlayerPrefs
 * slots, and copies those slots onto a results board every frame. Start fills every rank slot with
 * a placeholder and launches FinalScore, which refreshes the board. StopWatch runs the shared
 * on-screen clock and hides spare rows through ScoreList. StopWatch1 to StopWatch5 each count one
 * player's seconds until that player's pause flag is set. They then save the formatted time and
 * call the matching GoalResult or FailedResult, which choose a slot from ClearedCount or
 * FailedCount and m_gameControl.Players.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

namespace Multiplayer {
	//スコア計算
	public class ScoreControl : MonoBehaviour {
		//===========================================
		//変数定義
		int m_score;		//現在のスコア
		int m_bestScore;	//ベストスコア

		Text m_scoreText;	//スコア表示用に利用するText
		Text m_hiScoreText;	//ハイスコア表示用に利用するText
		bool m_newRecord;	//今回のプレイでハイスコア更新したかどうか

		Text m_scoreCountText;		//放ったボール数
		int m_scoreCount;			//100個のボール単位でカウント
		bool m_scoreInShot;			//ボールが降ってくる演出中かどうか
		Vector3 m_scoreCountTextOldPos;	//放ったボール数の初期値

		bool m_itemDoubleScore;		//Itemを使って消したボールが得点二倍かどうか

		/// <summary>
		/// Source of Players, which holds the player count minus one (ScoreList keeps one row for 0
		/// and five for 4), and of isGameClear, which decides between the clear and failure paths
		/// in StopWatch1.
		/// </summary>
		GameControl m_gameControl;
		/// <summary>
		/// Supplies playerName0 to playerName4, which are written into the rank name slots for
		/// players one to five.
		/// </summary>
		GameNetHandle m_gameNetHandle;
		/// <summary>
		/// Receives the bonus coins through AddCoin once StopWatch1 has resolved player one's
		/// result.
		/// </summary>
		CoinControl m_coinControl;
		GameEndFrontCanvasControl m_GameEndFrontCanvasControl;
		GameEndFrontCanvasControl m_gameEndFrontControl;
		HomeFrontCanvasControl m_homeFrontControl;
		GameFrontCanvasControl m_gameFrontControl;

		//ゲームクリアの時の事は以下から↓↓
		[Header("Timer")][Space(10)]	//ゲームクリア時のタイマーを入れた
		float Timer;
		/// <summary>
		/// Running clock label, looked up by name in Awake; StopWatch rewrites it on every frame
		/// that is not paused.
		/// </summary>
		Text NowTime;
		public int m_NowTime;
		/// <summary>
		/// Seconds accumulated from Time.deltaTime, one timer per player, by StopWatch1 to
		/// StopWatch5. Nothing in this class sets them back to zero, so a restarted stopwatch
		/// continues from its old total.
		/// </summary>
		float Timer1;
		float Timer2;
		float Timer3;
		float Timer4;
		float Timer5;
		/// <summary>
		/// Shared pause switch. StopWatch stops advancing the on-screen clock while it is true, and
		/// StopWatch1 treats it as player one's finish signal, choosing clear or failure from
		/// isGameClear.
		/// </summary>
		public bool TimerPaused;
		/// <summary>
		/// Pause switches for players two to five. When one is set, the stopwatch with the same
		/// number stops counting and then waits, frame by frame, for its ClearFlag or FailedFlag.
		/// </summary>
		public bool TimerPaused2;
		public bool TimerPaused3;
		public bool TimerPaused4;
		public bool TimerPaused5;
		/// <summary>
		/// Finishing order of the current failure. The FailedResult methods turn it into a slot
		/// counted from the bottom of the board, so it has to include this player by the time the
		/// stopwatch sees the pause.
		/// </summary>
		public int FailedCount;
		/// <summary>
		/// Finishing order of the current clear. The GoalResult methods write to slot ClearedCount,
		/// so the first player to clear lands in slot 1, the top row.
		/// </summary>
		public int ClearedCount;
		/// <summary>
		/// Loop conditions for StopWatch1 to StopWatch5. A stopwatch started while its flag is
		/// false ends at once, and each stopwatch clears its own flag after it records a result.
		/// </summary>
		public bool StopCheck1;
		public bool StopCheck2;
		public bool StopCheck3;
		public bool StopCheck4;
		public bool StopCheck5;
		/// <summary>
		/// One-time guards that keep each player's failure from being written to the rank slots
		/// twice. FailedCheck1 also makes FinalScore swap the board for the failure panel.
		/// </summary>
		public bool FailedCheck1;
		public bool FailedCheck2;
		public bool FailedCheck3;
		public bool FailedCheck4;
		public bool FailedCheck5;
		/// <summary>
		/// The matching one-time guards for clears, each set by the GoalResult method with the same
		/// number.
		/// </summary>
		public bool ClearCheck1;
		public bool ClearCheck2;
		public bool ClearCheck3;
		public bool ClearCheck4;
		public bool ClearCheck5;
		public bool GameEnd;

		[Header("Rank")][Space(10)]
		public int Rank;
		/// <summary>
		/// Rank badges for rows one to five. GoalResult starts the Animator on the badge of player
		/// one's row, and ScoreList hides the badges beyond the player count.
		/// </summary>
		public GameObject No1;
		public GameObject No2;
		public GameObject No3;
		public GameObject No4;
		public GameObject No5;
		/// <summary>
		/// Row objects whose Text components FinalScore fills from the rank name slots on every
		/// frame.
		/// </summary>
		public GameObject g_PlayerName1;
		public GameObject g_PlayerName2;
		public GameObject g_PlayerName3;
		public GameObject g_PlayerName4;
		public GameObject g_PlayerName5;
		public Text PlayerName1;
		public Text PlayerName2;
		public Text PlayerName3;
		public Text PlayerName4;
		public Text PlayerName5;
		/// <summary>
		/// Row objects that show the rank time strings, using the same row index as the name rows.
		/// </summary>
		public GameObject g_PlayerTime1;
		public GameObject g_PlayerTime2;
		public GameObject g_PlayerTime3;
		public GameObject g_PlayerTime4;
		public GameObject g_PlayerTime5;
		public Text PlayerTime1;
		public Text PlayerTime2;
		public Text PlayerTime3;
		public Text PlayerTime4;
		public Text PlayerTime5;

		[Space(10)]
		[Header("NewTime,BestTime")]
		public GameObject NewRECORDImage;
		public Text NewTime;
		/// <summary>
		/// Visible by default. StopWatch1 hides it and shows NewRECORDImage when player one beats
		/// the stored best time.
		/// </summary>
		public GameObject BestTimeImage;
		public Text BestTime;
		/// <summary>
		/// Player one's time as minutes:seconds,hundredths after a clear, or the placeholder
		/// "--:--,--" after a failure.
		/// </summary>
		public string m_ClearTime;

		[Space(10)][Header("BonusCoin")]
		public int m_GetCoinPoint;
		public Text BonusCoin;
		/// <summary>
		/// Coin total used when GPPOINTKey has never been stored.
		/// </summary>
		public int GPPOINT;
		/// <summary>
		/// FinalFailed shows Failed and hides RECORD once player one's failure is recorded.
		/// </summary>
		public GameObject Failed;
		public GameObject RECORD;

		[Space(10)][Header("Flag")]
		public bool ClearFlag;
		/// <summary>
		/// Result signals for players two to five. A stopwatch reads them only while its
		/// TimerPaused flag with the same number is true, and it checks the clear flag first, so
		/// setting both records a clear.
		/// </summary>
		public bool ClearFlag2;
		public bool ClearFlag3;
		public bool ClearFlag4;
		public bool ClearFlag5;
		public bool FailedFlag;
		/// <summary>
		/// Failure signals, read only when the clear flag with the same number is false.
		/// </summary>
		public bool FailedFlag2;
		public bool FailedFlag3;
		public bool FailedFlag4;
		public bool FailedFlag5;

		public int TARGET_SCORE_BASE		= 500;	//得点計算用係数定数（TARGET SCORE計算）
		public int TARGET_SCORE_LEVEL		= 100;	//得点計算用係数定数（TARGET SCORE計算）
		public int SPEED_SCORE		= 8;	//得点計算用係数定数
		public float FEVER_BASESCORE_TIMES	= 2.0f;	//基礎点計算FEVER時倍率
		public float FEVER_MOVESCORE_TIMES	= 5.0f;	//移動点計算FEVER時倍率

		/// <summary>
		/// Best time in seconds, replaced in Start by the value stored under m_BestTimeKey. With
		/// nothing stored, the default of 6000 seconds lets any clear faster than 100 minutes count
		/// as a record. A record updates only the stored value; this field keeps what Start read.
		/// </summary>
		public float m_BestTime = 6000.0f;
		//文字列型Key
		string BestTimeKey = "BestTimeKey";
		//start用
		string m_BestTimeKey = "m_BestTimeKey";
		//プレイヤー名
		string PlayerNameKey0 = "PlayerNameKey0";
		string PlayerNameKey1 = "PlayerNameKey1";
		string PlayerNameKey2 = "PlayerNameKey2";
		string PlayerNameKey3 = "PlayerNameKey3";
		string PlayerNameKey4 = "PlayerNameKey4";
		//プレイヤータイム
		string PlayerTimeKey = "PlayerTimeKey";
		/// <summary>
		/// Formatted times for players two to five. Their stopwatches write them, and GoalResult2
		/// to GoalResult5 copy them into a rank time slot.
		/// </summary>
		string PlayerTimeKey2 = "PlayerTimeKey2";
		string PlayerTimeKey3 = "PlayerTimeKey3";
		string PlayerTimeKey4 = "PlayerTimeKey4";
		string PlayerTimeKey5 = "PlayerTimeKey5";
		//ランキングプレイヤー名
		string RankNameKey = "RankNameKey";
		/// <summary>
		/// Name slots two to five. A slot number is a board row, with slot 1 at the top.
		/// </summary>
		string RankNameKey2 = "RankNameKey2";
		string RankNameKey3 = "RankNameKey3";
		string RankNameKey4 = "RankNameKey4";
		string RankNameKey5 = "RankNameKey5";
		//ランキングプレイヤータイム
		string RankTimeKey = "RankTimeKey";
		/// <summary>
		/// Time slots two to five. Each is always written together with the name slot of the same
		/// number.
		/// </summary>
		string RankTimeKey2 = "RankTimeKey2";
		string RankTimeKey3 = "RankTimeKey3";
		string RankTimeKey4 = "RankTimeKey4";
		string RankTimeKey5 = "RankTimeKey5";
		//コイン数
		string GPPOINTKey = "GPPOINTKey";
		// 今までプレイして頂いたか、1 　ならワンプレイ後
		string m_FirstGameKey = "m_FirstGameKey";
		//===========================================
		//ロジック系処理

		//クリア分岐の為のコードてす
		public void Awake() {
			// Camera.main returns the camera tagged MainCamera, which has to carry GameControl,
			// GameNetHandle and CoinControl. If one is missing, its field stays null and the first
			// use of it throws.
			m_gameControl = Camera.main.gameObject.GetComponent<GameControl>();
			m_gameNetHandle = Camera.main.gameObject.GetComponent<GameNetHandle>();
			m_coinControl	= Camera.main.gameObject.GetComponent<CoinControl>();
			// GameObject.Find returns only active objects, so these canvases and the NowTime label
			// must be active when Awake runs; otherwise GetComponent is called on null.
			m_homeFrontControl		= GameObject.Find("HomeFrontCanvas").GetComponent<HomeFrontCanvasControl>();
			m_gameFrontControl		= GameObject.Find("GameFrontCanvas").GetComponent<GameFrontCanvasControl>();
			m_gameEndFrontControl	= GameObject.Find("GameEndFrontCanvas").GetComponent<GameEndFrontCanvasControl>();
			NowTime = GameObject.Find("NowTime").GetComponent<Text>();
		}

		/// <summary>
		/// Clears the board each time the component starts. Every rank slot, name and time alike,
		/// is overwritten with the placeholder, so results from an earlier round never show.
		/// </summary>
		public void Start() {
			Timer = 0.0f;
			// The current field value, 6000 on a fresh component, is returned when no best time
			// has been saved.
			m_BestTime = PlayerPrefs.GetFloat (m_BestTimeKey, m_BestTime);
			// Name slots get the time placeholder too, so an unreached row shows "--:--,--" in
			// both columns.
			PlayerPrefs.SetString(RankNameKey,		"--:--,--");
			PlayerPrefs.SetString(RankTimeKey,		"--:--,--");
			PlayerPrefs.SetString(RankNameKey2,		"--:--,--");
			PlayerPrefs.SetString(RankTimeKey2,		"--:--,--");
			PlayerPrefs.SetString(RankNameKey3,		"--:--,--");
			PlayerPrefs.SetString(RankTimeKey3,		"--:--,--");
			PlayerPrefs.SetString(RankNameKey4,		"--:--,--");
			PlayerPrefs.SetString(RankTimeKey4,		"--:--,--");
			PlayerPrefs.SetString(RankNameKey5,		"--:--,--");
			PlayerPrefs.SetString(RankTimeKey5,		"--:--,--");
			// The coroutine is started by its name as a string. Renaming FinalScore without
			// changing this string leaves the board without refreshes.
			StartCoroutine("FinalScore");
		}

		/// <summary>
		/// Runs once per frame for the life of the component. The board shows Players plus one
		/// rows, and each row copies its name and time slot, so a slot no one has reached still
		/// shows the placeholder from Start. A Players value outside 0 to 4 matches no case and
		/// leaves the board unchanged.
		/// </summary>
		public IEnumerator FinalScore() {
			while (true) {
				// 毎フレームランキング表示を更新
				if (FailedCheck1) { // 失敗したら時間を入れない
					// Once player one's failure is recorded, this branch runs on every later frame
					// and the rows are no longer refreshed.
					FinalFailed(); // ゲームクリアを制御するUIを消して、失敗したUIを表示させます
				} else {  // 失敗していなかったら
					// Example: Players 2 means three players. Slots 1 to 3 are copied to rows 1 to
					// 3, and ScoreList hides rows 4 and 5.
					switch (m_gameControl.Players) {
						case	0:
							g_PlayerName1.GetComponent<Text>().text = PlayerPrefs.GetString(RankNameKey);
							g_PlayerTime1.GetComponent<Text>().text = PlayerPrefs.GetString(RankTimeKey);
							break;
						// Two players: slots 1 and 2 only. Slot 2 can hold either the second to
						// clear or the first to fail.
						case	1:
							g_PlayerName1.GetComponent<Text>().text = PlayerPrefs.GetString(RankNameKey);
							g_PlayerTime1.GetComponent<Text>().text = PlayerPrefs.GetString(RankTimeKey);
							g_PlayerName2.GetComponent<Text>().text = PlayerPrefs.GetString(RankNameKey2);
							g_PlayerTime2.GetComponent<Text>().text = PlayerPrefs.GetString(RankTimeKey2);
							break;
						case	2:
							g_PlayerName1.GetComponent<Text>().text = PlayerPrefs.GetString(RankNameKey);
							g_PlayerTime1.GetComponent<Text>().text = PlayerPrefs.GetString(RankTimeKey);
							g_PlayerName2.GetComponent<Text>().text = PlayerPrefs.GetString(RankNameKey2);
							g_PlayerTime2.GetComponent<Text>().text = PlayerPrefs.GetString(RankTimeKey2);
							g_PlayerName3.GetComponent<Text>().text = PlayerPrefs.GetString(RankNameKey3);
							g_PlayerTime3.GetComponent<Text>().text = PlayerPrefs.GetString(RankTimeKey3);
							break;
						case	3:
							g_PlayerName1.GetComponent<Text>().text = PlayerPrefs.GetString(RankNameKey);
							g_PlayerTime1.GetComponent<Text>().text = PlayerPrefs.GetString(RankTimeKey);
							g_PlayerName2.GetComponent<Text>().text = PlayerPrefs.GetString(RankNameKey2);
							g_PlayerTime2.GetComponent<Text>().text = PlayerPrefs.GetString(RankTimeKey2);
							g_PlayerName3.GetComponent<Text>().text = PlayerPrefs.GetString(RankNameKey3);
							g_PlayerTime3.GetComponent<Text>().text = PlayerPrefs.GetString(RankTimeKey3);
							g_PlayerName4.GetComponent<Text>().text = PlayerPrefs.GetString(RankNameKey4);
							g_PlayerTime4.GetComponent<Text>().text = PlayerPrefs.GetString(RankTimeKey4);
							break;
						// Five players: all ten slots are copied, in the same top-down order the
						// rank slots use.
						case	4:
							g_PlayerName1.GetComponent<Text>().text  = PlayerPrefs.GetString(RankNameKey);
							g_PlayerTime1.GetComponent<Text>().text  = PlayerPrefs.GetString(RankTimeKey);
							g_PlayerName2.GetComponent<Text>().text  = PlayerPrefs.GetString(RankNameKey2);
							g_PlayerTime2.GetComponent<Text>().text  = PlayerPrefs.GetString(RankTimeKey2);
							g_PlayerName3.GetComponent<Text>().text  = PlayerPrefs.GetString(RankNameKey3);
							g_PlayerTime3.GetComponent<Text>().text  = PlayerPrefs.GetString(RankTimeKey3);
							g_PlayerName4.GetComponent<Text>().text  = PlayerPrefs.GetString(RankNameKey4);
							g_PlayerTime4.GetComponent<Text>().text  = PlayerPrefs.GetString(RankTimeKey4);
							g_PlayerName5.GetComponent<Text>().text = PlayerPrefs.GetString(RankNameKey5);
							g_PlayerTime5.GetComponent<Text>().text = PlayerPrefs.GetString(RankTimeKey5);
							break;
					}
				}
				// Yielding null resumes the loop on the next frame.
				yield return null;
			}
		}
		/// <summary>
		/// Only toggles the two panels and writes no slots. FinalScore calls it again on every
		/// frame after a failure.
		/// </summary>
		public void FinalFailed() { //タイムアップしたときの結果発表（プレイヤーが複数人（1コインでできるの最大は4人））
			Failed.SetActive(true);
			RECORD.SetActive(false);
		}

		/// <summary>
		/// The shared round clock. It is not started in this class and never ends by itself.
		/// </summary>
		public IEnumerator StopWatch() {
			while (true) {
				if (TimerPaused == false) { //ゲームを終了させたら止まる
					// Time.deltaTime is scaled by Time.timeScale, so the clock follows game time.
					// Start sets Timer to zero; while paused, the label keeps the last value.
					Timer += Time.deltaTime;
					// Format is minutes:seconds,hundredths. For Timer = 75.25 this gives
					// Floor(1.25) = 1, Floor(15.25) = 15 and Floor(0.25 * 100) = 25, so "01:15,25".
					NowTime.text = string.Format("{0:00}:{1:00},{2:00}",
						Math.Floor(Timer/60),
						Math.Floor(Timer%60),
						Math.Floor((Timer%1)*100));
				}
				// Runs even while paused, so a change in Players still hides rows.
				ScoreList();
				yield return null;
			}
		}
		/// <summary>
		/// Player one's stopwatch, the only one that carries the full result sequence. Both paths
		/// save the time, fill the best-time label, rank the player, and pay and animate coins.
		/// Only the clear path checks for a record and reports the time leaderboard. Either path
		/// clears StopCheck1 and ends.
		/// </summary>
		public IEnumerator StopWatch1() {
			// Checked before each frame, so setting StopCheck1 to false from outside stops the
			// stopwatch without recording anything.
			while (StopCheck1) {
				if (TimerPaused == false) { //ゲームを終了させたら止まる
					// Counts only while the shared pause switch is off. On the first paused frame,
					// the branches below decide the result.
					Timer1 += Time.deltaTime;
				} else {
					// TimerPaused is already true inside this else, so isGameClear alone picks the
					// path, read once on the first paused frame.
					if (TimerPaused == true && m_gameControl.isGameClear) {//ゲームクリアした時
					//ランキングと時間の保存
						string _time = string.Format("{0:00}:{1:00},{2:00}",
							Math.Floor(Timer1/60),
							Math.Floor(Timer1%60),
							Math.Floor((Timer1%1)*100));

						// Must be saved before GoalResult runs, because GoalResult copies
						// PlayerTimeKey into the rank time slot. Example: Timer1 = 125.5 gives 2,
						// 5 and 50, stored as "02:05,50".
						PlayerPrefs.SetString(PlayerTimeKey,  _time);
						PlayerPrefs.Save();

						// The same formatted value, kept in memory as well as in PlayerPrefs. The
						// failure path stores the placeholder here instead.
						m_ClearTime =
						string.Format("{0:00}:{1:00},{2:00}",
						Math.Floor(Timer1/60),
						Math.Floor(Timer1%60),
						Math.Floor((Timer1%1)*100));

						// GetInt returns 0 for a missing key. Until the first record sets this key
						// to 1, the label shows the placeholder in place of a best time.
						if (PlayerPrefs.GetInt (m_FirstGameKey) == 0) {
							//最高タイムなし
							GameObject.Find("BestTime").GetComponent<Text>().text = "--:--,--";
						} else {
							// Built from the best time in seconds read in Start; for example, 95.5
							// becomes "01:35,50".
							string _time2 = string.Format("{0:00}:{1:00},{2:00}",
							Math.Floor(m_BestTime/60),
							Math.Floor(m_BestTime%60),
							Math.Floor((m_BestTime%1)*100));
							// Shows the string stored under BestTimeKey, falling back to the
							// formatted best time when that key is absent.
							GameObject.Find("BestTime").GetComponent<Text>().text = PlayerPrefs.GetString(BestTimeKey, _time2);
						}

						// Sets m_GetCoinPoint and the BonusCoin label, so it has to run before the
						// coin total below. Its slot, Animators and bonus apply only when
						// ClearedCount matches a row and ClearCheck1 is still false. Otherwise the
						// earlier bonus values remain.
						GoalResult();

						// The label shows the stored total before the bonus, while the saved and
						// reported total already includes it. Example: 120 stored with a bonus of
						// 50 shows 120 here, then saves and reports 170.
						int _coin = PlayerPrefs.GetInt (GPPOINTKey, GPPOINT);
						GameObject.Find("GPPOINT").GetComponent<Text>().text = _coin.ToString();
						// Saved and flushed before the animation, so the bonus is kept even if the
						// counting below is cut short.
						PlayerPrefs.SetInt (GPPOINTKey, _coin + m_GetCoinPoint);
						PlayerPrefs.Save ();
						//変換して加算させる　順位制に記録点数を出す
						SocialPlayManager.Instance.ReportScore (2, _coin + m_GetCoinPoint, null); //Leaderboards数２＝COIN

						// Both labels are parsed back into numbers, so they must hold plain
						// integers. Otherwise int.Parse throws FormatException and the coroutine
						// stops before the record check.
						int _point = int.Parse(GameObject.Find("GPPOINT").GetComponent<Text>().text);
						int _bonus = int.Parse(GameObject.Find("BonusCoin").GetComponent<Text>().text);
						// Pays the value from the label, not m_GetCoinPoint. GoalResult and
						// FailedResult set the two together.
						m_coinControl.AddCoin(_bonus); //最後にもらったコインを加算する
						// コイン数のアニメーション
						if (_bonus >= 0) {
							// A pause before counting. With a bonus of zero, only this pause
							// happens, and a negative bonus skips the whole animation.
							yield return new WaitForSeconds(0.8f);
							// Moves one coin per step from the bonus label to the total. Example:
							// a bonus of 50 with a total of 120 takes 50 steps of 0.05 seconds,
							// about 2.5 seconds, ending at 0 and 170. The stopwatch loop is
							// suspended throughout.
							while (_bonus > 0) {
								_point = _point  + 1;
								_bonus = _bonus - 1;
								GameObject.Find("BonusCoin").GetComponent<Text>().text = _bonus.ToString();
								GameObject.Find("GPPOINT").GetComponent<Text>().text = _point.ToString();
								yield return new WaitForSeconds(0.05f);
							}
						}

						//最高を超えたら
						if (m_BestTime > Timer1) {
							// Stores Timer1 as the new best, plus the flag that lets later rounds
							// show a best time in place of the placeholder.
							PlayerPrefs.SetFloat (m_BestTimeKey, Timer1);
							PlayerPrefs.SetInt (m_FirstGameKey, 1);
							PlayerPrefs.Save ();
							// NewRECORDImage replaces BestTimeImage only on a record; on a slower
							// clear, both stay as they were.
							NewRECORDImage.SetActive (true);
							BestTimeImage.SetActive (false);
							string _time2 = string.Format("{0:00}:{1:00},{2:00}",
								Math.Floor(Timer1/60),
								Math.Floor(Timer1%60),
								Math.Floor((Timer1%1)*100));
							// PlayerTimeKey was written earlier in this pass, so this shows the
							// current run's time. The fallback is used only if that key is absent.
							GameObject.Find("NewTime").GetComponent<Text>().text = PlayerPrefs.GetString(PlayerTimeKey, _time2);
						}

						//Leaderboards数１＝最速タイム
						//秒数を 1000 倍して記録する
						int x = Mathf.FloorToInt (Timer1 * 1000);
						// Leaderboard 1 takes whole milliseconds, floored: 125.5 seconds becomes
						// 125500. The time is reported on every clear, record or not.
						SocialPlayManager.Instance.ReportScore (1, x, null);
						// The flag matters only for a later restart; yield break ends this run.
						StopCheck1 = false;
						yield break;

					//ここからは敗北した場合についてのコード
					} else if (TimerPaused == true) { // ゲームの時間がタイムアウトしたら終了
						//ランキングと時間の保存
						string _time = string.Format("{0:00}:{1:00},{2:00}",
							Math.Floor(Timer1/60),
							Math.Floor(Timer1%60),
							Math.Floor((Timer1%1)*100));
						// A failed run still stores its elapsed time under PlayerTimeKey, but
						// FailedResult puts the placeholder, not this value, into the rank slot.
						PlayerPrefs.SetString(PlayerTimeKey,  _time);
						PlayerPrefs.Save();
						// The placeholder replaces any time held from an earlier clear.
						m_ClearTime = "--:--,--";
						// Same best-time display as on the clear path, so the stored best still
						// shows after a failure.
						if (PlayerPrefs.GetInt (m_FirstGameKey) == 0) {
							//最高タイムなし
							GameObject.Find("BestTime").GetComponent<Text>().text = "--:--,--";
						} else {
							string _time3 = string.Format("{0:00}:{1:00},{2:00}",
							Math.Floor(m_BestTime/60),
							Math.Floor(m_BestTime%60),
							Math.Floor((m_BestTime%1)*100));
							GameObject.Find("BestTime").GetComponent<Text>().text = PlayerPrefs.GetString(BestTimeKey, _time3);
						}
						// Sets BonusCoin to "1" and m_GetCoinPoint to 1 for any Players value from
						// 0 to 4, so a failure is worth one coin, paid by the steps below.
						FailedResult();

						// Same coin flow as the clear path: the old total is shown, the new total
						// is saved and reported to leaderboard 2, and the single coin is counted
						// up after the 0.8 second pause.
						int _coin = PlayerPrefs.GetInt (GPPOINTKey, GPPOINT);
						GameObject.Find("GPPOINT").GetComponent<Text>().text = _coin.ToString();
						//変換して加算させる　順位制に記録点数を出す
						PlayerPrefs.SetInt (GPPOINTKey, _coin + m_GetCoinPoint);
						PlayerPrefs.Save ();
						SocialPlayManager.Instance.ReportScore (2, _coin + m_GetCoinPoint, null); //Leaderboards数２＝COIN

						int _point = int.Parse(GameObject.Find("GPPOINT").GetComponent<Text>().text);
						int _bonus = int.Parse(GameObject.Find("BonusCoin").GetComponent<Text>().text);
						m_coinControl.AddCoin(_bonus); //最後にもらったコインを加算する
						// コイン数のアニメーション
						if (_bonus >= 0) {
							yield return new WaitForSeconds(0.8f);
							while (_bonus > 0) {
								_point = _point  + 1;
								_bonus = _bonus - 1;
								GameObject.Find("BonusCoin").GetComponent<Text>().text = _bonus.ToString();
								GameObject.Find("GPPOINT").GetComponent<Text>().text = _point.ToString();
								yield return new WaitForSeconds(0.05f);
							}
						}
						// This path makes no record check and no time leaderboard report.
						StopCheck1 = false;
						yield break;
					}
				}
				// Reached only while not paused, because a paused frame always leaves through one
				// of the two branches above.
				yield return null;
			}
		}
		/// <summary>
		/// Player two's stopwatch, the pattern StopWatch3 to StopWatch5 follow with their own
		/// timer, flags and time key. It saves the formatted time and ranks the player, with no
		/// coins, best time or leaderboard reports.
		/// </summary>
		public IEnumerator StopWatch2() {
			while (StopCheck2) {
				if (TimerPaused2 == false) {
					Timer2 += Time.deltaTime;
				} else {
					// Pausing alone is not enough here. With neither ClearFlag2 nor FailedFlag2
					// set, the loop keeps yielding each frame and Timer2 stays frozen until one of
					// them is set.
					if (ClearFlag2 == true) {
						string _time = string.Format("{0:00}:{1:00},{2:00}",
								Math.Floor(Timer2/60),
								Math.Floor(Timer2%60),
								Math.Floor((Timer2%1)*100));
						// Saved before GoalResult2, which copies PlayerTimeKey2 into the rank time
						// slot.
						PlayerPrefs.SetString(PlayerTimeKey2,  _time);
						PlayerPrefs.Save();

						// Runs once per stopwatch run, because the coroutine ends right after it.
						GoalResult2();
						StopCheck2 = false;
						yield break;
					} else if (FailedFlag2 == true) {
						string _time = string.Format("{0:00}:{1:00},{2:00}",
								Math.Floor(Timer2/60),
								Math.Floor(Timer2%60),
								Math.Floor((Timer2%1)*100));
						// FailedResult2 writes the placeholder into the rank time slot, so this
						// value does not reach the board.
						PlayerPrefs.SetString(PlayerTimeKey2,  _time);
						PlayerPrefs.Save();

						FailedResult2();
						StopCheck2 = false;
						yield break;
					}
				}
				// Resumes on the next frame to check the pause and result flags again.
				yield return null;
			}
		}

		/// <summary>
		/// Player three: the same flow with Timer3, TimerPaused3, ClearFlag3, FailedFlag3 and
		/// PlayerTimeKey3.
		/// </summary>
		public IEnumerator StopWatch3() {
			while (StopCheck3) {
				if (TimerPaused3 == false) {
					Timer3 += Time.deltaTime;
				} else {
					if (ClearFlag3 == true) {
						string _time = string.Format("{0:00}:{1:00},{2:00}",
								Math.Floor(Timer3/60),
								Math.Floor(Timer3%60),
								Math.Floor((Timer3%1)*100));

						PlayerPrefs.SetString(PlayerTimeKey3,  _time);
						PlayerPrefs.Save();

						GoalResult3();
						StopCheck3 = false;
						yield break;
					} else if (FailedFlag3 == true) {
						string _time = string.Format("{0:00}:{1:00},{2:00}",
								Math.Floor(Timer3/60),
								Math.Floor(Timer3%60),
								Math.Floor((Timer3%1)*100));

						PlayerPrefs.SetString(PlayerTimeKey3,  _time);
						PlayerPrefs.Save();

						FailedResult3();
						StopCheck3 = false;
						yield break;
					}
				}
				yield return null;
			}
		}
		/// <summary>
		/// Player four: the same flow with Timer4, TimerPaused4, ClearFlag4, FailedFlag4 and
		/// PlayerTimeKey4.
		/// </summary>
		public IEnumerator StopWatch4() {
			while (StopCheck4) {
				if (TimerPaused4 == false) {
					Timer4 += Time.deltaTime;
				} else {
					if (ClearFlag4 == true) {
						string _time = string.Format("{0:00}:{1:00},{2:00}",
								Math.Floor(Timer4/60),
								Math.Floor(Timer4%60),
								Math.Floor((Timer4%1)*100));

						PlayerPrefs.SetString(PlayerTimeKey4,  _time);
						PlayerPrefs.Save();

						GoalResult4();
						StopCheck4 = false;
						yield break;
					} else if (FailedFlag4 == true) {
						string _time = string.Format("{0:00}:{1:00},{2:00}",
								Math.Floor(Timer4/60),
								Math.Floor(Timer4%60),
								Math.Floor((Timer4%1)*100));

						PlayerPrefs.SetString(PlayerTimeKey4,  _time);
						PlayerPrefs.Save();

						FailedResult4();
						StopCheck4 = false;
						yield break;
					}
				}
				yield return null;
			}
		}
		/// <summary>
		/// Player five: the same flow with Timer5, TimerPaused5, ClearFlag5, FailedFlag5 and
		/// PlayerTimeKey5.
		/// </summary>
		public IEnumerator StopWatch5() {
			while (StopCheck5) {
				if (TimerPaused5 == false) {
					Timer5 += Time.deltaTime;
				} else {
					if (ClearFlag5 == true) {
						string _time = string.Format("{0:00}:{1:00},{2:00}",
								Math.Floor(Timer5/60),
								Math.Floor(Timer5%60),
								Math.Floor((Timer5%1)*100));

						PlayerPrefs.SetString(PlayerTimeKey5,  _time);
						PlayerPrefs.Save();

						GoalResult5();
						StopCheck5 = false;
						yield break;
					} else if (FailedFlag5 == true) {
						string _time = string.Format("{0:00}:{1:00},{2:00}",
								Math.Floor(Timer5/60),
								Math.Floor(Timer5%60),
								Math.Floor((Timer5%1)*100));

						PlayerPrefs.SetString(PlayerTimeKey5,  _time);
						PlayerPrefs.Save();

						FailedResult5();
						StopCheck5 = false;
						yield break;
					}
				}
				yield return null;
			}
		}

		/// <summary>
		/// Ranks player one as failed. Failures fill the board from the bottom: with Players p
		/// there are p + 1 rows, and failure number k goes to slot p + 2 − k. The time slot gets
		/// the placeholder, and FailedCheck1 limits this to one write. The one-coin bonus is set
		/// for every matched Players value, even when the write is skipped.
		/// </summary>
		public void FailedResult() {
			switch (m_gameControl.Players) {
				case	0://プレイヤー１の時
					// One row: only failure 1 is accepted, and any other FailedCount leaves the
					// slots untouched.
					if (FailedCount == 1 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					} 
					// Set after the guard, so a repeated call still resets the bonus label to 1.
					GameObject.Find("BonusCoin").GetComponent<Text>().text = "1";
					m_GetCoinPoint = 1;
					break;
				case	1:
					// Two rows: failure 1 takes the bottom slot 2, and failure 2 takes the top
					// slot 1.
					if (FailedCount == 1 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					}
					GameObject.Find("BonusCoin").GetComponent<Text>().text = "1";
					m_GetCoinPoint = 1;
					break;
				case	2:
					// Three rows: failures 1, 2 and 3 take slots 3, 2 and 1.
					if (FailedCount == 1 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey3,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					}
					GameObject.Find("BonusCoin").GetComponent<Text>().text = "1";
					m_GetCoinPoint = 1;
					break;
				case	3:
					// Four rows: failure 1 goes to slot 4 and failure 4 to slot 1.
					if (FailedCount == 1 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey4,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey3,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 4 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					}
					GameObject.Find("BonusCoin").GetComponent<Text>().text = "1";
					m_GetCoinPoint = 1;
					break;
				case	4:
					// Five rows: failure 1 takes slot 5 and failure 5 takes slot 1. A FailedCount
					// below 1 or above 5 writes nothing.
					if (FailedCount == 1 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey5, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey5,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey4,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey3,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 4 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 5 && FailedCheck1 == false) {
						FailedCheck1 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName0);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					}
					GameObject.Find("BonusCoin").GetComponent<Text>().text = "1";
					m_GetCoinPoint = 1;
					break;
			}
		}

		//******************************************************************
		public void FailedResult2() {
			// Ranks player two as failed, using playerName1 and the same bottom-up rule p + 2 − k
			// as FailedResult, but sets no bonus coins. FailedResult3 to FailedResult5 repeat this
			// for players three to five.
			switch (m_gameControl.Players) {
				case	0://プレイヤー２の時
					// Guarded by FailedCheck2, so each player's failure is written once however
					// often the method runs.
					if (FailedCount == 1 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					} 
					break;
				case	1:
					if (FailedCount == 1 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	2:
					if (FailedCount == 1 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey3,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	3:
					if (FailedCount == 1 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey4,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey3,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 4 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	4:
					if (FailedCount == 1 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey5, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey5,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey4,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey3,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 4 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 5 && FailedCheck2 == false) {
						FailedCheck2 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName1);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					}
					break;
			}
		}
		//***********************************************************************
		public void FailedResult3() {
			// Player three's failure, using playerName2 and the FailedCheck3 guard.
			switch (m_gameControl.Players) {
				case	0://プレイヤー３の時
					if (FailedCount == 1 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					} 
					break;
				case	1:
					if (FailedCount == 1 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	2:
					if (FailedCount == 1 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey3,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	3:
					if (FailedCount == 1 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey4,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey3,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 4 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	4:
					if (FailedCount == 1 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey5, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey5,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey4,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey3,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 4 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 5 && FailedCheck3 == false) {
						FailedCheck3 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName2);
						PlayerPrefs.SetString(RankTimeKey,  "--:--,--");
						PlayerPrefs.Save();
					}
					break;
			}
		}

		//***********************************************************************
		public void FailedResult4() {
			// Player four's failure, using playerName3 and the FailedCheck4 guard.
			switch (m_gameControl.Players) {
				case	0://プレイヤー４の時
					if (FailedCount == 1 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey, "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	1:
					if (FailedCount == 1 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey2, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey, "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	2:
					if (FailedCount == 1 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey3, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey, "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	3:
					if (FailedCount == 1 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey4, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey3,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey2, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 4 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey, "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	4:
					if (FailedCount == 1 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey5, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey5, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey4, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey3, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 4 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey2, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 5 && FailedCheck4 == false) {
						FailedCheck4 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName3);
						PlayerPrefs.SetString(RankTimeKey, "--:--,--");
						PlayerPrefs.Save();
					}
					break;
			}
		}

		//***********************************************************************
		public void FailedResult5() {
			// Player five's failure, using playerName4 and the FailedCheck5 guard.
			switch (m_gameControl.Players) {
				case	0://プレイヤー５の時
					if (FailedCount == 1 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey, "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	1:
					if (FailedCount == 1 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey2, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey, "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	2:
					if (FailedCount == 1 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey3, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey, "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	3:
					if (FailedCount == 1 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey4, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey3,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey2, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 4 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey, "--:--,--");
						PlayerPrefs.Save();
					}
					break;
				case	4:
					if (FailedCount == 1 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey5, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey5, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 2 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey4,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 3 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey3, "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 4 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey2,  "--:--,--");
						PlayerPrefs.Save();
					} else if (FailedCount == 5 && FailedCheck5 == false) {
						FailedCheck5 = true;
						PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName4);
						PlayerPrefs.SetString(RankTimeKey, "--:--,--");
						PlayerPrefs.Save();
					}
					break;
			}
		}

		//***********************************************************************
		public void GoalResult() {
			// Ranks player one as cleared. Clears fill the board from the top: clear number k goes
			// to slot k, with playerName0 and the time under PlayerTimeKey. The bonus falls with
			// placing and rises with player count: 5 alone; 10, 3 for two; 50, 20, 5 for three;
			// 80, 50, 30, 10 for four; 100, 70, 50, 30, 20 for five.
			switch (m_gameControl.Players) {
				case	0://プレイヤー１の時
						// One player: only ClearedCount 1 matches. Any other value, or a second
						// call, leaves the slots, Animators and bonus as they were.
						if (ClearedCount == 1 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey, PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();

							// Enabling the Animators plays the controllers on the badge and both
							// row objects; only player one's rows get this.
							No1.GetComponent<Animator>().enabled = true;
							g_PlayerName1.GetComponent<Animator>().enabled = true;
							g_PlayerTime1.GetComponent<Animator>().enabled = true;
							// The label and m_GetCoinPoint are set together. StopWatch1 saves
							// m_GetCoinPoint but animates and pays the label value.
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "5";
							m_GetCoinPoint = 5;
						}
					break;
				case	1:
						// Two players: the first to clear gets slot 1 and 10 coins, and the second
						// gets slot 2 and 3 coins.
						if (ClearedCount == 1 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No1.GetComponent<Animator>().enabled = true;
							g_PlayerName1.GetComponent<Animator>().enabled = true;
							g_PlayerTime1.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "10";
							m_GetCoinPoint = 10;
						} else if (ClearedCount == 2 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey2, PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No2.GetComponent<Animator>().enabled = true;
							g_PlayerName2.GetComponent<Animator>().enabled = true;
							g_PlayerTime2.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "3";
							m_GetCoinPoint = 3;
						}
					break;
				case	2:
						// Three players: placings 1 to 3 pay 50, 20 and 5 coins.
						if (ClearedCount == 1 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No1.GetComponent<Animator>().enabled = true;
							g_PlayerName1.GetComponent<Animator>().enabled = true;
							g_PlayerTime1.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "50";
							m_GetCoinPoint = 50;
						} else if (ClearedCount == 2 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No2.GetComponent<Animator>().enabled = true;
							g_PlayerName2.GetComponent<Animator>().enabled = true;
							g_PlayerTime2.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "20";
							m_GetCoinPoint = 20;
						} else if (ClearedCount == 3 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No3.GetComponent<Animator>().enabled = true;
							g_PlayerName3.GetComponent<Animator>().enabled = true;
							g_PlayerTime3.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "5";
							m_GetCoinPoint = 5;
						}
					break;
				case	3:
						// Four players: placings 1 to 4 pay 80, 50, 30 and 10 coins.
						if (ClearedCount == 1 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No1.GetComponent<Animator>().enabled = true;
							g_PlayerName1.GetComponent<Animator>().enabled = true;
							g_PlayerTime1.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "80";
							m_GetCoinPoint = 80;
						} else if (ClearedCount == 2 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No2.GetComponent<Animator>().enabled = true;
							g_PlayerName2.GetComponent<Animator>().enabled = true;
							g_PlayerTime2.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "50";
							m_GetCoinPoint = 50;
						} else if (ClearedCount == 3 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No3.GetComponent<Animator>().enabled = true;
							g_PlayerName3.GetComponent<Animator>().enabled = true;
							g_PlayerTime3.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "30";
							m_GetCoinPoint = 30;
						} else if (ClearedCount == 4 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey4,  PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No4.GetComponent<Animator>().enabled = true;
							g_PlayerName4.GetComponent<Animator>().enabled = true;
							g_PlayerTime4.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "10";
							m_GetCoinPoint = 10;
						}
					break;
				case	4:
						// Five players: even placing 5, in the last row, pays 20 coins.
						if (ClearedCount == 1 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No1.GetComponent<Animator>().enabled = true;
							g_PlayerName1.GetComponent<Animator>().enabled = true;
							g_PlayerTime1.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "100";
							m_GetCoinPoint = 100;
						} else if (ClearedCount == 2 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No2.GetComponent<Animator>().enabled = true;
							g_PlayerName2.GetComponent<Animator>().enabled = true;
							g_PlayerTime2.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "70";
							m_GetCoinPoint = 70;
						} else if (ClearedCount == 3 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No3.GetComponent<Animator>().enabled = true;
							g_PlayerName3.GetComponent<Animator>().enabled = true;
							g_PlayerTime3.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "50";
							m_GetCoinPoint = 50;
						} else if (ClearedCount == 4 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey4,  PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No4.GetComponent<Animator>().enabled = true;
							g_PlayerName4.GetComponent<Animator>().enabled = true;
							g_PlayerTime4.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "30";
							m_GetCoinPoint = 30;
						} else if (ClearedCount == 5 && ClearCheck1 == false) {
							ClearCheck1 = true;
							PlayerPrefs.SetString(RankNameKey5, m_gameNetHandle.playerName0);
							PlayerPrefs.SetString(RankTimeKey5,  PlayerPrefs.GetString(PlayerTimeKey));
							PlayerPrefs.Save();
							No5.GetComponent<Animator>().enabled = true;
							g_PlayerName5.GetComponent<Animator>().enabled = true;
							g_PlayerTime5.GetComponent<Animator>().enabled = true;
							GameObject.Find("BonusCoin").GetComponent<Text>().text = "20";
							m_GetCoinPoint = 20;
						}
					break;
			}
		}

		//***********************************************************************
		public void GoalResult2() {
			// Ranks player two as cleared into slot ClearedCount, using playerName1 and the time
			// under PlayerTimeKey2, once per ClearCheck2. No Animators or coins are touched.
			// GoalResult3 to GoalResult5 do the same for players three to five.
			switch (m_gameControl.Players) {
				case	0://プレイヤー２の時
						if (ClearedCount == 1 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						}
					break;
				case	1:
						if (ClearedCount == 1 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						}
					break;
				case	2:
						if (ClearedCount == 1 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						} else if (ClearedCount == 3 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						}
					break;
				case	3:
						if (ClearedCount == 1 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						} else if (ClearedCount == 3 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						} else if (ClearedCount == 4 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey4,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						}
					break;
				case	4:
						if (ClearedCount == 1 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						} else if (ClearedCount == 3 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						} else if (ClearedCount == 4 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey4,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						} else if (ClearedCount == 5 && ClearCheck2 == false) {
							ClearCheck2 = true;
							PlayerPrefs.SetString(RankNameKey5, m_gameNetHandle.playerName1);
							PlayerPrefs.SetString(RankTimeKey5,  PlayerPrefs.GetString(PlayerTimeKey2));
							PlayerPrefs.Save();
						}
					break;
			}
		}

		//***********************************************************************
		public void GoalResult3() {
			// Player three's clear, using playerName2, PlayerTimeKey3 and the ClearCheck3 guard.
			switch (m_gameControl.Players) {
				case	0://プレイヤー３の時
						if (ClearedCount == 1 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						}
					break;
				case	1:
						if (ClearedCount == 1 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						}
					break;
				case	2:
						if (ClearedCount == 1 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						} else if (ClearedCount == 3 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						}
					break;
				case	3:
						if (ClearedCount == 1 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						} else if (ClearedCount == 3 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						} else if (ClearedCount == 4 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey4,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						}
					break;
				case	4:
						if (ClearedCount == 1 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						} else if (ClearedCount == 3 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						} else if (ClearedCount == 4 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey4,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						} else if (ClearedCount == 5 && ClearCheck3 == false) {
							ClearCheck3 = true;
							PlayerPrefs.SetString(RankNameKey5, m_gameNetHandle.playerName2);
							PlayerPrefs.SetString(RankTimeKey5,  PlayerPrefs.GetString(PlayerTimeKey3));
							PlayerPrefs.Save();
						}
					break;
			}
		}

		//***********************************************************************
		public void GoalResult4() {
			// Player four's clear, using playerName3, PlayerTimeKey4 and the ClearCheck4 guard.
			switch (m_gameControl.Players) {
				case	0://プレイヤー４の時
						if (ClearedCount == 1 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						}
					break;
				case	1:
						if (ClearedCount == 1 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						}
					break;
				case	2:
						if (ClearedCount == 1 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						} else if (ClearedCount == 3 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						}
					break;
				case	3:
						if (ClearedCount == 1 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						} else if (ClearedCount == 3 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						} else if (ClearedCount == 4 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey4,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						}
					break;
				case	4:
						if (ClearedCount == 1 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						} else if (ClearedCount == 3 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						} else if (ClearedCount == 4 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey4,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						} else if (ClearedCount == 5 && ClearCheck4 == false) {
							ClearCheck4 = true;
							PlayerPrefs.SetString(RankNameKey5, m_gameNetHandle.playerName3);
							PlayerPrefs.SetString(RankTimeKey5,  PlayerPrefs.GetString(PlayerTimeKey4));
							PlayerPrefs.Save();
						}
					break;
			}
		}

		//***********************************************************************
		public void GoalResult5() {
			// Player five's clear, using playerName4, PlayerTimeKey5 and the ClearCheck5 guard.
			switch (m_gameControl.Players) {
				case	0://プレイヤー５の時
						if (ClearedCount == 1 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						}
					break;
				case	1:
						if (ClearedCount == 1 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						}
					break;
				case	2:
						if (ClearedCount == 1 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						} else if (ClearedCount == 3 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						}
					break;
				case	3:
						if (ClearedCount == 1 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						} else if (ClearedCount == 3 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						} else if (ClearedCount == 4 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey4,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						}
					break;
				case	4:
						if (ClearedCount == 1 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						} else if (ClearedCount == 2 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey2, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey2,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						} else if (ClearedCount == 3 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey3, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey3,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						} else if (ClearedCount == 4 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey4, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey4,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						} else if (ClearedCount == 5 && ClearCheck5 == false) {
							ClearCheck5 = true;
							PlayerPrefs.SetString(RankNameKey5, m_gameNetHandle.playerName4);
							PlayerPrefs.SetString(RankTimeKey5,  PlayerPrefs.GetString(PlayerTimeKey5));
							PlayerPrefs.Save();
						}
					break;
			}
		}

		//******************************************************************
		// プレイヤー数0～4で順位表を消す
		public void ScoreList() {
			// Hides the badge, name row and time row of every slot above Players + 1, and is
			// called each frame from StopWatch. Nothing here shows a row again, so a row hidden
			// for a small Players value stays hidden if Players later grows.
			switch (m_gameControl.Players) {
				case	0://プレイヤー１の時
					// One player: rows 2 to 5 are hidden.
					No2.SetActive(false);
					No3.SetActive(false);
					No4.SetActive(false);
					No5.SetActive(false);
					g_PlayerName2.SetActive(false);
					g_PlayerName3.SetActive(false);
					g_PlayerName4.SetActive(false);
					g_PlayerName5.SetActive(false);
					g_PlayerTime2.SetActive(false);
					g_PlayerTime3.SetActive(false);
					g_PlayerTime4.SetActive(false);
					g_PlayerTime5.SetActive(false);
					break;
				case	1:
					// Two players: rows 3 to 5 are hidden.
					No3.SetActive(false);
					No4.SetActive(false);
					No5.SetActive(false);
					g_PlayerName3.SetActive(false);
					g_PlayerName4.SetActive(false);
					g_PlayerName5.SetActive(false);
					g_PlayerTime3.SetActive(false);
					g_PlayerTime4.SetActive(false);
					g_PlayerTime5.SetActive(false);
					break;
				// Three players: rows 4 and 5 are hidden.
				case	2:
					No4.SetActive(false);
					No5.SetActive(false);
					g_PlayerName4.SetActive(false);
					g_PlayerName5.SetActive(false);
					g_PlayerTime4.SetActive(false);
					g_PlayerTime5.SetActive(false);
					break;
				// Four players: only row 5 is hidden.
				case	3:
					No5.SetActive(false);
					g_PlayerName5.SetActive(false);
					g_PlayerTime5.SetActive(false);
					break;
				// Five players use every row, so nothing is hidden.
				case	4:
					break;
			}
		}

		//ここからμgameからのinclude
		//---------------------------------
		//外部向け開放部分ここから

		//現在のスコア獲得用プロパティ
		public int Score {
			// Returns the current score without changing it.
			get{
				return m_score;
			}
		}

		//ハイスコア獲得用プロパティ
		public int HiScore {
			get{
				return m_bestScore;
			}
		}

		//スコア関連リセット処理
		public void Reset() {
			// Unity also calls a MonoBehaviour method named Reset when the component is added or
			// reset in the editor, so this runs then too. Only the current score returns to zero;
			// the best score, timers and rank slots are left alone.
			m_score = 0;
		}

		//ItemによるスコアUPの設定（点数が二倍加算されるモード）
		public bool ItemDoubleScore {
			// Write-only from outside; it just stores the flag.
			set{
				m_itemDoubleScore = value;
			}
		}

		//今回のプレイがハイスコア獲得出来たかどうかを返す
		public bool NewRecord {
			// Read-only from outside; reports whether this round set a new high score.
			get{
				return m_newRecord;
			}
		}
		//外部向け開放部分ここまで
	}
}
