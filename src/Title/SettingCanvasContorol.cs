/*
 * Controls the title's settings panel: OnSetting toggles between the title view and the settings
 * group by hiding or restoring the UICamera's children and both title canvases, while OnCredit
 * swaps the settings group for the credits scroll view. Status reports which of the three states
 * is current, and further buttons open URLs or sign out of Google Play Games.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Title {
	public class SettingCanvasContorol : MonoBehaviour {
		
		[System.Serializable]
		public enum GameStatus
		{
			STAT_NULL,
			STAT_SETTING,
			STAT_CREDIT,
		}
		
		public GameStatus m_status;
	
		//used variables
		private GameObject m_canvasGroup;
		private Canvas m_titleBackCanvas;
		private Canvas m_titleFrontCanvas;
		private GameObject m_cube;
		private GameObject m_scrollView;
		
		private Button m_LogoutButton;
		private Text m_LogoutText;
		
		private bool showflg;

		/// <summary>
		/// GameObject.Find only finds active objects, so every named object must be active when
		/// Awake runs.
		/// </summary>
		void Awake() {
			showflg       = false;
			m_canvasGroup = transform.Find("CanvasGroup").gameObject;
			m_titleFrontCanvas  = GameObject.Find("TitleFrontCanvas").GetComponent<Canvas>();
			m_titleBackCanvas  = GameObject.Find("TitleBackCanvas").GetComponent<Canvas>();
			m_LogoutButton  = GameObject.Find("Logout").GetComponent<Button>();
			m_LogoutText  = GameObject.Find("LogoutText").GetComponent<Text>();
			m_cube = GameObject.Find("UICamera").gameObject;
			m_scrollView = transform.Find("ScrollView").gameObject;
			
			GameObject.Find("PremiumButton").SetActive(true);
		}
		
		public void Start() {
			// The logout button and text show only when signed in to Google Play Games.
			if (SocialPlayManager.Instance.IsGPSLogin) {
				m_LogoutButton.enabled = true;
				m_LogoutText.enabled = true;
			}else{
				m_LogoutButton.enabled = false;
				m_LogoutText.enabled = false;
			}
			
			m_canvasGroup.SetActive(false);
			
			m_status = GameStatus.STAT_NULL;
		}
		
		// config画面へ
		public void OnSetting() {
			global::SingletonMonoBehaviour<SoundManager>.Instance.Play("tap", false);

			int count = m_cube.transform.childCount;
			
			// showflg is true only while the settings group is open; after OnCredit it is false,
			// so the next call reopens settings instead of closing.
			if(showflg == true) {
				m_status = GameStatus.STAT_NULL;
				showflg = false;
				
				// Restores every child of the UICamera, undoing the hide done when settings
				// opened.
				for(var i=0;i<count;i++){
					var child = m_cube.transform.GetChild(i);
					child.gameObject.SetActive(true);
				}
				
				
				m_titleBackCanvas.enabled=true;
				m_titleFrontCanvas.enabled=true;
				
				m_canvasGroup.SetActive(false);
				
				m_scrollView.SetActive(false);
			}
			
			else {
				FlurryManager.logEvent("Top_Setting_Tap");
				
				m_status = GameStatus.STAT_SETTING;
			
				showflg = true;
				
				for(var i=0;i<count;i++){
					var child = m_cube.transform.GetChild(i);
					child.gameObject.SetActive(false);
				}
				
				
				m_titleBackCanvas.enabled=false;
				m_titleFrontCanvas.enabled=false;
				
				
				m_canvasGroup.SetActive(true);
				
				// Only enables the logout controls; Start has already disabled them when signed
				// out.
				if (SocialPlayManager.Instance.IsGPSLogin) {
					m_LogoutButton.enabled = true;
					m_LogoutText.enabled = true;
				}
				
				
				m_scrollView.SetActive(false);
			}
		}
		
		public void OnStorePopup() {
			FlurryManager.logEvent("Premium_Clasic");
				
			global::SingletonMonoBehaviour<SoundManager>.Instance.Play("tap", false);
			string url = SingletonMonoBehaviour<Util>.Instance.PREMIUM_STORE_URL;
			
			Application.OpenURL (url);
		}
		
		public void OnCredit() {
			m_status = GameStatus.STAT_CREDIT;
			global::SingletonMonoBehaviour<SoundManager>.Instance.Play("tap", false);
			
			// The title canvases and cube children stay hidden while credits show.
			showflg=false;
			m_canvasGroup.SetActive(false);
			
			m_scrollView.SetActive(true);
			
		}
		
		public void OnCommercialCode() {
			global::SingletonMonoBehaviour<SoundManager>.Instance.Play("tap", false);

		}
		
		public void OnPrivacyPolicy () {
			global::SingletonMonoBehaviour<SoundManager>.Instance.Play("tap", false);

			string url = SingletonMonoBehaviour<Util>.Instance.PRIVACY_POLICY_URL;
			
			Application.OpenURL (url);
		}


		public void OnLogout() {
			global::SingletonMonoBehaviour<SoundManager>.Instance.Play("tap", false);
			
				DialogManager.Instance.SetLabel("Yes", "No", "OK");
				DialogManager.Instance.ShowSelectDialog("Logout Google Play Games Services",(result) =>
			{
				if (result)
				{	
					SocialPlayManager.Instance.SignOut();
					// Looks the button up by name at answer time, then hides it after sign-out.
					GameObject.Find("Logout").SetActive(false);
				}
			});
			
		}

		//　状態取得
		public GameStatus Status {
			get { 
				return m_status;
			}
		}
	}
	
	
}
