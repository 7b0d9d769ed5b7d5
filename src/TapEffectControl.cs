/*
 * Polls mouse input every frame and spawns a one-second tap effect where a short, nearly
 * stationary press ends, placed through the UICamera.
 */
using UnityEngine;
using System.Collections;

public class TapEffectControl : MonoBehaviour {
	
	const float MAX_TAP_TIME = 0.2f;	// 最大タップ時間
	
	public GameObject tapEffectPrefab;
	
	private GameObject soundManager;
	
	// Use this for initialization
	void Awake () {
		soundManager  = GameObject.Find("SoundManager");

		StartCoroutine("tapEffectStart");
	}
	
	void createTapEffect(Vector3 position){
		Destroy(Instantiate(tapEffectPrefab, position, Quaternion.identity), 1f);
	}

	IEnumerator tapEffectStart () {

		Camera UICamera = GameObject.Find("UICamera").camera;
		
		// スワイプ
		float flickStartTime = 0;	// フリック開始時間
		Vector2 flickStartPosition = new Vector2(0, 0);	// フリック開始位置

		while(true) {
			// マウスボタンを押した瞬間
			if(Input.GetMouseButtonDown(0)){
				flickStartPosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y); // スワイプ開始位置を更新
				flickStartTime = Time.time;				// 開始時間を更新

			}
			
			//マウスボタンを離した瞬間
			if(Input.GetMouseButtonUp(0)) {
				// A tap must last under 0.2 s and move under 3% of screen width and 1.5% of
				// height, e.g. 32.4 px and 28.8 px on a 1080×1920 screen.
				if (Time.time - flickStartTime < MAX_TAP_TIME) {
					if (((Mathf.Abs(flickStartPosition.x - Input.mousePosition.x) / Screen.width) < 0.03f)){
						if ((Mathf.Abs(flickStartPosition.y - Input.mousePosition.y) / Screen.height) < 0.015f){
							// The z offset puts the effect 2500 units in front of the UI camera
							// whatever the input z.
							createTapEffect (UICamera .ScreenToWorldPoint(Input.mousePosition+ new Vector3(0, 0, -Input.mousePosition.z+2500)));
						}
					
					}
				}
			}
			
			yield return null;
		}
	}
}
