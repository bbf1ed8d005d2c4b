/*
 * Each test builds the example Scene, drives its Player through public calls and the scene's
 * FixedStep, Collide, Flick and RunUntilStopped, then checks the player, the HealthTrigger
 * components, the animation on Spine track 0 and the turn indicator's Animator. Loaded gives a
 * scene that has already run Load; tests that must set inventory or subscribe first build the
 * Scene and call Load themselves. The tests share static state, such as SkillsManager.Instance and
 * GameImpl's static OnPhaseStarted event, so the assembly attribute runs them one at a time and
 * handlers added to that event are removed in finally blocks.
 */
using System;
using System.Collections.Generic;
using Example;
using Product.Gameplay;
using UnityEngine;
using Xunit;
using Zaltarex.GameState;
using Zaltarex.Gameplay;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One test for each job, on the level that the example builds.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Returns a scene whose Load has already run, for tests that need nothing set before
        /// loading.
        /// </summary>
        public static Scene Loaded()
        {
            var scene = new Scene();
            scene.Load();
            return scene;
        }

        /// <summary>
        /// Runs fixed steps until done holds, at most 1000 of them, so a condition that never comes
        /// true fails the final assertion instead of hanging the run.
        /// </summary>
        public static void StepUntil(Scene scene, Func<bool> done)
        {
            for (int step = 0; step < 1000 && !done(); step++)
            {
                scene.FixedStep();
            }
            Assert.True(done());
        }

        public static HealthTrigger Health(Component entity) => entity.GetComponent<HealthTrigger>();

        /// <summary>
        /// Reads the current animation on track 0; in the stub GetCurrent gives null for an empty
        /// track, so this throws if nothing was ever set there.
        /// </summary>
        public static string Animation(Scene scene) => scene.skeleton.state.GetCurrent(0).Animation.Name;

        /// <summary>
        /// In the stub Animator a bool that was never set reads false.
        /// </summary>
        public static bool IsMyTurn(Scene scene) => scene.player.turnIndicator.GetBool("isMyTurn");

        [Fact]
        public void LevelStartLoadsTheInventoryAndTheSkills()
        {
            // Built without Loaded so the inventory's mana can be set before Load reads it.
            var scene = new Scene();
            scene.inventory.Mana = 30;
            scene.Load();
            Player player = scene.player;

            Assert.Equal(100, Health(player).Health);
            Assert.Equal(100, Health(player).maxHp.Value);
            // Max and current mana both come from the inventory's 30 set above.
            Assert.Equal((30, 30, 10), (player.maxMana, player.currentMana, player.damage));
            Assert.Equal("frost-axe", scene.skeleton.Skeleton.attachments["weapon"]);
            // The axe's Freeze bonus of 1 picks Freeze's level 1 row; Smite has no item, so level 0.
            Player.InGameSkillConfig freeze = player.GetSkillConfig(SkillType.Freeze);
            Assert.Same(SkillsManager.Instance.GetSkill(SkillType.Freeze, 1), freeze.skillConfig);
            Assert.Equal(3f, ((AddBoostsAction)freeze.startActions[0]).boosts[0].percent.Value);
            Assert.Same(SkillsManager.Instance.GetSkill(SkillType.Smite, 0), player.GetSkillConfig(SkillType.Smite).skillConfig);
            Assert.Equal("Idle", player.state.GetType().Name);
            Assert.Equal("Stand", Animation(scene));
            Assert.True(scene.skeleton.state.GetCurrent(0).Loop);
            Assert.True(IsMyTurn(scene));

            // 500 is far past the 100 health, so the player dies before ResetEntity brings it back
            // alive at full health.
            Health(player).Damage(500);
            player.ResetEntity();
            Assert.True(player.isAlive);
            Assert.Equal(100, Health(player).Health);
        }

        [Fact]
        public void FlickLaunchesTheBall()
        {
            var scene = Loaded();
            Player player = scene.player;
            int actions = 0;
            player.OnPlayerPerformAction += () => actions++;
            // A one-turn boost added before the launch, so it applies to this flick.
            player.AddBoost("SpeedBoost", 0.2f, 1);
            player.AddBoost("DamageReduction", -0.25f, 1);

            // Starting a drag plays the press clip; the launch then replaces it with the flick
            // clip.
            player.OnBeginDrag();
            Assert.Equal("press", scene.audioSource.clip.name);
            player.LaunchPlayer(new Vector2(2, 0));

            Assert.Equal("flick", scene.audioSource.clip.name);
            // The boost's 0.2 and the helm's 0.1 speed bonus.
            Assert.Equal(2.6f, player.CurrentVelocity.x, 4);
            // Matches 1 plus the -0.25 DamageReduction boost added above.
            Assert.Equal(0.75f, Health(player).damageFactor);
            Assert.Equal("Moving", player.state.GetType().Name);
            Assert.Equal("Ball", Animation(scene));
            Assert.False(IsMyTurn(scene));
            Assert.Equal(1, actions);

            // A second scene checks that a zero-velocity launch starts no move: the player stays
            // Idle and keeps the turn.
            var still = Loaded();
            still.player.LaunchPlayer(Vector2.zero);
            Assert.Equal("Idle", still.player.state.GetType().Name);
            Assert.True(IsMyTurn(still));
        }

        [Fact]
        public void RollingToAStopEndsTheTurn()
        {
            var scene = new Scene();
            Player player = scene.player;
            var events = new List<string>();
            // Subscribed before the player's handler, it sees each animation that completes.
            scene.skeleton.state.Complete += (state, track, loop) =>
            {
                // Ball completions are left out, so the first three entries checked below come
                // from the turn's end.
                if (state.GetCurrent(track).Animation.Name != "Ball")
                {
                    events.Add(state.GetCurrent(track).Animation.Name);
                }
            };
            scene.Load();
            // A one-turn boost whose end callback logs, to order its expiry against the finish
            // event.
            player.AddBoost("DamageBoost", 0.5f, 1, () => events.Add("boost over"));
            player.OnPlayerFinishAction += () => events.Add("finished");

            player.OnBeginDrag();
            player.LaunchPlayer(new Vector2(0, 2));
            StepUntil(scene, () => scene.Settled);

            // The boost expires before OnPlayerFinishAction fires, and the Stop animation
            // completes after both; entries past the third are not checked.
            Assert.Equal(new[] { "boost over", "finished", "Stop" }, events.GetRange(0, 3));
            Assert.Equal(0, player.GetBoostValue(Player.Boost.DamageBoost));
            Assert.Equal(Vector2.zero, player.CurrentVelocity);
            Assert.Equal("Idle", player.state.GetType().Name);
            Assert.Equal("Stand", Animation(scene));
        }

        [Fact]
        public void HittingAnEnemyDealsDamageAndGainsFromIt()
        {
            var scene = Loaded();
            Player player = scene.player;
            // Starts the player at 80 health and 10 mana so the gains from the hit show.
            Health(player).Damage(20);
            player.SetMana(10);
            player.LaunchPlayer(new Vector2(1, 0));

            scene.Collide(scene.undead.GetComponent<Collider2D>());

            // 10 × 1.25 against the undead is 12.5, rounded to even.
            Assert.Equal(18, Health(scene.undead).Health);
            Assert.Equal(1f, scene.undead.GetComponent<StunnableEntityDecorator>().StunTimeLeft);
            // 80 plus the helm's heal of 2 on a hit.
            Assert.Equal(82, Health(player).Health);
            // 10 plus the 2 mana the hit gives.
            Assert.Equal(12, player.currentMana);
            // The combo counts hits within one launch: one hit so far, two after the orc below.
            Assert.Equal(1, scene.game.HighestCombo);
            Assert.Equal("Attack", Animation(scene));
            // A scale of -1 on x mirrors the graphics.
            Assert.Equal(-1, player.graphicsToFlip.localScale.x);

            // The orc is hit through its separate hitbox collider rather than the orc's own
            // object.
            scene.Collide(scene.orcHitbox);
            Assert.Equal(30, Health(scene.orc).Health);
            Assert.Equal(2, scene.game.HighestCombo);

            // Kills the orc before the third collision.
            Health(scene.orc).Damage(30);
            scene.Collide(scene.orcHitbox);
            Assert.Equal(14, player.currentMana);
        }

        [Fact]
        public void BoostsAddUpFloorAndExpire()
        {
            var scene = Loaded();
            Player player = scene.player;
            // A two-turn boost and a one-turn boost of the same kind add up: 0.5 + 0.25 = 0.75.
            player.AddBoost("DamageBoost", 0.5f, 2);
            player.AddBoost("DamageBoost", 0.25f, 1);
            // A boost with 0 turns still counts now, and it survives the flick below.
            player.AddBoost("SpeedBoost", 1, 0);
            Assert.Equal(0.75f, player.GetBoostValue(Player.Boost.DamageBoost));
            Assert.Equal(1, player.GetBoostValue(Player.Boost.SpeedBoost));
            // 0.75 - 3 = -2.25, which the boost total floors at -1.
            player.AddBoost("DamageBoost", -3, 1);
            Assert.Equal(-1, player.GetBoostValue(Player.Boost.DamageBoost));

            // NaN stays unequal to 0, so the assertion fails if the end callback never runs.
            float valueWhenOver = float.NaN;
            player.AddBoost("StunBoost", 2, 1, () => valueWhenOver = player.GetBoostValue("StunBoost"));
            scene.Flick(new Vector2(0, 2));

            // The one-turn 0.25 and -3 have expired, leaving the two-turn 0.5 for its second turn.
            Assert.Equal(0.5f, player.GetBoostValue(Player.Boost.DamageBoost));
            Assert.Equal(1, player.GetBoostValue(Player.Boost.SpeedBoost));
            // The expired boost is already gone when its end callback reads it.
            Assert.Equal(0, valueWhenOver);
        }

        [Fact]
        public void ManaIsClampedAndReportedOnChange()
        {
            Player player = Loaded().player;
            var reported = new List<int>();
            player.OnManaChanged += reported.Add;

            // Setting 50 leaves mana at its maximum, which it already held, so nothing is
            // reported; the -25 then drops it to the floor of 0, the only change; the last two
            // calls change nothing.
            player.SetMana(50);
            player.AddMana(-25);
            player.SetMana(0);
            player.AddMana(0);

            Assert.Equal(0, player.currentMana);
            Assert.Equal(new[] { 0 }, reported);
        }

        [Fact]
        public void SkillIsSelectedAppliedAndCoolsDown()
        {
            var scene = Loaded();
            Player player = scene.player;
            // The object is never activated, so the action gets no engine messages; it only
            // records the calls the skill makes.
            var action = new GameObject("Aura").AddComponent<RecordingAction>();
            player.GetSkillConfig(SkillType.Freeze).activatedActions = new EntityAction[] { action };

            Assert.True(player.ActivateSkill(SkillType.Freeze));
            // Choosing Smite before the launch replaces Freeze, whose action is disabled.
            Assert.True(player.ActivateSkill(SkillType.Smite));
            Assert.Equal(new[] { "activate", "disable" }, action.calls);

            // The launch applies the chosen Smite: its mana is paid, its damage boost added and
            // its one turn counted.
            player.LaunchPlayer(new Vector2(2, 0));
            Player.InGameSkillConfig smite = player.GetSkillConfig(SkillType.Smite);
            Assert.Equal(14, player.currentMana);
            Assert.Equal(0.5f, player.GetBoostValue(Player.Boost.DamageBoost));
            Assert.Equal(1, smite.turnsLeft);

            scene.RunUntilStopped();
            // Smite lasts one turn, then cools down for its 3 turns, the first counted at once.
            Assert.Equal((0, 2), (smite.turnsLeft, smite.cooldownTurnsLeft));
            // Once Smite's turn runs out, no skill stays active.
            Assert.Equal(SkillType.None, player.activeSkill);
        }

        [Fact]
        public void TakingDamageUntilDeath()
        {
            var scene = Loaded();
            Player player = scene.player;
            var damaged = new List<float>();
            bool died = false;
            player.OnPlayerDamaged += damaged.Add;
            player.OnPlayerDied += () => died = true;
            // Halves incoming damage for this turn.
            player.AddBoost("DamageReduction", -0.5f, 1);
            // Launched so the hit lands while moving and plays the HitBall animation.
            player.LaunchPlayer(new Vector2(2, 0));

            Health(player).Damage(20);
            scene.FixedStep();

            // 20 halved is 10, so health goes from 100 to 90, reported as a float.
            Assert.Equal(new[] { 90f }, damaged);
            Assert.True(player.hitIndicatorEffect.activeSelf);
            Assert.Equal("HitBall", Animation(scene));
            // A hit in the player's phase moves the camera, unlike the enemies'-phase hit in
            // RuleTests.
            Assert.NotEqual(Vector3.zero, scene.game.cameraTransform.position);

            // 200 halved is 100, more than the 90 left, so health reaches 0 and 0 is reported.
            Health(player).Damage(200);
            // After death neither this heal nor the next hit adds a report, as the final list
            // shows.
            Health(player).Damage(-10);
            Health(player).Damage(4);
            Assert.True(died);
            Assert.False(player.isAlive);
            // The explode trigger stays set because the stub Animator never consumes triggers.
            Assert.True(player.GetComponent<Animator>().GetBool("explode"));
            Assert.Equal(new[] { 90f, 0f }, damaged);
        }

        [Fact]
        public void ReviveRestoresThePlayer()
        {
            var scene = Loaded();
            Player player = scene.player;
            // Smite is chosen and paid for by the launch so Revive has a skill, a boost and spent
            // mana to undo.
            player.ActivateSkill(SkillType.Smite);
            player.LaunchPlayer(new Vector2(2, 0));
            Health(player).Damage(500);

            // Restores health to 100 and mana to 20, removes the damage boost and clears the
            // active skill.
            player.Revive();

            Assert.True(player.isAlive);
            Assert.Equal(100, Health(player).Health);
            Assert.Equal(20, player.currentMana);
            Assert.Equal(0, player.GetBoostValue(Player.Boost.DamageBoost));
            Assert.Equal(SkillType.None, player.activeSkill);
        }

        [Fact]
        public void GameOverHaltsTheBallAndBlocksFlicks()
        {
            var scene = Loaded();
            Player player = scene.player;
            player.LaunchPlayer(new Vector2(2, 0));

            // Halts the moving ball; the later drag plays no press clip, leaving the flick clip,
            // and the later launch leaves velocity at zero.
            player.OnGameOver();
            player.OnBeginDrag();
            player.LaunchPlayer(new Vector2(2, 0));

            Assert.Equal(Vector2.zero, player.CurrentVelocity);
            Assert.Equal("flick", scene.audioSource.clip.name);
            Assert.Equal("Lose", Animation(scene));
            // Even after game over, running to a stop returns the player to Idle and Stand.
            scene.RunUntilStopped();
            Assert.Equal("Idle", player.state.GetType().Name);
            Assert.Equal("Stand", Animation(scene));
        }

        [Fact]
        public void PhasesTurnTheIndicatorBackOn()
        {
            var scene = Loaded();
            var phases = new List<GameImpl.RoundPhases>();
            // The event is static, so the handler is removed in finally to keep it out of later
            // tests.
            GameImpl.OnPhaseStarted += phases.Add;
            try
            {
                scene.player.LaunchPlayer(new Vector2(2, 0));
                Assert.False(IsMyTurn(scene));
                scene.RunUntilStopped();
            }
            finally
            {
                GameImpl.OnPhaseStarted -= phases.Add;
            }

            // Stopping starts the enemies' phase and then the player's, which turns the indicator
            // back on.
            Assert.Equal(new[] { GameImpl.RoundPhases.Enemies, GameImpl.RoundPhases.Player }, phases);
            Assert.True(IsMyTurn(scene));
            // The turn animation is played on demand on track 0.
            scene.player.StartTurnIndicatorAnimation();
            Assert.Equal("Turn", Animation(scene));
        }

        [Fact]
        public void AfterDeathEffectStopsAMovingBall()
        {
            Player player = Loaded().player;
            player.LaunchPlayer(new Vector2(2, 0));

            // Zeroes the velocity of a ball that is still moving.
            player.AfterDeathEffect();

            Assert.Equal(Vector2.zero, player.CurrentVelocity);
        }

        /// <summary>
        /// An action that only records which of its calls ran; Configure ignores its row.
        /// </summary>
        public class RecordingAction : EntityAction
        {
            public readonly List<string> calls = new List<string>();
            public override void ActivateAction() => calls.Add("activate");
            public override void DisableAction() => calls.Add("disable");
            public override void Configure(Dictionary<string, string> config, bool isOverride) { }
        }
    }
}
