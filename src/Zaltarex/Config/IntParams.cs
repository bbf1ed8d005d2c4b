/*
 * Names integer config parameters such as prices, rewards, timers and energy limits; StaticValue
 * is 0 and each later member counts up by one.
 */
namespace Zaltarex.Config {
	public enum IntParams {
		StaticValue,
		SaveMePrice,
		SaveMeRVSecondsBetweenShows,
		CoinsRVReward,
		CoinsRVSecondsBetweenShows,
		GemsRVReward,
		GemsRVSecondsBetweenShows,
		MaxEnergy,
		RefillEnergyTimeInSeconds,
		RefillEnergyAmount,
		RefillPrice,
		BaseDamage, //not CSV
		BaseHP,     //not CSV
		BaseMana,   //not CSV
        /// <summary>
        /// VictoryCoinsRVReward is 14, just after the three base stats, so inserting a member above
        /// it renumbers it and everything below.
        /// </summary>
        VictoryCoinsRVReward,
        VictoryGemsRVReward,
        VictoryRVSecondsBetweenShows,
        VictoryRVType,
        DailyGiftNotificationDays,
        ShowScreenRecordingTutorial
    }
}
