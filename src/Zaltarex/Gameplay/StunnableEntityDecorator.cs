/*
 * Counts a stun down in Update by each frame's deltaTime; Stun() uses defaultStunTime, and a new
 * stun replaces the time left instead of adding to it.
 */
using UnityEngine;

namespace Zaltarex.Gameplay
{
    public class StunnableEntityDecorator : MonoBehaviour
    {
        public float defaultStunTime;

        public float StunTimeLeft { get; private set; }

        public void Stun()
        {
            Stun(defaultStunTime);
        }

        public void Stun(float time)
        {
            StunTimeLeft = time;
        }

        protected void Update()
        {
            if (StunTimeLeft > 0)
            {
                StunTimeLeft -= Time.deltaTime;
            }
        }
    }
}
