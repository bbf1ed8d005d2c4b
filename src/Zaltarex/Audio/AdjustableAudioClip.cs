using System;
using UnityEngine;

namespace Zaltarex.Audio
{
    /// <summary>
    /// A clip with its own volume.
    /// </summary>
    [Serializable]
    public class AdjustableAudioClip
    {
        public AudioClip clip;
        [Range(0, 1)]
        public float volume = 1;
    }
}
