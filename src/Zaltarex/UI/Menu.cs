/*
 * Identifies every menu and popup by implicit number, from None at 0 to GemsShopPopup at 46.
 */
namespace Zaltarex.UI
{
    public enum Menu
    {
        None,
        StartScreenMenu,
        GameGuiMenu,
        PauseMenu,
        GiftMenu,
        SettingsMenu,
        ChooseTestIdPopup,
        CreditsMenu,
        StatisticsMenu,
        InterstitialPopupMenu,
        StaticAdPopup,
        CrossPromoVideoPopup,
        ExitPopup,
        InformationPopup,
        InsufficientCoinsPopup,
        RateUsPopup,
        FacebookLikeUsPopup,
        FacebookLoginGiftPopup,
        SaveMePopup,
        StarterPackPopup,
        IntroPopup,
        RewardedVideoRewardPopup,
        SaveProgressOnFacebookPopup,
        HavingFunPopup,
        FeedbackPopup,
        CrossPromoImagePopup,
        InsufficientEnergyPopup,
        UpdateGamePopup,
        LevelsMenu,
        QuitLevelPromptPopup,
        InsufficientGemsPopup,
        TapToResumePopup,
        GameOverMenu,
        PreLevelPopup,
        InventoryMenu,
        VictoryMenu,
        UpgradesMenu,
        SkillsMenu,
        ShopMenu,
        LevelUpPopup,
        OpenChestMenu,
        /// <summary>
        /// _Placeholder_02, _Placeholder_03 and _Placeholder_04 hold the numbers 41, 42 and 44.
        /// That keeps HowToPlayTutorialPopup at 43 and ChestInfoPopup at 45; removing any of the
        /// three would renumber the members after it.
        /// </summary>
        _Placeholder_02,
        _Placeholder_03,
        HowToPlayTutorialPopup,
        _Placeholder_04,
        ChestInfoPopup,
        GemsShopPopup
    }
}
