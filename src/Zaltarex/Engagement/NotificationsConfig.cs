/*
 * Holds notification constants: a default title equal to ZaltarexConfig.GAME_SHORT_TITLE, service
 * keys, and numeric notification ids.
 */
namespace Zaltarex.Engagement {
	public static class NotificationsConfig {
		public const string DEFAULT_TITLE = "Barbaric";
        public const string GCM_SENDER_ID = "YOUR_GCM_SENDER_ID";
        public const string REACTION_APP_KEY = "YOUR_REACTION_APP_KEY";

		/// <summary>
		/// Ids 1 to 5 are distinct and all below DAILY_GIFT_BASE_ID, which is 100.
		/// </summary>
		public const int GIFT_ID = 1;
		public const int DAILY_GIFT_BASE_ID = 100;
		public const int ENERGY_REPLENISHED_ID = 2;
		public const int STARTER_PACK_ID = 3;
		public const int TIMER_STARTER_PACK_ALMOST_OVER_ID = 4;
		public const int MORE_FROM_ZALTAREX_URL_ID = 5;
	}
}
