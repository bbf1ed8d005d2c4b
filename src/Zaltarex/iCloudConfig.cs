/*
 * Holds short key strings for cloud-saved values; VERSION and MISSIONS_KEY_PREFIX end in an
 * underscore and serve as prefixes.
 */
namespace Zaltarex
{
    public static class iCloudConfig
    {
        public const string VERSION = "v_";

        public const string COIN_BALANCE_KEY = "c";
        public const string GEM_BALANCE_KEY = "d";

        public const string GAMES_PLAYED_KEY = "g";
        /// <summary>
        /// VICTORIES_KEY differs from VERSION only by that trailing underscore, and all six strings
        /// are distinct.
        /// </summary>
        public const string VICTORIES_KEY = "v";
        
        public const string MISSIONS_KEY_PREFIX = "m_";
    }
}
