using System;
using UnityEngine;
using Zaltarex.Configuration;

namespace Zaltarex.Gameplay
{
    public class HealthTrigger : MonoBehaviour
    {
        public ConfigurableIntAttribute maxHp = new ConfigurableIntAttribute();
        public float damageFactor = 1;

        /// <summary>
        /// Health, then the health before the change.
        /// </summary>
        public event Action<int, int> OnHealthChanged;

        public int Health { get; private set; }

        protected void Awake()
        {
            ResetComponent();
        }

        public void ResetComponent()
        {
            Health = maxHp.Value;
        }

        /// <summary>
        /// Damage is scaled by damageFactor and rounded to whole HP; a negative amount heals.
        /// </summary>
        public void Damage(int damage)
        {
            if (damage > 0)
            {
                damage = Mathf.RoundToInt(damage * damageFactor);
            }

            int previousHealth = Health;
            Health = Mathf.Clamp(Health - damage, 0, maxHp.Value);
            OnHealthChanged?.Invoke(Health, previousHealth);
        }
    }
}
