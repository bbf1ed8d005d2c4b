/*
 * Runs the round loop and camera shake for a level: StartLevel resets the player and opens the
 * player's phase, and each finished player action runs the enemies' phase and then reopens the
 * player's, announcing every start through the static OnPhaseStarted event. The last GameImpl to
 * wake becomes instance, which IsInPhase reads. ActivateComboBonus keeps the level's highest
 * combo, and ShakeCamera with Update jitters the camera around its rest position until the time
 * runs out.
 */
using System;
using Product.Gameplay;
using UnityEngine;
using Zaltarex.Gameplay;

namespace Zaltarex.GameState
{
    /// <summary>
    /// The round loop: the player's phase, then the enemies' phase, and the player's again.
    /// </summary>
    public class GameImpl : MonoBehaviour
    {
        public static GameImpl instance;

        public enum RoundPhases
        {
            Player,
            Enemies
        }

        public static event Action<RoundPhases> OnPhaseStarted;

        public Player player;
        public Transform cameraTransform;
        public float cameraShakeAmplitude = 0.1f;

        /// <summary>
        /// The level's highest combo, which the combos achievement group reads.
        /// </summary>
        public int HighestCombo { get; private set; }

        private RoundPhases phase;
        private float shakeTimeLeft;
        private Vector3 cameraRestPosition;

        protected void Awake()
        {
            instance = this;
        }

        protected void OnEnable()
        {
            // Phases advance only while the game is enabled, since this handler is attached here
            // and removed in OnDisable.
            player.OnPlayerFinishAction += OnPlayerFinishAction;
        }

        protected void OnDisable()
        {
            player.OnPlayerFinishAction -= OnPlayerFinishAction;
        }

        public void StartLevel()
        {
            HighestCombo = 0;
            player.ResetEntity();
            StartPhase(RoundPhases.Player);
        }

        public static bool IsInPhase(RoundPhases phase)
        {
            // False when no GameImpl has woken yet.
            return instance && instance.phase == phase;
        }

        private void OnPlayerFinishAction()
        {
            // No enemy acts in this code, so the enemies' phase has nothing to wait for.
            StartPhase(RoundPhases.Enemies);
            // Listeners see Enemies and then Player start within the same call.
            StartPhase(RoundPhases.Player);
        }

        private void StartPhase(RoundPhases newPhase)
        {
            phase = newPhase;
            OnPhaseStarted?.Invoke(newPhase);
        }

        public void ActivateComboBonus(Entity entity, int combo)
        {
            HighestCombo = Math.Max(HighestCombo, combo);
        }

        public void ShakeCamera(float duration)
        {
            if (shakeTimeLeft <= 0)
            {
                // The rest position is taken only when no shake runs, so a shake restarted midway
                // returns to the true rest rather than to a jittered spot.
                cameraRestPosition = cameraTransform.localPosition;
            }
            shakeTimeLeft = duration;
        }

        protected void Update()
        {
            if (shakeTimeLeft <= 0)
            {
                return;
            }

            shakeTimeLeft -= Time.deltaTime;
            Vector3 offset = Vector3.zero;
            // With a duration of 0.3 and 0.02-second steps the camera jitters for about 15
            // updates, and the update that brings the time to zero or below puts it back at rest.
            if (shakeTimeLeft > 0)
            {
                offset = new Vector3(UnityEngine.Random.Range(-cameraShakeAmplitude, cameraShakeAmplitude),
                    UnityEngine.Random.Range(-cameraShakeAmplitude, cameraShakeAmplitude), 0);
            }
            cameraTransform.localPosition = cameraRestPosition + offset;
        }
    }
}
