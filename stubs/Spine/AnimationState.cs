// Stand-in for the rest of the Spine animation runtime's AnimationState: it keeps the animation
// of each track and, as the host ticks it, raises Complete each time one reaches its end. Every
// animation has the same plain length; nothing is posed or drawn.
using System.Collections.Generic;
using System.Linq;

namespace Spine
{
    public class Animation
    {
        public string Name { get; internal set; }
    }

    public class TrackEntry
    {
        public Animation Animation { get; internal set; }
        public bool Loop { get; internal set; }
        internal float time;
        internal int loopCount;
    }

    public class AnimationState
    {
        public const float AnimationLength = 0.5f;

        public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);

        public event CompleteDelegate Complete;

        private readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();

        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            tracks[trackIndex] = new TrackEntry { Animation = new Animation { Name = animationName }, Loop = loop };
        }

        public TrackEntry GetCurrent(int trackIndex)
        {
            return tracks.TryGetValue(trackIndex, out TrackEntry entry) ? entry : null;
        }

        public void Update(float delta)
        {
            foreach (int trackIndex in tracks.Keys.ToList())
            {
                TrackEntry entry = tracks[trackIndex];
                entry.time += delta;
                // A handler may set a new animation on the track, which ends the old one's cycles.
                while (entry.time >= AnimationLength && (entry.Loop || entry.loopCount == 0) && tracks[trackIndex] == entry)
                {
                    entry.time -= AnimationLength;
                    entry.loopCount++;
                    Complete?.Invoke(this, trackIndex, entry.loopCount);
                }
            }
        }
    }
}
