/*
 * Holds the purchase-validation key and a product id prefix, which is GAME_NAMESPACE followed by a
 * dot.
 */
namespace Zaltarex.InAppPurchase {
	public static class IAPConfig {
        public const string IAP_VALIDATION_API_KEY = "YOUR_IAP_VALIDATION_API_KEY";
        public const string NAMESPACE_PREFIX = "com.zaltarex.barbaric.";
	}
}
