/*
 * Adds rewarded-video setup, loading, a readiness check and a show call to the base provider.
 */
namespace Zaltarex.Advertising {
	public interface IRewardedVideoAdsProvider : IAdsProvider {

		void InitRewardedVideo();

		void LoadRewardedVideo ();
		bool CanShowRewardedVideo();
		void ShowRewardedVideo();
	}
}
