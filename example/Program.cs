// The start: builds the level, then plays the moves given as arguments and prints what happens.
// "x,y" flicks the ball with that velocity; a skill's name selects it for the next flick.
using System;
using System.Globalization;
using System.Linq;
using Example;
using Product.Gameplay;
using UnityEngine;
using Zaltarex.GameState;
using Zaltarex.Gameplay;

var scene = new Scene();
Player player = scene.player;
HealthTrigger health = player.GetComponent<HealthTrigger>();

// OnPhaseStarted is static, and these handlers are attached before scene.Load, so the player's
// phase that StartLevel opens is printed too.
GameImpl.OnPhaseStarted += phase => Console.WriteLine($"phase: {phase}");
player.OnPlayerFinishAction += () => Console.WriteLine("turn ends");
player.OnManaChanged += mana => Console.WriteLine($"mana: {mana}/{player.maxMana}");
player.OnSkillActivated += skill => Console.WriteLine($"skill selected: {skill}");
player.OnPlayerDied += () => Console.WriteLine("the player dies");
// HealthTrigger.Damage raises the event even when clamping leaves health unchanged, for example a
// heal at full HP, so only real changes are printed.
health.OnHealthChanged += (hp, previous) =>
{
    if (hp != previous)
    {
        Console.WriteLine($"player HP: {hp}/{health.maxHp.Value}");
    }
};
foreach (Enemy enemy in new[] { scene.undead, scene.orc })
{
    var enemyHealth = enemy.GetComponent<HealthTrigger>();
    var stun = enemy.GetComponent<StunnableEntityDecorator>();
    // Each foreach iteration has its own enemy, so every handler names the enemy it was attached
    // to; the damage shown is previous minus new HP, which is negative for a heal.
    enemyHealth.OnHealthChanged += (hp, previous) => Console.WriteLine(
        $"hit {enemy.name} ({enemy.Class}): {previous - hp} damage, HP {hp}/{enemyHealth.maxHp.Value}"
        + (stun ? FormattableString.Invariant($", stunned for {stun.StunTimeLeft}s") : "")
        + (enemy.isAlive ? "" : ", dead"));
}

scene.Load();
Console.WriteLine($"level start: HP {health.Health}, mana {player.currentMana}, damage {player.damage}, state {player.state.GetType().Name}");

foreach (string move in args)
{
    string[] parts = move.Split(',');
    // The invariant culture keeps the dot as the decimal point, so "4.5,-1" is the velocity (4.5,
    // -1) on any locale.
    if (parts.Length == 2
        && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
        && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
    {
        Console.WriteLine($"flick {new Vector2(x, y)}");
        player.OnBeginDrag();
        // A skill is waiting when it is selected but has no turns left yet; if the launch gives it
        // turns, the launch applied it, and its cost is printed.
        bool skillWaiting = player.IsSkillActive && player.ActiveSkillConfig.turnsLeft < 1;
        player.LaunchPlayer(new Vector2(x, y));
        if (skillWaiting && player.ActiveSkillConfig.turnsLeft > 0)
        {
            var config = player.ActiveSkillConfig;
            Console.WriteLine($"skill {player.activeSkill} applied: {config.skillConfig.manaCost} mana, {config.turnsLeft} turn(s)");
        }
        // "+0.##;-0.##" prints 0.25 as +0.25 and -1 as -1; boosts at zero are left out.
        string boosts = string.Join(", ", Enum.GetValues<Player.Boost>()
            .Where(boost => player.GetBoostValue(boost) != 0)
            .Select(boost => FormattableString.Invariant($"{boost} {player.GetBoostValue(boost):+0.##;-0.##}")));
        if (boosts != "")
        {
            Console.WriteLine($"boosts: {boosts}");
        }
        scene.RunUntilStopped();
        Console.WriteLine($"stopped at {(Vector2)player.transform.position}: {player.state.GetType().Name}, highest combo {scene.game.HighestCombo}");
    }
    else if (Enum.TryParse(move, out SkillType skill) && player._skills.Any(config => config.skillType.ToString() == move))
    {
        if (!player.ActivateSkill(skill))
        {
            Console.WriteLine($"{player.activeSkill} is still running");
        }
    }
    else
    {
        // Numeric strings that Enum.TryParse accepts, such as "2", and skills the player lacks end
        // here, since the name must equal one of the player's skill types.
        Console.WriteLine($"skipped '{move}': neither a flick x,y nor one of the player's skills");
    }
}
