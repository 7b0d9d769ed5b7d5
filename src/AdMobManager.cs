using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Makes the bottom banner once and hands it to AdmobContainer, whose list keeps it across scene
/// loads. It is not shown here: the title shows it only when it is entered again.
/// </summary>
public class AdMobManager : MonoBehaviour {

	void Start () {
		AdmobContainer container = SingletonMonoBehaviour<AdmobContainer>.Instance;
		if (container.GetBannerLists().Count == 0) {
			container.AddBannerLists(new BannerView(SingletonMonoBehaviour<Util>.Instance.ADMOB_BANNER_ID, AdSize.Banner, AdPosition.Bottom));
		}
	}

	public void ShowBannerAd() {
		foreach (BannerView banner in SingletonMonoBehaviour<AdmobContainer>.Instance.GetBannerLists()) {
			banner.Show();
		}
	}

	public void HideBannerAd() {
		foreach (BannerView banner in SingletonMonoBehaviour<AdmobContainer>.Instance.GetBannerLists()) {
			banner.Hide();
		}
	}
}
