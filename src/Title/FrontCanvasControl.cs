/*
 * Runs the title screen's front canvas: on Start it plays the opening sound, shows the ad banner
 * except on the first visit, runs a first-time tutorial fade and signs in to the social service if
 * needed. Each mode button logs an analytics event, hides the banner, starts that mode's music,
 * speeds up its cube and fades to the mode's scene; a quit dialog is also offered.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Title;

namespace Title {
	public class FrontCanvasControl : MonoBehaviour {
			
			//used variables
			private string m_nextSceneName;
			private AdMobManager m_AdmobManager;
			static bool isFirst = true;
			public GameObject classicCube;
			public GameObject endlessCube;
			public GameObject multiCube;
			
			public UnityEngine.UI.GraphicRaycaster titleRaycaster;
			
			/// <summary>
			/// isFirst is static, so the banner stays hidden only on the first title visit of the
			/// process.
			/// </summary>
			void CheckFirst() {
				if (!isFirst)
				{
					m_AdmobManager.ShowBannerAd();
				}
				
				isFirst = false;
			}
			
			IEnumerator CheckTutorial(){
				// A missing key reads as 0, so the tutorial also runs on a fresh install; it hides
				// the Plus and Multi buttons, waits 2 s, then dims the second and third images,
				// wire-box images and cubes together.
				if(PlayerPrefs.GetInt("RotateTutorial") == 0) {
					transform.Find("PlusButton").GetComponent<Image>().enabled = false;
					transform.Find("PlusButton").GetComponent<Button>().enabled = false;
					transform.Find("MultiButton").GetComponent<Image>().enabled = false;
					transform.Find("MultiButton").GetComponent<Button>().enabled = false;
					
					yield return new WaitForSeconds(2F);
					
					float alpha=0.8f;
					// Steps of 0.05 every 0.1 s take alpha from 0.8 to about 0.2 in roughly 1.2 s.
					while(alpha > 0.2f) {
						alpha -= 0.05f;
						
						Transform canvasGroup = transform.Find("CanvasGroup");
						Image image2 = canvasGroup.Find("Image2").GetComponent<Image>();
						Image image3 = canvasGroup.Find("Image3").GetComponent<Image>();
						Color color2 = image2.color;
						Color color3 = image3.color;
						color2.a = alpha;
						color3.a = alpha;
						image2.color = color2;
						image3.color = color3;
						
						Transform titleBackCanvas = GameObject.Find("TitleBackCanvas").transform;
						Image wireImage2 = titleBackCanvas.Find("WireBox").Find("Image2").GetComponent<Image>();
						Image wireImage3 = titleBackCanvas.Find("WireBox").Find("Image3").GetComponent<Image>();
						color2 = wireImage2.color;
						color3 = wireImage3.color;
						color2.a = alpha;
						color3.a = alpha;
						wireImage2.color = color2;
						wireImage3.color = color3;
						
						MeshRenderer mRenderer2 = GameObject.Find("UICamera").transform.Find("Cube2").gameObject.GetComponent<MeshRenderer>();
						MeshRenderer mRenderer3 = GameObject.Find("UICamera").transform.Find("Cube3").gameObject.GetComponent<MeshRenderer>();
						color2 = mRenderer2.material.color;
						color3 = mRenderer3.material.color;
						color2.a = alpha;
						color3.a = alpha;
						mRenderer2.material.color = color2;
						mRenderer3.material.color = color3;
						
						yield return new WaitForSeconds(0.1f);
					}
				}
			}
			
			public void Start() {
					global::SingletonMonoBehaviour<SoundManager>.Instance.Play("opening", false);
					
					// Must run before CheckFirst and any banner hiding, which use this reference.
					m_AdmobManager = GameObject.FindObjectOfType<AdMobManager>();
					
					CheckFirst();
					StartCoroutine("CheckTutorial");
					
					if (!SocialPlayManager.Instance.IsInit) {
						SocialPlayManager.Instance.Authenticate(null);
					}
			}

			
			/// <summary>
			/// m_nextSceneName is stored before LoadNextScene reads it.
			/// </summary>
			private void InitNextScene (string sceneName, string bgmName, string rhythmName){
				HideTitleBanner();
				
				m_nextSceneName = sceneName;
				global::SingletonMonoBehaviour<SoundManager>.Instance.Play(bgmName, true);
				global::SingletonMonoBehaviour<SoundManager>.Instance.Play(rhythmName, true, false, 0);
				global::SingletonMonoBehaviour<SoundManager>.Instance.Play("button", false);
				
				LoadNextScene ();
			}

        //////////////
        // バナー非表示
			public void HideTitleBanner() {
				m_AdmobManager.HideBannerAd();
				
			}
			
			private void LoadNextScene() {
				global::SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel(m_nextSceneName, 0.4F, 0);
			}
			
			public void OnStartClassic(){
				FlurryManager.logEvent("Top_Classic_Tap");
				
				InitNextScene("MainClassic", "BGM", "BGMRhythm");
				
				ButtonClickCubeEffect(classicCube);
			}
			
			//無限モード
			public void OnStartEndress(){
				FlurryManager.logEvent("Top_Plus_Tap");

				InitNextScene("MainEndress", "endlessBGM", "endlessBGMRhythm");

				ButtonClickCubeEffect(endlessCube);
			}
			
			//マルチモード
			public void OnStartMultiplayer(){
				FlurryManager.logEvent("Top_Multi_Tap");
				
				// Stops Photon from dispatching incoming messages while the scene loads.
				PhotonNetwork.isMessageQueueRunning = false;
				
				InitNextScene("MainMultiplayer", "endlessBGM", "endlessBGMRhythm");
				
				ButtonClickCubeEffect(multiCube);
			}
			
			/// <summary>
			/// Speeds up the chosen cube and disables raycasts on the title canvas, so no second
			/// button press can start another load.
			/// </summary>
			private void ButtonClickCubeEffect(GameObject cube) {
				CubeRotationEffect.CubeOnClickEffect(cube);
				titleRaycaster.enabled = false;
			}
			
			public void ShowGameEndConfirmDialog()
			{
				DialogManager.Instance.SetLabel("Yes", "No", "OK");
				// Quits only on a true result.
				DialogManager.Instance.ShowSelectDialog("Quit game?", (result) =>
																							 {
						if (result)
						{
							Application.Quit();
						}
					});
			}
	
	}
}
