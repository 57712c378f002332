// Stand-in for the Google Mobile Ads plug-in: no ad service is reached; a requested ad
// counts as loaded (a blank ad) until it is shown, and showings are counted.
namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder { public AdRequest Build () => new (); }
	}

	public class InterstitialAd {
		public static int shown;
		bool loaded;
		public InterstitialAd (string adUnitId) { }
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () => loaded;
		public void Show () { loaded = false; shown++; }
	}
}
