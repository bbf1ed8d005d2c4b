using System.Collections.Generic;
using UnityEngine;

namespace Zaltarex.Gameplay
{
    /// <summary>
    /// Something an entity does when it is activated, such as a skill's effect; a config row sets
    /// its values.
    /// </summary>
    public abstract class EntityAction : MonoBehaviour
    {
        public abstract void ActivateAction();

        public abstract void DisableAction();

        public abstract void Configure(Dictionary<string, string> config, bool isOverride);
    }
}
