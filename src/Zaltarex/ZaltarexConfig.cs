/*
 * Holds game identity constants: the short title, which NotificationsConfig.DEFAULT_TITLE repeats;
 * a long title that starts with it; the reverse-domain namespace; and a store app id.
 */
using UnityEngine;

namespace Zaltarex
{
    public static class ZaltarexConfig
    {
        public const string GAME_SHORT_TITLE = "Barbaric";
        public const string GAME_LONG_TITLE = "Barbaric: The Golden Hero";
        public const string GAME_NAMESPACE = "com.zaltarex.barbaric";

        public const string GAME_ITUNES_ID = "YOUR_ITUNES_APP_ID";
    }
}
