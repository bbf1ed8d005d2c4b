using System;
using System.Collections.Generic;
using System.Linq;
using Zaltarex.Utils;

namespace Product.Gameplay
{
    /// <summary>
    /// The player's stats and equipped items.
    /// </summary>
    public class InventoryManager : MonoSingleton<InventoryManager>
    {
        [Serializable]
        public class InventoryItem
        {
            /// <summary>
            /// The skeleton slot that the item is worn on, and the attachment that shows it there.
            /// </summary>
            public string slot;
            public string attachment;
            public MagicalBonus[] bonuses;
        }

        [Serializable]
        public class MagicalBonus
        {
            public ItemBonus bonus;
            public float value;
        }

        public int Hp { get; set; }
        public int Mana { get; set; }
        public int Damage { get; set; }

        public List<InventoryItem> equippedItems = new List<InventoryItem>();

        /// <summary>
        /// The bonus summed over the equipped items.
        /// </summary>
        public float GetMagicalBonus(ItemBonus bonus)
        {
            return equippedItems.SelectMany(item => item.bonuses).Where(magical => magical.bonus == bonus).Sum(magical => magical.value);
        }
    }
}
