/*
 * Holds social constants: a page link, a backend title id, default leaderboard ids, per-platform
 * feature switches and the achievement list.
 */
namespace Zaltarex.Social {
	public static class SocialConfig {
        public const string FACEBOOK_PAGE = "https://www.facebook.com/examplegamepage";

		public const string PLAY_FAB_TITLE_ID = "YOUR_PLAYFAB_TITLE_ID";

		public const string DEFAULT_GOOGLE_PLAY_LEADERBOARD = "TODO";
		public const string DEFAULT_GAME_CENTER_LEADERBOARD = "TODO";

		/// <summary>
		/// These switches are const, so code that tests them is fixed at build time, and changing
		/// one needs a rebuild of every assembly that reads it.
		/// </summary>
		public const bool hasLeaderboardGooglePlay = false;
		public const bool hasAchievementsGooglePlay = true;
		public const bool hasLeaderboardGameCenter = false;
		public const bool hasAchievementsGameCenter = false;

		public enum Achievement {
            CoinsGroup,
            ChestsGroup,
            CombosGroup,
            KillsGroup,
            SaveMeGroup,
            UseFullEnergy
		}
	}
}
