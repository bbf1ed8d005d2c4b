// Stand-in for the rest of the Spine-Unity runtime: the SkeletonAnimation component, which the host
// ticks, and the SpineAnimation inspector marker.
using System;
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
        public AnimationState state { get; } = new AnimationState();
        public Skeleton Skeleton { get; } = new Skeleton();

        public void Update(float deltaTime)
        {
            state.Update(deltaTime);
        }
    }

    public class SpineAnimationAttribute : Attribute
    {
    }
}
