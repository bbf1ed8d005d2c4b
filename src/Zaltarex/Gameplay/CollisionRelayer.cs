using UnityEngine;

namespace Zaltarex.Gameplay
{
    /// <summary>
    /// Put on a collider's object, it hands that collider's hits on to another object.
    /// </summary>
    public class CollisionRelayer : MonoBehaviour
    {
        public GameObject relayTo;

        public static T GetComponent<T>(Collider2D collider)
        {
            CollisionRelayer relayer = collider.GetComponent<CollisionRelayer>();
            return relayer ? relayer.relayTo.GetComponent<T>() : collider.GetComponent<T>();
        }
    }
}
