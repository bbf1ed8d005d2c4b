/*
 * Adds offer-wall setup, a readiness check and a show call to the base provider.
 */
namespace Zaltarex.Advertising {
	public interface IOfferWallProvider : IAdsProvider{
		void InitOfferWall();
		bool CanShowOfferWall();
		void ShowOfferWall();
	}
}
