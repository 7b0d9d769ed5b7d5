using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour {
	
	
	void Start () {
		 // The second argument turns test mode off.
		 Advertisement.Initialize(SingletonMonoBehaviour<Util>.Instance.UNITYADS_ID, false);
	}
	
	// Update is called once per frame
	void Update () {
		// Readiness is polled every frame, so an ad is shown whenever one is ready, with no other
		// condition.
		if ( Advertisement.isReady()) {
			

			
			  Advertisement.Show(null, null);

		
		}
	}
}
