/*
 * Lists single tutorial steps in Tutorial and tutorial chains in TutorialChain. Both enums start
 * with None at 0, so a default value of either is None.
 */
namespace Zaltarex
{
    public enum Tutorial
    {
        None,
        GoToLevelsMenu,
        GoToUpgradesMenu,
        GoToSkillsMenu,
        SelectFirstInventoryItem,
        SelectSecondInventoryItem,
        SelectThirdInventoryItem,
        EquipInventoryItem,
        TapLevelButton,
        BuyUpgrade1,
        BuyUpgrade2,
        BuyUpgrade3,
        UnlockFirstSkill,
        UseSkillInGame,
        UpgradeSkill,
        UnlockSecondSkill,
        FirstFreeSaveMe,
	    ClaimFreeChest,
        /// <summary>
        /// EnableScreenRecording is 18; adding a step above it renumbers it.
        /// </summary>
        EnableScreenRecording
    }

    public enum TutorialChain
    {
        None,
        FirstItemTutorial,
        FirstUpgradesTutorial,
        SecondItemTutorial,
        FirstSkillTutorial,
        ThirdItemTutorial,
        SecondUpgradesTutorial,
        UpgradeSkillTutorial
    }
}
