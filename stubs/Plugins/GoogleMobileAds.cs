// Stand-in for the mobile ad SDK's banner (GoogleMobileAds.Api): a banner for an ad unit id at a
// screen position, shown and hidden; each prints a line. No ad service is reached.
using System;

namespace GoogleMobileAds.Api {
	public enum AdPosition {
		Bottom
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public class BannerView {
		readonly string m_adUnitId;
		readonly AdPosition m_position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			m_adUnitId = adUnitId;
			m_position = position;
		}

		public void Show() {
			Console.WriteLine("banner " + m_adUnitId + " shown at " + m_position);
		}

		public void Hide() {
			Console.WriteLine("banner " + m_adUnitId + " hidden");
		}
	}
}
