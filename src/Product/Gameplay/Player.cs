/*
 * Runs the player ball. A drag starts a turn, and a flick launches it with a physics velocity,
 * which also spends mana on a chosen skill. Collisions stun, damage, heal and build combos. As
 * speed decays, FixedUpdate moves the ball from Moving to Stopping to Stopped. The first drop
 * ticks down boosts and skills and ends the action. A separate state object (Idle, Moving,
 * GameOver) picks animations from speed, from finished Spine animations and from game over.
 * ResetEntity reloads stats from InventoryManager and must run before a round, because Awake only
 * caches components and sets Idle without entering it.
 */
using System;
using System.Collections.Generic;
using Spine.Unity;
using Zaltarex;
using Zaltarex.Animation;
using Zaltarex.Audio;
using Zaltarex.Configuration;
using Zaltarex.GameState;
using Zaltarex.Gameplay;
using Zaltarex.UI;
using Zaltarex.Utils;
using UnityEngine;

namespace Product.Gameplay
{
    /// <summary>
    /// Awake also fetches SkeletonAnimationPlayer, InGameMannequin and CircleCollider2D, which are
    /// not required here, so the object must carry them or the first use of each fails.
    /// </summary>
    [RequireComponent(typeof(Rigidbody2D))]
    [RequireComponent(typeof(Animator))]
    [RequireComponent(typeof(HealthTrigger))]
    public class Player : ActingEntity, IStateHolderAnimatable<Player>
    {
        /// <summary>
        /// The hash is computed once and used on turnIndicator. It is set true on reset and at the
        /// start of the player phase, and false when a non-zero launch happens.
        /// </summary>
        private static readonly int IS_MY_TURN_BOOL = Animator.StringToHash("isMyTurn");

        public GameObject hitIndicatorEffect;

        [Header("Regular Attack")]
        public int damage;
        public GameObject damageIndicatorEffect;

        // Skill related
        [Header("Skills")]
        public float skillTimescale;
        /// <summary>
        /// Awake copies this array into the skills dictionary keyed by skillType, so a later entry
        /// with the same type replaces an earlier one.
        /// </summary>
        public InGameSkillConfig[] _skills;
        /// <summary>
        /// GetSkillConfig indexes this directly, so asking for a type with no entry throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<SkillType, InGameSkillConfig> skills = new Dictionary<SkillType, InGameSkillConfig>();

        /// <summary>
        /// SkillType.None means no skill is selected. IsSkillActive and every skill path test
        /// against it.
        /// </summary>
        public SkillType activeSkill;
        public float piercingPushSpeed;
        
        // Combo related
        [Header("Combo bonus")]
        public LayerMask comboLayers;
        /// <summary>
        /// The combo is cleared on each new drag and on reset, and grows by one for each
        /// combo-layer hit while the ball is not Stopped.
        /// </summary>
        private int combo;
        [Header("End of Turn")]
        public Animator turnIndicator;
        /// <summary>
        /// Awake squares this into sqrMinSpeed, so comparisons use sqrMagnitude without a square
        /// root. For example, minSpeed 0.5 gives 0.25, and a ball in Stopping below that is zeroed.
        /// </summary>
        public float minSpeed;
        /// <summary>
        /// Once squared, this is the speed below which a Moving ball starts stopping. The Moving
        /// state uses it too, to fall back to Idle.
        /// </summary>
        public float slowdownMinSpeed;
        [Tooltip("This uses unscaled time")]
        [Range(0, 1)]
        public float draggingDecelerationRate;
        /// <summary>
        /// Set by OnBeginDrag and cleared only by a non-zero launch. Its extra deceleration
        /// therefore acts only when a new drag starts while the ball is still slowing in Stopping.
        /// </summary>
        private bool dragging;
        [HideInInspector]
        public float minSqrDrag;
        [HideInInspector]
        public HealthTrigger healthTrigger;
        private float sqrMinSpeed;
        /// <summary>
        /// Physics progress, tracked apart from the animation state. Moving becomes Stopping below
        /// the slowdown speed, and Stopping becomes Stopped below the minimum speed.
        /// </summary>
        private enum BallMovingState
        {
            Stopped,
            Stopping,
            Moving
        }

        // Damage, Mana & Health
        [Header("Health & Mana")]
        public int maxMana = 20;
        
        [Header("Sounds")]
        public AdjustableAudioClip flickSound;
        public AdjustableAudioClip pressSound;

        [Header("Animations")] [SpineAnimation]
        public string standingAnimation;

        [SpineAnimation] public string stoppingAnimation;
        
        [SpineAnimation] public string playerTurnAnimation;
        [SpineAnimation] public string gotHitStandAnimation;
        [SpineAnimation] public string gotHitBallAnimation;
        
        [SpineAnimation] public string attackAnimation;
        public Transform graphicsToFlip;
        public float cameraShakeDurationOnHit;

        // Debug, don't use elsewhere
        [Header("Debug")]
        public int currentMana;
        public Vector2 currentDragPercent;
        /// <summary>
        /// Kept public because the nested Moving state reads it directly.
        /// </summary>
        [NonSerialized]
        public float sqrSlowdownSpeed;

        /// <summary>
        /// Raised only by a launch with non-zero velocity.
        /// </summary>
        public event Action OnPlayerPerformAction;
        /// <summary>
        /// Raised once per launch, when the ball first drops into Stopping, after boosts and skills
        /// have been ticked.
        /// </summary>
        public event Action OnPlayerFinishAction;
        /// <summary>
        /// Carries the new health value, and only when health decreases while alive.
        /// </summary>
        public event Action<float> OnPlayerDamaged;
        public event Action OnPlayerDied;
        /// <summary>
        /// Carries the new mana value whenever it changes through SetMana or ApplySkill.
        /// </summary>
        public event Action<int> OnManaChanged;

        public event Action<SkillType> OnSkillActivated;
        
        /// <summary>
        /// Each transition assigns the state returned by EnterState, FixedUpdate or
        /// OnAnimationComplete back here.
        /// </summary>
        public State<Player> state { get; set; }
        public Vector2 CurrentVelocity => body.velocity;
        public float SqrSpeed => CurrentVelocity.sqrMagnitude;
        public float Radius => circleCollider.radius;
        public bool IsSkillActive => activeSkill != SkillType.None;
        /// <summary>
        /// Reading this while activeSkill has no dictionary entry throws, so callers test
        /// IsSkillActive first.
        /// </summary>
        public InGameSkillConfig ActiveSkillConfig => GetSkillConfig(activeSkill);
        
        private BallMovingState ballMoving;
        private Rigidbody2D body;
        private Animator animator;
        private SkeletonAnimationPlayer animationPlayer;
        /// <summary>
        /// Keyed by boost name. Each list holds stacked entries whose percents GetBoostValue adds
        /// together.
        /// </summary>
        private readonly Dictionary<string, List<ActiveBoost>> boosts = new Dictionary<string, List<ActiveBoost>>();

        private CircleCollider2D circleCollider;
        private InGameMannequin mannequin;

        /// <summary>
        /// Only caches components, squares thresholds and builds the skill lookup. State is set to
        /// Idle without EnterState, so no animation starts until ResetEntity.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            
            sqrMinSpeed = minSpeed * minSpeed;
            sqrSlowdownSpeed = slowdownMinSpeed * slowdownMinSpeed;

            body = GetComponent<Rigidbody2D>();
            animator = GetComponent<Animator>();
            animationPlayer = GetComponent<SkeletonAnimationPlayer>();
            mannequin = GetComponent<InGameMannequin>();
            
            foreach (InGameSkillConfig skillConfig in _skills)
            {
                skills[skillConfig.skillType] = skillConfig;
            }

            healthTrigger = GetComponent<HealthTrigger>();
            healthTrigger.OnHealthChanged += HealthChanged;

            circleCollider = GetComponent<CircleCollider2D>();
            state = Idle.state;
        }

        /// <summary>
        /// Subscribes to a static event, so the matching removal in OnDisable keeps a disabled or
        /// destroyed player from still being called.
        /// </summary>
        protected void OnEnable()
        {
            GameImpl.OnPhaseStarted += OnPhaseStarted;
        }

        protected void OnDisable()
        {
            GameImpl.OnPhaseStarted -= OnPhaseStarted;
        }

        /// <summary>
        /// Reloads max HP, mana, damage and skill levels from the inventory, clears combo and
        /// boosts, and re-enters Idle.
        /// </summary>
        public override void ResetEntity()
        {
            healthTrigger.maxHp.Value = MonoSingleton<InventoryManager>.Instance.Hp;
            healthTrigger.damageFactor = 1;
            
            base.ResetEntity();
            
            gameObject.SetActive(true);
            animationPlayer.skeletonAnimation.gameObject.SetActive(true);

            // Removing the handler before adding it keeps repeated resets to a single
            // subscription.
            animationPlayer.skeletonAnimation.state.Complete -= OnAnimationComplete;
            animationPlayer.skeletonAnimation.state.Complete += OnAnimationComplete;

            transform.localPosition = Vector3.zero;

            hitIndicatorEffect.SetActive(false);
            damageIndicatorEffect.SetActive(false);
            turnIndicator.SetBool(IS_MY_TURN_BOOL, true);

            maxMana = MonoSingleton<InventoryManager>.Instance.Mana;
            currentMana = maxMana;
            combo = 0;
            mannequin.UpdateEquipment();
            
            ballMoving = BallMovingState.Stopped;
            boosts.Clear();

            damage = MonoSingleton<InventoryManager>.Instance.Damage;
            foreach (var skillConfig in skills.Values)
            {
                skillConfig.Reset();
            }

            // Setting Idle first makes Idle.EnterState see a non-Moving state and choose the
            // looping standing animation, not the stopping one.
            state = Idle.state;
            state = Idle.state.EnterState(this);
        }

        /// <summary>
        /// Restores health and full mana and force-clears any selected skill, even one with turns
        /// left. Boosts are dropped without calling their OnOver callbacks, and the current state
        /// is left as it is.
        /// </summary>
        public void Revive()
        {
            animator.SetTrigger("reset");
            healthTrigger.ResetComponent();
            SetMana(maxMana);
            ActivateSkill(SkillType.None, true);
            boosts.Clear();
            isAlive = true;
        }

        /// <summary>
        /// The two checks run in order. A ball that falls below both thresholds in one step goes
        /// from Moving to Stopping to Stopped in that same step, then the state machine runs.
        /// </summary>
        protected void FixedUpdate()
        {
            if (ballMoving == BallMovingState.Moving && SqrSpeed < sqrSlowdownSpeed)
            {
                BeginStopBall();
            }
            if (ballMoving == BallMovingState.Stopping)
            {
                if (dragging)
                {
                    body.velocity = Vector2.Lerp(body.velocity, Vector2.zero, draggingDecelerationRate * TimeManager.defaultFixedDeltaTime);
                }
                if (SqrSpeed < sqrMinSpeed)
                {
                    StopBall();
                }
            }
            
            state = state.FixedUpdate(this);
        }

        protected void OnCollisionEnter2D(Collision2D collision)
        {
            CollisionEnter(collision.collider);
        }

        protected void OnTriggerEnter2D(Collider2D collider)
        {
            CollisionEnter(collider);
        }

        /// <summary>
        /// Shared by solid collisions and triggers. Targets that are missing or dead are ignored
        /// entirely, with no combo, stun or damage.
        /// </summary>
        private void CollisionEnter(Collider2D collider2d)
        {
            Entity collideWith = CollisionRelayer.GetComponent<Entity>(collider2d);
            if (!collideWith || !collideWith.isAlive)
            {
                return;
            }

            // Tests the target's layer bit against the mask. For example, layer 8 is bit 256 and
            // counts only if the mask includes 256.
            bool isComboLayer = ((1 << collideWith.gameObject.layer) & comboLayers) != 0;
            if (ballMoving != BallMovingState.Stopped && isComboLayer)
            {
                combo++;
                GameImpl.instance.ActivateComboBonus(collideWith, combo);
            }
            
            var stun = collideWith.GetComponent<StunnableEntityDecorator>();
            if (stun)
            {
                // A positive StunBoost is used as the stun duration. Otherwise the stunnable's
                // default is used.
                float stunTime = GetBoostValue(Boost.StunBoost);
                if (stunTime > 0)
                {
                    stun.Stun(stunTime);
                }
                else
                {
                    stun.Stun();
                }
            }
            
            HealthTrigger otherHealthTrigger = collideWith.GetComponent<HealthTrigger>();
            if (!otherHealthTrigger)
            {
                return;
            }

            // For example, damage 10 with DamageBoost 0.5 gives 15. Because GetBoostValue never
            // returns below -1, the result never drops below zero.
            int damageDealt = (int)(damage * (1 + GetBoostValue(Boost.DamageBoost)));
            if (collideWith is Enemy enemy)
            {
                damageIndicatorEffect.SetActive(false);
                damageIndicatorEffect.SetActive(true);

                // Healing uses damageDealt before the undead bonus. Flat life-on-hit 2 plus 0.2
                // steal of 15 gives 5, dealt as negative damage to heal.
                int healthDiffFlat = (int) MonoSingleton<InventoryManager>.Instance.GetMagicalBonus(ItemBonus.LifeOnHit);
                healthDiffFlat += (int)(damageDealt * GetBoostValue(Boost.HealthSteal));
                // A negative value passed to Damage raises this player's health.
                healthTrigger.Damage(-healthDiffFlat);

                int manaDiff = (int) MonoSingleton<InventoryManager>.Instance.GetMagicalBonus(ItemBonus.ManaOnHit);
                // AddMana ignores zero, so no mana event fires without a mana-on-hit bonus.
                AddMana(manaDiff);

                if (enemy.Class == Enemy.EnemyClass.Undead)
                {
                    float bonus = 1 + MonoSingleton<InventoryManager>.Instance.GetMagicalBonus(ItemBonus.DamageToUndead);
                    // For example, 15 damage with a 0.2 undead bonus becomes RoundToInt(18.0) =
                    // 18.
                    damageDealt = Mathf.RoundToInt(damageDealt * bonus);
                }

                SetAnimation(attackAnimation, false);
                Vector3 offsetVector = enemy.transform.position - transform.position;
                // Faces the graphics toward the enemy. OnAnimationComplete resets the scale to 1.
                MathsUtils.SetScaleX(graphicsToFlip, offsetVector.x < 0 ? 1 : -1);
            }

            // Any living entity with a HealthTrigger is damaged, but only enemies give healing,
            // mana, attack animation and flipping.
            otherHealthTrigger.Damage(damageDealt);
        }

        /// <summary>
        /// Ignored after game over. Otherwise it starts a new combo count.
        /// </summary>
        public void OnBeginDrag()
        {
            if (state == GameOver.state)
            {
                return;
            }

            combo = 0;
            AudioManager.PlayClip(pressSound);
            dragging = true;
        }

        /// <summary>
        /// Treats the start of stopping as the end of a turn. Boosts with a non-zero turn count
        /// lose one turn. A boost with 2 turns is removed, and its OnOver invoked, on the second
        /// stop. The list is walked backwards so RemoveAt does not skip entries.
        /// </summary>
        private void BeginStopBall()
        {
            ballMoving = BallMovingState.Stopping;
            foreach (List<ActiveBoost> activeBoostList in boosts.Values)
            {
                for (int i = activeBoostList.Count - 1; i >= 0; i--)
                {
                    ActiveBoost boost = activeBoostList[i];
                    if (boost.turns == 0)
                    {
                        continue;
                    }
                
                    boost.turns--;
                    if (boost.turns == 0)
                    {
                        activeBoostList.RemoveAt(i);
                        boost.OnOver?.Invoke();
                    }
                }
            }
            
            // Ticks every skill, selected or not, so cooldowns run down for all of them.
            foreach (var skillConfig in skills.Values)
            {
                skillConfig.EndTurn();
            }
            
            if (IsSkillActive)
            {
                InGameSkillConfig inGameSkillConfig = ActiveSkillConfig;
                // Checked after EndTurn. A skill that just expired is already on cooldown here,
                // and one the player can no longer afford is dropped too. ActivateSkill refuses
                // without force only while more than one turn is left.
                if (inGameSkillConfig.cooldownTurnsLeft > 0 || inGameSkillConfig.skillConfig.manaCost > currentMana)
                {
                    ActivateSkill(SkillType.None);
                }
            }
            
            if (OnPlayerFinishAction != null)
            {
                OnPlayerFinishAction();
            }
        }

        /// <summary>
        /// Zeroes velocity directly, so the ball ends exactly at rest instead of drifting.
        /// </summary>
        private void StopBall()
        {
            body.velocity = Vector2.zero;
            ballMoving = BallMovingState.Stopped;
        }

        /// <summary>
        /// Any completion first resets the flip. Repeats of a looping animation after its first
        /// loop are ignored, so states react once.
        /// </summary>
        private void OnAnimationComplete (Spine.AnimationState animationState, int trackIndex, int loopCount)
        {
            MathsUtils.SetScaleX(graphicsToFlip, 1);
            if (loopCount > 1)
                return;

            string completedAnimation = animationState.GetCurrent(trackIndex).Animation.Name;
            
            state = state.OnAnimationComplete(this, completedAnimation, trackIndex);
        }

        public void StartTurnIndicatorAnimation()
        {
            SetAnimation(playerTurnAnimation, false);
        }

        private void OnPhaseStarted(GameImpl.RoundPhases phase)
        {
            if (phase == GameImpl.RoundPhases.Player)
                turnIndicator.SetBool(IS_MY_TURN_BOOL, true);
        }

        /// <summary>
        /// Ignored after game over. A skill is applied only if it is not already running, and
        /// ApplySkill does nothing without enough mana.
        /// </summary>
        public void LaunchPlayer(Vector2 velocity)
        {
            if (state == GameOver.state)
            {
                return;
            }

            if (IsSkillActive && ActiveSkillConfig.turnsLeft < 1)
            {
                ApplySkill();
            }
            
            // For example, velocity (4,0) with SpeedBoost 0.25 and a speed item bonus of 0.1
            // becomes (5.4,0).
            float speedFinalBoost = 1 + GetBoostValue(Boost.SpeedBoost) + MonoSingleton<InventoryManager>.Instance.GetMagicalBonus(ItemBonus.SpeedBonus);
            body.velocity = velocity * speedFinalBoost;
            
            healthTrigger.damageFactor = 1 + GetBoostValue(Boost.DamageReduction);
            
            // A zero flick returns to Idle and leaves ballMoving, the turn indicator, the events
            // and the dragging flag unchanged.
            if (Mathf.Approximately(velocity.sqrMagnitude, 0))
            {
                state = Idle.state.EnterState(this);
                return;
            }
            
            AudioManager.PlayClip(flickSound);
            // Moving is entered before ballMoving is set, so the next FixedUpdate checks speed
            // against the launch velocity.
            state = Moving.state.EnterState(this);
            ballMoving = BallMovingState.Moving;
            turnIndicator.SetBool(IS_MY_TURN_BOOL, false);
            
            if (OnPlayerPerformAction != null)
            {
                OnPlayerPerformAction();
            }

            dragging = false;
        }

        /// <summary>
        /// The names serve as dictionary keys through ToString and as the strings chosen in
        /// EnumBasedString fields. Renaming a member breaks lookups of boosts added under the old
        /// string.
        /// </summary>
        public enum Boost
        {
            // Percents
            DamageBoost,
            DamageReduction,
            SpeedBoost,
            HealthSteal,
            ManaSteal,
            StunBoost,
            
            XPBoost,
            CoinsChanceBoost,
            CoinsValueBoost
        }
        
        [Serializable]
        public class ActiveBoost
        {
            [EnumBasedString(typeof(Boost))] 
            public string boost;
            public float percent;
            // 0 turns - permanent boost
            public int turns;
            public Action OnOver;
        }
        
        [Serializable]
        public class ConfigurableBoost
        {
            [EnumBasedString(typeof(Boost))]
            public string boost;

            [Tooltip("Where 1 is 100% boost (so double the normal amount)")]
            public ConfigurableFloatAttribute percent;
            public ConfigurableIntAttribute turns;

            public Action OnOver;

            /// <summary>
            /// Forwards the config to both attribute values. isOverride is passed through
            /// unchanged.
            /// </summary>
            public void Configure(Dictionary<string, string> config, bool isOverride = false)
            {
                percent.Configure(config, isOverride);
                turns.Configure(config, isOverride);
            }
        }

        /// <summary>
        /// Adding the same boost again stacks a separate entry, and each entry expires on its own
        /// turn count.
        /// </summary>
        public void AddBoost(string boost, float percent, int turns, Action OnOver = null)
        {
            var activeBoost = new ActiveBoost()
            {
                boost = boost,
                percent = percent,
                turns = turns,
                OnOver = OnOver
            };
            if (!boosts.ContainsKey(boost))
            {
                boosts[boost] = new List<ActiveBoost>();
            }
            boosts[boost].Add(activeBoost);
        }

        public float GetBoostValue(Boost boost)
        {
            return GetBoostValue(boost.ToString());
        }

        /// <summary>
        /// Sums every stacked percent, capped only from below. For example, 0.3 - 0.5 - 1.0 = -1.2
        /// is returned as -1, while positive sums have no cap.
        /// </summary>
        public float GetBoostValue(string boost)
        {
            if (!boosts.ContainsKey(boost))
            {
                return 0;
            }

            var activeBoosts = boosts[boost];
            float amount = 0;
            foreach (ActiveBoost activeBoost in activeBoosts)
            {
                amount += activeBoost.percent;
            }
            
            // Restrict all boost to -100%
            if (amount < -1)
                amount = -1;
            return amount;
        }

        /// <summary>
        /// Ignores healing, unchanged health and any change after death. A fatal hit stops the
        /// body, plays the explode trigger and raises OnPlayerDied, skipping the hit effects below.
        /// </summary>
        private void HealthChanged(int health, int previousHealth)
        {
            if (!isAlive)
            {
                return;
            }
            if (previousHealth <= health)
            {
                return;
            }

            if (OnPlayerDamaged != null)
            {
                OnPlayerDamaged(health);
            }

            if (health <= 0)
            {
                isAlive = false;
                body.velocity = Vector2.zero;
                
                animator.SetTrigger("explode");
                
                if (OnPlayerDied != null)
                {
                    OnPlayerDied();
                }
                return;
            }

            hitIndicatorEffect.SetActive(false);
            hitIndicatorEffect.SetActive(true);
            
            // The hit animation depends on state, so a hit in GameOver plays none.
            if (state == Idle.state)
            {
                SetAnimation(gotHitStandAnimation, false);
            }
            else if (state == Moving.state)
            {
                SetAnimation(gotHitBallAnimation, false);
            }

            // Camera shake happens only during the player phase.
            if (GameImpl.IsInPhase(GameImpl.RoundPhases.Player))
            {
                GameImpl.instance.ShakeCamera(cameraShakeDurationOnHit);
            }
        }

        /// <summary>
        /// Zeroes velocity without running BeginStopBall, so no turn-end ticking or
        /// OnPlayerFinishAction happens after death.
        /// </summary>
        public void AfterDeathEffect()
        {
            if (ballMoving != BallMovingState.Stopped)
            {
                StopBall();
            }
        }

        public void AddMana(int manaToAdd)
        {
            if (manaToAdd == 0)
            {
                return;
            }
            
            SetMana(currentMana + manaToAdd);
        }

        /// <summary>
        /// Clamps to 0..maxMana and raises the event only on a real change. For example, 18 + 5
        /// with a max of 20 becomes 20.
        /// </summary>
        public void SetMana(int mana)
        {
            int old = currentMana;
            currentMana = Mathf.Clamp(mana, 0, maxMana);

            if (currentMana != old && OnManaChanged != null)
            {
                OnManaChanged(currentMana);
            }
        }

        /// <summary>
        /// Without force, returns false while the current skill has more than one turn left.
        /// Otherwise it disables the old skill's activated actions, enables the new one's and
        /// raises OnSkillActivated even when the type is unchanged or None. Start actions are not
        /// touched here.
        /// </summary>
        public bool ActivateSkill(SkillType skillType, bool force = false)
        {
            if (IsSkillActive)
            {
                if (!force && ActiveSkillConfig.turnsLeft > 1)
                {
                    return false;
                }
            
                foreach (var disableAction in ActiveSkillConfig.activatedActions)
                {
                    disableAction.DisableAction();
                }
            }
            
            activeSkill = skillType;
            
            if (IsSkillActive)
            {
                foreach (var activateAction in ActiveSkillConfig.activatedActions)
                {
                    activateAction.ActivateAction();
                }
            }
            
            if (OnSkillActivated != null)
            {
                OnSkillActivated(skillType);
            }
            
            return true;
        }

        /// <summary>
        /// Expects a selected skill. It subtracts mana directly, not through SetMana, raises the
        /// mana event, then starts the skill's effect.
        /// </summary>
        public void ApplySkill()
        {
            var skill = ActiveSkillConfig;
            if (currentMana < skill.skillConfig.manaCost)
                return;
            
            currentMana -= skill.skillConfig.manaCost;
            
            if (OnManaChanged != null)
            {
                OnManaChanged(currentMana);
            }

            skill.StartSkill();
        }

        public InGameSkillConfig GetSkillConfig(SkillType skillType)
        {
            return skills[skillType];
        }

        [Serializable]
        public class InGameSkillConfig
        {
            public SkillType skillType;
            [NonSerialized]
            public int turnsLeft;
            [NonSerialized]
            public int cooldownTurnsLeft;
            public EntityAction[] activatedActions;

            public EntityAction[] startActions;
            
            [NonSerialized]
            public SkillsConfigManager.SkillConfig skillConfig;

            /// <summary>
            /// The skill level is the inventory bonus for that skill type. Start actions are
            /// reconfigured with override from the level's config, and both counters are zeroed.
            /// </summary>
            public void Reset()
            {
                ItemBonus bonus = ItemBonusesConfigManager.ConvertSkillTypeToBonusType(skillType);
                int skillLevel = (int)MonoSingleton<InventoryManager>.Instance.GetMagicalBonus(bonus);
                
                skillConfig = MonoSingleton<SkillsManager>.Instance.GetSkill(skillType, skillLevel);
                
                foreach (EntityAction startAction in startActions)
                {
                    startAction.Configure(skillConfig.config, true);
                }

                turnsLeft = 0;
                cooldownTurnsLeft = 0;
            }

            public void StartSkill()
            {
                foreach (EntityAction startAction in startActions)
                {
                    startAction.ActivateAction();
                }
                // For example, a duration of 2 keeps the skill in effect until the second EndTurn.
                turnsLeft = skillConfig.duration;
            }

            /// <summary>
            /// When the last turn ends, start actions are disabled and the cooldown is set, then
            /// decremented in the same call. A skill with duration 2 and cooldown 3 shows
            /// cooldownTurnsLeft 2 after its second turn.
            /// </summary>
            public void EndTurn()
            {
                if (turnsLeft > 0)
                {
                    turnsLeft--;
                
                    if (turnsLeft == 0)
                    {
                        foreach (EntityAction startAction in startActions)
                        {
                            startAction.DisableAction();
                        }
                        cooldownTurnsLeft = skillConfig.turnsCooldown;
                    }
                }

                if (cooldownTurnsLeft > 0)
                {
                    cooldownTurnsLeft--;
                }
            }
        }

        public void OnGameOver()
        {
            state = GameOver.state.EnterState(this);
        }

        public void SetAnimation(string animation, bool loop = false, int track = 0)
        {
            animationPlayer.SetAnimation(animation, loop, track);
        }

        /// <summary>
        /// Meets the state holder interface with the GameObject's name.
        /// </summary>
        string IStateHolder<Player>.name => name;

        /// <summary>
        /// Whenever a different animation finishes, such as stopping, hit, attack or turn
        /// indicator, Idle goes back to the looping standing animation.
        /// </summary>
        private class Idle : State<Player>
        {
            public static Idle state = new Idle();

            public override State<Player> OnAnimationComplete(Player ball, string animation, int trackIndex)
            {
                if (animation != ball.standingAnimation)
                {
                    ball.SetAnimation(ball.standingAnimation, true);
                }

                return this;
            }

            /// <summary>
            /// Reads the previous state before the base call. Arriving from Moving plays the
            /// one-shot stopping animation, and anything else loops standing.
            /// </summary>
            public override State<Player> EnterState(Player ball)
            {
                if (ball.state == Moving.state)
                {
                    ball.SetAnimation(ball.stoppingAnimation, false);
                }
                else
                {
                    ball.SetAnimation(ball.standingAnimation, true);
                }
                return base.EnterState(ball);
            }
        }
        /// <summary>
        /// Keeps the looping "Ball" animation while the ball travels, restoring it after any
        /// one-shot animation such as an attack or hit.
        /// </summary>
        private class Moving : LoopingAnimatedState<Player>
        {
            public static Moving state = new Moving();
            public Moving() : base("Ball") {}

            public override State<Player> OnAnimationComplete(Player ball, string animation, int trackIndex)
            {
                if (animation != this.animation)
                {
                    ball.SetAnimation(this.animation, true);
                }
                return this;
            }

            /// <summary>
            /// At or below the slowdown speed the state returns to Idle. This is independent of
            /// ballMoving, which Player.FixedUpdate updates.
            /// </summary>
            public override State<Player> FixedUpdate(Player ball)
            {
                if (ball.sqrSlowdownSpeed >= ball.SqrSpeed)
                {
                    return Idle.state.EnterState(ball);
                }
                return this;
            }
        }

        /// <summary>
        /// Plays "Lose" on entry. Velocity is zeroed first so the ball does not keep sliding under
        /// the animation.
        /// </summary>
        private class GameOver : AnimatedState<Player>
        {
            public static GameOver state = new GameOver();
            public GameOver() : base("Lose", Idle.state) {}

            public override State<Player> EnterState(Player ball)
            {
                ball.body.velocity = Vector2.zero;
                return base.EnterState(ball);
            }
        }
    }
}
