// The host's part, which the Unity engine plays in the game: the level scene built with its
// inspector values, and the engine's fixed step (physics, messages, Spine ticks).
using System;
using System.Collections.Generic;
using System.IO;
using Product.Gameplay;
using Spine.Unity;
using UnityEngine;
using Zaltarex.Animation;
using Zaltarex.Audio;
using Zaltarex.Configuration;
using Zaltarex.GameState;
using Zaltarex.Gameplay;

namespace Example
{
    /// <summary>
    /// Holds the whole level; every object made through Create is kept in objects in creation
    /// order, with the managers first, and that is the order in which Load activates them and Send
    /// delivers messages.
    /// </summary>
    public class Scene
    {
        /// <summary>
        /// Seconds per FixedStep: 50 steps make one simulated second, so the skeleton's 1-second
        /// stun lasts about 50 steps.
        /// </summary>
        public const float Step = 0.02f;
        /// <summary>
        /// Each step keeps 1 - 1 × 0.02 = 0.98 of the velocity, so a speed of 10 falls to about 3.6
        /// after 50 steps.
        /// </summary>
        public const float LinearDrag = 1;
        /// <summary>
        /// Enemies are put on this layer, and the player's comboLayers mask is 1 &lt;&lt; 8 = 256,
        /// which selects only it.
        /// </summary>
        public const int EnemyLayer = 8;

        public readonly GameImpl game;
        public readonly InventoryManager inventory;
        public readonly AudioSource audioSource;
        public readonly Player player;
        public readonly SkeletonAnimation skeleton;
        public readonly Enemy undead;
        public readonly Enemy orc;
        public readonly Collider2D orcHitbox;

        private readonly List<GameObject> objects = new List<GameObject>();
        private readonly List<Collider2D> colliders = new List<Collider2D>();
        /// <summary>
        /// The colliders the ball overlapped on the last step; a touch is reported only when a
        /// collider enters this set, and separating removes it so the next touch is reported again.
        /// </summary>
        private readonly HashSet<Collider2D> contacts = new HashSet<Collider2D>();
        private readonly Rigidbody2D body;
        /// <summary>
        /// The hero's own circle, tested against each listed collider; it is never in colliders
        /// itself.
        /// </summary>
        private readonly CircleCollider2D ball;

        public Scene()
        {
            GameObject managers = Create("Managers");
            audioSource = managers.AddComponent<AudioSource>();
            managers.AddComponent<AudioManager>().audioSource = audioSource;
            inventory = managers.AddComponent<InventoryManager>();
            inventory.Hp = 100;
            inventory.Mana = 20;
            inventory.Damage = 10;
            // Attachment names come from item names, "Frost Axe" becoming "frost-axe"; a
            // FreezeBonus of 1 is Freeze's skill level by ItemBonus's rule.
            inventory.equippedItems.Add(Item("Frost Axe", "weapon", (ItemBonus.FreezeBonus, 1), (ItemBonus.DamageToUndead, 0.25f), (ItemBonus.ManaOnHit, 2)));
            inventory.equippedItems.Add(Item("Blood Helm", "head", (ItemBonus.LifeOnHit, 2), (ItemBonus.SpeedBonus, 0.1f)));
            // Skills.csv is read from the program's output folder when the scene is built, and
            // File.ReadAllText throws if it is absent.
            string skillsData = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Skills.csv"));
            managers.AddComponent<SkillsManager>().skillsData = new TextAsset(skillsData);

            GameObject hero = Create("Hero");
            body = hero.AddComponent<Rigidbody2D>();
            hero.AddComponent<Animator>();
            hero.AddComponent<HealthTrigger>();
            ball = hero.AddComponent<CircleCollider2D>();
            GameObject skeletonObject = Create("Hero Skeleton");
            skeleton = skeletonObject.AddComponent<SkeletonAnimation>();
            hero.AddComponent<SkeletonAnimationPlayer>().skeletonAnimation = skeleton;
            hero.AddComponent<InGameMannequin>();
            player = hero.AddComponent<Player>();
            player.hitIndicatorEffect = Create("Hit Effect");
            player.damageIndicatorEffect = Create("Damage Effect");
            player.turnIndicator = Create("Turn Indicator").AddComponent<Animator>();
            player.graphicsToFlip = skeletonObject.transform;
            player.comboLayers = 1 << EnemyLayer;
            player.minSpeed = 0.5f;
            player.slowdownMinSpeed = 1;
            player.draggingDecelerationRate = 0.5f;
            player.cameraShakeDurationOnHit = 0.3f;
            player.pressSound = new AdjustableAudioClip { clip = new AudioClip { name = "press" } };
            player.flickSound = new AdjustableAudioClip { clip = new AudioClip { name = "flick" } };
            player.standingAnimation = "Stand";
            player.stoppingAnimation = "Stop";
            player.playerTurnAnimation = "Turn";
            player.gotHitStandAnimation = "HitStand";
            player.gotHitBallAnimation = "HitBall";
            player.attackAnimation = "Attack";
            // Only Freeze, Smite and LifeSteal are given, so Program turns away the other skill
            // names.
            player._skills = new[]
            {
                Skill(hero, SkillType.Freeze, Player.Boost.StunBoost, ConfigAttribute.FreezeDuration),
                Skill(hero, SkillType.Smite, Player.Boost.DamageBoost, ConfigAttribute.Damage),
                Skill(hero, SkillType.LifeSteal, Player.Boost.HealthSteal, ConfigAttribute.StealPercent)
            };

            // 30 HP at (3, 0), on the enemy layer like every enemy from CreateEnemy.
            undead = CreateEnemy("Skeleton Warrior", new Vector3(3, 0, 0), 30, Enemy.EnemyClass.Undead);
            undead.gameObject.AddComponent<StunnableEntityDecorator>().defaultStunTime = 1;
            // Only colliders in this list take part in FixedStep's contact test.
            colliders.Add(undead.gameObject.AddComponent<CircleCollider2D>());
            // The orc's collider is a hitbox of its own that relays its hits to the orc.
            orc = CreateEnemy("Orc", new Vector3(6, -3, 0), 40, Enemy.EnemyClass.Regular);
            GameObject hitbox = Create("Orc Hitbox");
            // The hitbox copies the orc's position only here, and the orc gets no collider of its
            // own, so a flick meets the orc only through this hitbox at (6, -3).
            hitbox.transform.position = orc.transform.position;
            // CollisionRelayer.GetComponent on this hitbox looks up components on the orc, so its
            // hits count against the orc's HealthTrigger.
            hitbox.AddComponent<CollisionRelayer>().relayTo = orc.gameObject;
            orcHitbox = hitbox.AddComponent<CircleCollider2D>();
            colliders.Add(orcHitbox);

            GameObject gameObject = Create("Game");
            game = gameObject.AddComponent<GameImpl>();
            game.player = player;
            game.cameraTransform = Create("Main Camera").transform;
        }

        /// <summary>
        /// Loads the scene, as the engine does, and starts the level.
        /// </summary>
        public void Load()
        {
            foreach (GameObject gameObject in objects)
            {
                gameObject.SetActive(true);
            }
            // StartLevel resets only the player's entity; the enemies are not reset here.
            game.StartLevel();
        }

        /// <summary>
        /// A drag and its release: the player presses the ball and flicks it.
        /// </summary>
        public void Flick(Vector2 velocity)
        {
            // Does the same as a numeric move in Program but prints nothing of its own.
            player.OnBeginDrag();
            player.LaunchPlayer(velocity);
            RunUntilStopped();
        }

        /// <summary>
        /// Whether the ball has stopped and its animation has settled in a loop.
        /// </summary>
        public bool Settled => player.SqrSpeed == 0 && skeleton.state.GetCurrent(0).Loop;

        /// <summary>
        /// Runs fixed steps until the ball has settled.
        /// </summary>
        public void RunUntilStopped()
        {
            do
            {
                // The do-while runs at least one step, even when the scene is already settled.
                FixedStep();
            }
            while (!Settled);
        }

        /// <summary>
        /// One engine frame of one fixed step: FixedUpdate, the physics and its contacts, Update,
        /// then the animations.
        /// </summary>
        public void FixedStep()
        {
            // Update-driven timers such as the stun and the camera shake read this, so they count
            // down by 0.02 each step.
            Time.deltaTime = Step;
            Send("FixedUpdate");

            // An explicit Euler step: a velocity of (5, 0) moves the hero 0.1 along x, then drag
            // cuts it to (4.9, 0).
            body.transform.position += body.velocity * Step;
            body.velocity *= 1 - LinearDrag * Step;
            foreach (Collider2D collider in colliders)
            {
                // Only CircleCollider2D objects are ever added to colliders, so the cast holds;
                // two circles touch when their centres are closer than the sum of their radii,
                // e.g. 0.5 and 0.5 give a reach of 1.
                float reach = ball.radius + ((CircleCollider2D)collider).radius;
                Vector2 offset = collider.transform.position - ball.transform.position;
                // Comparing squared lengths avoids a square root; with a reach of 1, an offset of
                // (3, 0) has sqrMagnitude 9 and is out of contact.
                if (offset.sqrMagnitude >= reach * reach)
                {
                    contacts.Remove(collider);
                }
                else if (contacts.Add(collider))
                {
                    // HashSet.Add returns false for a collider already in contact, so a collider
                    // overlapped for many steps is hit once.
                    Collide(collider);
                }
            }

            // Update follows the movement and contacts, so it sees this step's collisions.
            Send("Update");
            // Advancing the skeleton by the same step keeps animation time in line with the
            // simulation; Settled reads its track 0.
            skeleton.Update(Step);
        }

        /// <summary>
        /// The engine's report of the ball's first touch of a collider.
        /// </summary>
        public void Collide(Collider2D collider)
        {
            // SendMessage delivers the collision to every component on the hero that has
            // OnCollisionEnter2D.
            player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = collider });
        }

        private void Send(string message)
        {
            foreach (GameObject gameObject in objects)
            {
                // Deactivated objects get no messages.
                if (gameObject.activeSelf)
                {
                    gameObject.SendMessage(message);
                }
            }
        }

        private GameObject Create(string name)
        {
            var gameObject = new GameObject(name);
            objects.Add(gameObject);
            return gameObject;
        }

        private Enemy CreateEnemy(string name, Vector3 position, int hp, Enemy.EnemyClass enemyClass)
        {
            GameObject gameObject = Create(name);
            // This layer is what the player's comboLayers mask matches.
            gameObject.layer = EnemyLayer;
            gameObject.transform.position = position;
            // This value becomes the maximum and, through ResetComponent, the starting health.
            gameObject.AddComponent<HealthTrigger>().maxHp.Value = hp;
            var enemy = gameObject.AddComponent<Enemy>();
            enemy.enemyClass = enemyClass;
            return enemy;
        }

        private static InventoryManager.InventoryItem Item(string name, string slot, params (ItemBonus bonus, float value)[] bonuses)
        {
            var item = new InventoryManager.InventoryItem { slot = slot, attachment = name.ToLowerInvariant().Replace(' ', '-') };
            item.bonuses = Array.ConvertAll(bonuses, bonus => new InventoryManager.MagicalBonus { bonus = bonus.bonus, value = bonus.value });
            return item;
        }

        // A skill whose start action adds one boost, its percent and turns set by the skill's row.
        private static Player.InGameSkillConfig Skill(GameObject hero, SkillType skillType, Player.Boost boost, ConfigAttribute percentKey)
        {
            // The action sits on the hero, so its GetComponent<Player> finds this player.
            var action = hero.AddComponent<AddBoostsAction>();
            action.boosts = new[]
            {
                new Player.ConfigurableBoost
                {
                    // The boost is stored by its enum name, e.g. "StunBoost".
                    boost = boost.ToString(),
                    percent = new ConfigurableFloatAttribute { key = percentKey },
                    turns = new ConfigurableIntAttribute { key = ConfigAttribute.Duration }
                }
            };
            // No actions run on activation; the boost comes from the start action.
            return new Player.InGameSkillConfig { skillType = skillType, activatedActions = new EntityAction[0], startActions = new EntityAction[] { action } };
        }
    }
}
