/*
 * Holds the ad SDK application key and the Placement values that the static-ad provider methods
 * take.
 */
namespace Zaltarex.Advertising
{
    public static class AdsConfig {
		public const string SUPERSONIC_APPLICATION_KEY = "YOUR_SUPERSONIC_APPLICATION_KEY";

		public enum Placement
        {
            GameOver,
            Victory,
            LevelStart,
        }
	}
}
