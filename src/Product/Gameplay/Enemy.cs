/*
 * An acting entity with a class, regular or undead, that marks itself dead once its HealthTrigger
 * reports zero or less; a later heal doesn't revive it, only ResetEntity does.
 */
using Zaltarex.Gameplay;

namespace Product.Gameplay
{
    public class Enemy : ActingEntity
    {
        public enum EnemyClass
        {
            Regular,
            Undead
        }

        public EnemyClass enemyClass;
        public EnemyClass Class => enemyClass;

        protected override void Awake()
        {
            base.Awake();
            GetComponent<HealthTrigger>().OnHealthChanged += HealthChanged;
        }

        private void HealthChanged(int health, int previousHealth)
        {
            if (health <= 0)
            {
                isAlive = false;
            }
        }
    }
}
