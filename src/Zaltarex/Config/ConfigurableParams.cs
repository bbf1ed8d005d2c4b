/*
 * Holds the name constant for the Christmas event.
 */
namespace Zaltarex.Config {
    public static class ConfigurableParams {
        public const string EVENT_CHRISTMAS = "Christmas";
    }
}
