// Stand-in for the Google Mobile Ads plug-in: no ad service; a loaded ad is blank until
// shown. Showings and undestroyed ads are counted.
namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder { public AdRequest Build () => new (); }
	}

	public class InterstitialAd {
		public static int shown, live;
		bool loaded;
		public InterstitialAd (string adUnitId) { live++; }
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () => loaded;
		public void Show () { loaded = false; shown++; }
		public void Destroy () { live--; }
	}
}
