using UnityEngine;

namespace Zaltarex.Utils
{
    /// <summary>
    /// Instance is the live component of type T, set as it wakes.
    /// </summary>
    public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
    {
        public static T Instance { get; private set; }

        protected virtual void Awake()
        {
            Instance = (T)this;
        }
    }
}
