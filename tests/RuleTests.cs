/*
 * Checks the rules under the player's jobs: how skills replace each other and are paid for, how
 * damage is boosted, truncated and rounded, how HealthTrigger scales and bounds health, how
 * configurable values read a config row, how skill rows are looked up and how GameImpl runs phases
 * and keeps combos. Most tests start from the helpers imported from JobTests, so a scene is built
 * and loaded the same way; a few build lone objects or values to test one type on its own.
 */
using System;
using System.Collections.Generic;
using Product.Gameplay;
using UnityEngine;
using Xunit;
using Zaltarex.Configuration;
using Zaltarex.GameState;
using Zaltarex.Gameplay;
using static Tests.JobTests;

namespace Tests
{
    /// <summary>
    /// The rules that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void SkillsAreReplacedPaidAndDroppedByTheRules()
        {
            var scene = Loaded();
            Player player = scene.player;
            player.ActivateSkill(SkillType.LifeSteal);
            // The launch pays for LifeSteal and starts its turns.
            player.LaunchPlayer(new Vector2(0, 2));

            // LifeSteal has its 2 turns left.
            Assert.False(player.ActivateSkill(SkillType.Smite));
            // Passing true forces the replacement that the plain call refused.
            Assert.True(player.ActivateSkill(SkillType.Smite, true));
            // Smite becomes the active skill once the turn has run out.
            scene.RunUntilStopped();
            Assert.Equal(SkillType.Smite, player.activeSkill);

            player.SetMana(3);
            // With only 3 mana the flick does not pay for Smite: mana stays 3, no damage boost is
            // added and the skill is dropped.
            scene.Flick(new Vector2(0, 2));

            Assert.Equal(3, player.currentMana);
            Assert.Equal(0, player.GetBoostValue(Player.Boost.DamageBoost));
            Assert.Equal(SkillType.None, player.activeSkill);
        }

        [Fact]
        public void DamageIsTruncatedAfterTheBoostAndTheUndeadBonusRounded()
        {
            var scene = Loaded();
            Player player = scene.player;
            player.AddBoost("DamageBoost", 0.55f, 1);
            player.AddBoost("HealthSteal", 0.2f, 1);
            // Health starts at 50 here, so the two heals of 5 bring it to 60.
            Health(player).Damage(50);

            scene.Collide(scene.orcHitbox);
            scene.Collide(scene.undead.GetComponent<Collider2D>());

            // 10 × 1.55 is 15; the undead take 15 × 1.25 = 18.75, that is 19.
            Assert.Equal(25, Health(scene.orc).Health);
            Assert.Equal(11, Health(scene.undead).Health);
            // Each hit heals 2 from the helm and 0.2 of 15.
            Assert.Equal(60, Health(player).Health);
        }

        [Fact]
        public void HealthTriggerScalesHealsAndBoundsHealth()
        {
            // The stub GameObject starts inactive and no Awake is sent, so maxHp is set and
            // ResetComponent is called by hand to fill health.
            var trigger = new GameObject("Target").AddComponent<HealthTrigger>();
            trigger.maxHp.Value = 10;
            trigger.ResetComponent();
            // Every amount passed to Damage, heals included, is scaled by 1.5.
            trigger.damageFactor = 1.5f;
            var changes = new List<(int, int)>();
            // Each change reports the new health and the one before it.
            trigger.OnHealthChanged += (health, previous) => changes.Add((health, previous));

            // 3 × 1.5 = 4.5 takes 4, leaving 6.
            trigger.Damage(3);
            // -7 × 1.5 = -10.5 heals, but health is capped at the maximum of 10.
            trigger.Damage(-7);
            // 20 × 1.5 = 30 exceeds the 10 left, so health stops at 0.
            trigger.Damage(20);

            Assert.Equal(new[] { (6, 10), (10, 6), (0, 10) }, changes);
        }

        [Fact]
        public void StatesPlayTheHitAnimationAndBrakeADraggedBall()
        {
            var scene = Loaded();
            Player player = scene.player;
            // A hit while standing plays HitStand, and running to a stop returns to Stand.
            Health(player).Damage(5);
            Assert.Equal("HitStand", Animation(scene));
            scene.RunUntilStopped();
            Assert.Equal("Stand", Animation(scene));

            bool finished = false;
            player.OnPlayerFinishAction += () => finished = true;
            player.LaunchPlayer(new Vector2(0, 2));
            StepUntil(scene, () => finished);
            // The ball is dragged after the turn has finished, so one FixedUpdate sent to its
            // components shows the braking.
            player.OnBeginDrag();
            Vector2 velocity = player.CurrentVelocity;
            player.gameObject.SendMessage("FixedUpdate");

            // One braked fixed update while dragged scales the velocity by 0.99.
            Assert.Equal(velocity.y * 0.99f, player.CurrentVelocity.y, 5);
        }

        [Fact]
        public void ConfigurableValuesTakeTheirCell()
        {
            var row = new Dictionary<string, string> { ["ManaCost"] = "7", ["Damage"] = "" };
            var manaCost = new ConfigurableIntAttribute { key = ConfigAttribute.ManaCost, Value = 1 };
            var damage = new ConfigurableFloatAttribute { key = ConfigAttribute.Damage, Value = 0.5f };
            // A value with no key set keeps its 4 whatever the row holds.
            var unconfigured = new ConfigurableIntAttribute { Value = 4 };

            manaCost.Configure(row, false);
            // With isOverride true the Damage cell does not replace 0.5; with false below it is
            // taken and the value becomes 0.
            damage.Configure(row, true);
            unconfigured.Configure(row, false);
            Assert.Equal((7, 0.5f, 4), (manaCost.Value, damage.Value, unconfigured.Value));

            damage.Configure(row, false);
            Assert.Equal(0, damage.Value);
            // An override with a filled cell takes it.
            damage.Configure(new Dictionary<string, string> { ["Damage"] = "0.25" }, true);
            Assert.Equal(0.25f, damage.Value);
        }

        [Fact]
        public void SkillsDataIsLookedUpBySkillAndLevel()
        {
            Loaded();

            // Rows are picked by skill and level; level 2 has its own cost, duration and cooldown.
            SkillsConfigManager.SkillConfig lifeSteal = SkillsManager.Instance.GetSkill(SkillType.LifeSteal, 2);

            Assert.Equal((5, 3, 3), (lifeSteal.manaCost, lifeSteal.duration, lifeSteal.turnsCooldown));
            // The row's extra settings stay as the raw strings of the table.
            Assert.Equal("0.4", lifeSteal.config["StealPercent"]);
            // The level 0 row lasts 2 turns, the two LifeSteal turns relied on above.
            Assert.Equal(2, SkillsManager.Instance.GetSkill(SkillType.LifeSteal, 0).duration);
        }

        [Fact]
        public void GameImplRunsThePhasesAndKeepsTheHighestCombo()
        {
            var scene = Loaded();
            Player player = scene.player;
            Assert.True(GameImpl.IsInPhase(GameImpl.RoundPhases.Player));
            bool attacked = false;
            // Acts only once the enemies' phase has started and is current, then deals 5 damage as
            // an enemy would.
            Action<GameImpl.RoundPhases> enemiesAttack = phase =>
            {
                if (phase == GameImpl.RoundPhases.Enemies && GameImpl.IsInPhase(phase))
                {
                    attacked = true;
                    Health(player).Damage(5);
                }
            };
            GameImpl.OnPhaseStarted += enemiesAttack;
            try
            {
                player.LaunchPlayer(new Vector2(0, 2));
                // Steps until the enemies' phase has come and the handler has run.
                StepUntil(scene, () => attacked);
            }
            finally
            {
                GameImpl.OnPhaseStarted -= enemiesAttack;
            }

            // A hit in the enemies' phase does not shake the camera.
            Assert.Equal(95, Health(player).Health);
            Assert.Equal(Vector3.zero, scene.game.cameraTransform.position);
            // Once the enemies' phase is over, play returns to the player's phase.
            Assert.True(GameImpl.IsInPhase(GameImpl.RoundPhases.Player));

            scene.game.ActivateComboBonus(scene.orc, 3);
            // A smaller bonus afterwards leaves the highest combo at 3.
            scene.game.ActivateComboBonus(scene.orc, 1);
            Assert.Equal(3, scene.game.HighestCombo);
        }
    }
}
