// Stand-in for the Unity engine's assets, audio, time and random: only the members that the
// scripts call. There is no sound: an audio source holds the clip it was last told to play.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;

        public void Play()
        {
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public class Mesh : Object
    {
    }

    public static class Time
    {
        // The host sets the length of the frame it runs.
        public static float deltaTime { get; set; }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }
}
