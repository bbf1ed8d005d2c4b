namespace Zaltarex.Reporting {
	public static class BIConfig {
		public const string IRON_TABLE = "zaltarex.zaltarex_events";
		/// <summary>
		/// Same string as ZaltarexConfig.GAME_NAMESPACE, held in its own constant.
		/// </summary>
		public const string APP_NAMESPACE = "com.zaltarex.barbaric";

		public const string APPSFLYER_DEV_KEY = "YOUR_APPSFLYER_DEV_KEY";
	}
}
