namespace Zaltarex.Utils
{
    public static class TimeManager
    {
        /// <summary>
        /// The engine's default fixed step, in seconds.
        /// </summary>
        public const float defaultFixedDeltaTime = 0.02f;
    }
}
