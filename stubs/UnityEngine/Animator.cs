// Stand-in for the Unity engine's Animator: it keeps the parameters that the scripts set, which is
// what the engine's state machine would read; it plays nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Component
    {
        private readonly Dictionary<int, bool> bools = new Dictionary<int, bool>();

        public static int StringToHash(string name)
        {
            return name.GetHashCode();
        }

        public void SetBool(int id, bool value)
        {
            bools[id] = value;
        }

        // A trigger stays set until the state machine consumes it.
        public void SetTrigger(string name)
        {
            bools[StringToHash(name)] = true;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(StringToHash(name), out bool value) && value;
        }
    }
}
