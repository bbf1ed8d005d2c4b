/*
 * Lists the three upgradable stats, with HP as 0 and the default.
 */
namespace Product.Gameplay
{
    public enum UpgradeType
    {
        HP,
        Damage,
        Mana
    }
}
