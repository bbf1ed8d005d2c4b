/*
 * Maps a skill to the bonus named after it, so Freeze gives FreezeBonus.
 */
using System;

namespace Product.Gameplay
{
    public static class ItemBonusesConfigManager
    {
        public static ItemBonus ConvertSkillTypeToBonusType(SkillType skillType)
        {
            return Enum.Parse<ItemBonus>(skillType + "Bonus");
        }
    }
}
