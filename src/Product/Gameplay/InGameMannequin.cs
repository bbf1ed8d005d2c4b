/*
 * Puts each equipped item's attachment on the player's Spine skeleton, taking the items from the
 * InventoryManager singleton and the skeleton through the SkeletonAnimationPlayer on the same
 * object.
 */
using Spine;
using UnityEngine;
using Zaltarex.Animation;
using Zaltarex.Utils;

namespace Product.Gameplay
{
    /// <summary>
    /// Dresses the player's skeleton in the equipped items.
    /// </summary>
    public class InGameMannequin : MonoBehaviour
    {
        /// <summary>
        /// Items are set in list order, so a later item on the same slot replaces an earlier one.
        /// </summary>
        public void UpdateEquipment()
        {
            Skeleton skeleton = GetComponent<SkeletonAnimationPlayer>().skeletonAnimation.Skeleton;
            foreach (InventoryManager.InventoryItem item in MonoSingleton<InventoryManager>.Instance.equippedItems)
            {
                skeleton.SetAttachment(item.slot, item.attachment);
            }
        }
    }
}
