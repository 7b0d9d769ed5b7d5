using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour {
	
	
	void Start () {
		 // The second argument turns test mode off.
		 Advertisement.Initialize(SingletonMonoBehaviour<Util>.Instance.UNITYADS_ID, false);
	}
	
	// Update is called once per frame
	void Update () {
		// Readiness is polled every frame until one ad has been shown; then polling stops, so the
		// next ad that loads is not shown straight after it.
		if ( Advertisement.isReady()) {
			

			
			  Advertisement.Show(null, null);
			  enabled = false;

		
		}
	}
}
