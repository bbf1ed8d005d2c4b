/*
 * A base for scene entities that tracks being alive; ResetEntity revives it and, when a
 * HealthTrigger sits on the same object, refills its health.
 */
using UnityEngine;

namespace Zaltarex.Gameplay
{
    public class Entity : MonoBehaviour
    {
        public bool isAlive = true;

        protected virtual void Awake()
        {
        }

        public virtual void ResetEntity()
        {
            isAlive = true;
            HealthTrigger healthTrigger = GetComponent<HealthTrigger>();
            if (healthTrigger)
            {
                healthTrigger.ResetComponent();
            }
        }
    }
}
