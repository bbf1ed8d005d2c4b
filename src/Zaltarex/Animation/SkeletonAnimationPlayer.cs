/*
 * Forwards animation requests to the assigned Spine skeleton, replacing what plays on the given
 * track.
 */
using Spine.Unity;
using UnityEngine;

namespace Zaltarex.Animation
{
    public class SkeletonAnimationPlayer : MonoBehaviour
    {
        public SkeletonAnimation skeletonAnimation;

        public void SetAnimation(string animation, bool loop, int track)
        {
            skeletonAnimation.state.SetAnimation(track, animation, loop);
        }
    }
}
