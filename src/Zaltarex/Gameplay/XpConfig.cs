/*
 * RewardType has a single member, None, which is 0 and the default.
 */
using UnityEngine;
using Zaltarex.UI;
using Zaltarex.Collections;
using Zaltarex.Gameplay;

namespace Zaltarex.Gameplay
{
    public static class XpConfig
    {
        public enum RewardType
        {
            None
        }
    }
}
