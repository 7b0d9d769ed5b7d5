/*
 * Keeps ad display counts, ad service IDs and store and policy links as readonly fields on one
 * singleton component that survives scene loads. On Awake, any copy that is not the Instance is
 * removed, and only the surviving one is marked to persist.
 */
using UnityEngine;

/// <summary>
/// 便利なメソッド群
/// </summary>
public class Util : SingletonMonoBehaviour<Util> {

    // 広告表示回数
    public readonly int ADD_COUNT_MOVI1 = 1;
    public readonly int ADD_COUNT_MOVI2 = 1;
    public readonly int ADD_COUNT_INTERSTITIAL = 4;

    // 各種ID
    public readonly string ADCOLONY_ADDID = "ADCOLONY_APP_ID";
    public readonly string ADCOLONY_ZONEID_1 = "ADCOLONY_ZONE_ID_1";
    public readonly string ADCOLONY_ZONEID_2 = "ADCOLONY_ZONE_ID_2";
    public readonly string ADCOLONY_ZONEID_3 = "ADCOLONY_ZONE_ID_3";
    public readonly string UNITYADS_ID = "UNITYADS_GAME_ID";
    public readonly string ADMOB_INTERSTITIAL_ID = "ADMOB_INTERSTITIAL_UNIT_ID";
    public readonly string ADMOB_BANNER_ID = "ADMOB_BANNER_UNIT_ID";
    public readonly string FLURRY_API_KEY = "FLURRY_API_KEY";

    // 各種URL
    public readonly string STORE_URL = "https://play.google.com/store/apps/details?id=net.example.cubictourplus";
    public readonly string PRIVACY_POLICY_URL = "http://www.studio.example/garage/products/0038/privacypolicy_ja_f.html";
    public readonly string PREMIUM_STORE_URL = "https://play.google.com/store/apps/details?id=net.example.cubictourplus.premium";

	void Awake() {
		if(this != Instance) {
			Destroy(this);
			// Removes the duplicate's whole GameObject too. The return skips DontDestroyOnLoad for
			// an object that is already being destroyed.
			Destroy(this.gameObject);
			return;
		}
		DontDestroyOnLoad(this.gameObject);
	}
}
