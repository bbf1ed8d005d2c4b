/*
 * Names boolean config parameters; StaticValue is 0, so an unset BoolParams value is StaticValue.
 */
namespace Zaltarex.Config {
	public enum BoolParams {
		StaticValue,
		UseTestLevels,
		UseIAPCoinsShop,
		ApprovePurchasesWhenServerIsDown,
		EnableEnergyNotification,
		EnableMoreFromZaltarexNotification,
		EnableDiscountNotifications,
		EnableGiftNotifications,
		UseEnergySystem,
	}
}
