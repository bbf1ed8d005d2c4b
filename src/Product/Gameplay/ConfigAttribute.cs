/*
 * Names every configurable attribute that game data can carry, in one enum grouped by the existing
 * comments into generic values, enemy stats, skill stats, inventory item stats, secondary stats
 * and texts. Numbers are implicit and follow declaration order across the groups. Adding a member
 * inside one group renumbers every member after it, in all later groups too.
 */
namespace Product.Gameplay
{
    public enum ConfigAttribute
    {
        //generic
        StaticValue,
        /// <summary>
        /// StaticValue, just above, is 0 and so the default; EnemyTypeLevel is 1.
        /// </summary>
        EnemyTypeLevel,
        PowerLevel,
        //enemies
        MaxAggroDistance,
        MinAggroDistance,
        MovementSpeed,
        AttackDelay,
        Attack1Radius,
        Attack1Damage,
        Attack1BulletSpeed,
        Attack1BulletDistance,
        Attack1BulletTime,
        Attack1MeleeDuration,
        StunDuration,
        ChanceToDropHealthGlobeAtHalfHP,
        ChanceToDropHealthGlobeAtDeath,
        XP,
        CoinChance,
        GemChance,
        MinCoins,
        MaxCoins,
        ChestChance,
        CommonChestChance,
        RareChestChance,
        EpicChestChance,
        ManaPotionChance,
        SpawnedEnemyTypeLevel,
        MoveRoundsCooldown,
        AttackRoundsCooldown,
        Distance1,
        Distance2,
        Distance3,
        Damage1,
        Damage2,
        Damage3,
        Speed1,
        Speed2,
        Speed3,
        Time1,
        Time2,
        Time3,
        Attack2Radius,
        Attack2Damage,
        Attack2BulletSpeed,
        Attack2BulletDistance,
        Attack2BulletTime,
        Attack2MeleeDuration,
        EnemyClass,
        EnemySkin,
        NonCSVAttribute1,
        //skills
        BaseStat,
        LevelRequirement,
        Duration,
        Cooldown,
        AOERange,
        Damage,
        DamageReduction,
        SpeedIncrease,
        SpawnCount,
        StealPercent,
        FreezeDuration,
        ManaCost,
        UpgradeCost,
        SkillOrder,
        SkillLevel,
        EffectDescription,
        EffectDeltaDescription,
        //inventory items
        BonusValue,
        ItemType,
        MagicBonusChance,
        DamageToUndead,
        LifeOnHit,
        ManaOnHit,
        SpeedBonus,
        PierceBonus,
        SmiteBonus,
        LifeStealBonus,
        FreezeBonus,
        StoneskinBonus,
        UpgradeType,
        UpgradeLevel,
        Level,
        Name,
        //secondary stats
        HP,
        Mana,
        //texts
        DisplayedName,
        Description
    }
}
