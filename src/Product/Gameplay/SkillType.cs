namespace Product.Gameplay
{
    /// <summary>
    /// Each skill but None has its item bonus, named after it in ItemBonus.
    /// </summary>
    public enum SkillType
    {
        None,
        Pierce,
        Smite,
        LifeSteal,
        Freeze,
        Stoneskin
    }
}
