/*
 * Keeps one scene-surviving instance holding a static list of AdMob banner views that callers add
 * to and read back.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdmobContainer : SingletonMonoBehaviour<AdmobContainer> {
	static List<GoogleMobileAds.Api.BannerView> bannerLists;
	
	static bool isFirst = true;
	
	void Awake()
	{
		// Duplicates destroy themselves so only the first instance persists.
		if (this != AdmobContainer.Instance)
		{
			Destroy(this);
			Destroy(this.gameObject);
			return;
		}
		if (isFirst) {
			bannerLists = new List<GoogleMobileAds.Api.BannerView>();
			isFirst = false;
		}
		
		DontDestroyOnLoad(gameObject);
	}
	
	public void AddBannerLists(GoogleMobileAds.Api.BannerView banner) {
		bannerLists.Add(banner);
		MonoBehaviour.print("bannerlistcount" + bannerLists.Count.ToString());
	}
	
	public List<GoogleMobileAds.Api.BannerView> GetBannerLists() {
		// Returns the live list, not a copy.
		return bannerLists;
	}
}
