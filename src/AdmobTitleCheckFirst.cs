/*
 * Shows the AdMob banner from a sibling AdMobManager on every Start except the very first, since
 * isFirst is static.
 */
using UnityEngine;

public class AdmobTitleCheckFirst : MonoBehaviour {
	
	AdMobManager m_AdmobManager;
	static bool isFirst = true;
	
	// Use this for initialization
	void Start () {
		m_AdmobManager = gameObject.GetComponent<AdMobManager>();
		CheckFirst();
	}
	
	void CheckFirst() {
		if (!isFirst)
		{
			m_AdmobManager.ShowBannerAd();
		}
		
		isFirst = false;
	}
	
	public void HideTitleBanner() {
		m_AdmobManager.HideBannerAd();
	}
}
