/*
 * Adds static ads handled per Placement: the load, check, show and destroy calls each take the
 * placement. ClickClosesStaticAd reports whether a click closes the ad.
 */
namespace Zaltarex.Advertising {
	
	public interface IStaticAdsProvider : IAdsProvider {
		bool ClickClosesStaticAd { get; }

		void InitStaticAds ();

		void LoadStaticAd (AdsConfig.Placement placement);
		bool CanShowStaticAd (AdsConfig.Placement placement);
		void ShowStaticAd (AdsConfig.Placement placement);
		void DestroyStaticAd (AdsConfig.Placement placement);
	}
}
