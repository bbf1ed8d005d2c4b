/*
 * Plays one adjustable clip at a time through the singleton's shared AudioSource, setting its clip
 * and volume before each play.
 */
using UnityEngine;
using Zaltarex.Utils;

namespace Zaltarex.Audio
{
    public class AudioManager : MonoSingleton<AudioManager>
    {
        public AudioSource audioSource;

        public static void PlayClip(AdjustableAudioClip clip)
        {
            AudioSource source = Instance.audioSource;
            source.clip = clip.clip;
            source.volume = clip.volume;
            source.Play();
        }
    }
}
