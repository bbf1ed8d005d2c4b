namespace Product.Gameplay
{
    /// <summary>
    /// The bonuses of ConfigAttribute's inventory group; a skill's bonus is its level.
    /// </summary>
    public enum ItemBonus
    {
        DamageToUndead,
        LifeOnHit,
        ManaOnHit,
        SpeedBonus,
        PierceBonus,
        SmiteBonus,
        LifeStealBonus,
        FreezeBonus,
        StoneskinBonus
    }
}
