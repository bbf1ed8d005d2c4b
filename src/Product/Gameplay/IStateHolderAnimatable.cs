/*
 * Extends a state holder with SetAnimation; when omitted, loop defaults to false and track to 0.
 */
using UnityEngine;
using Spine;

namespace Product.Gameplay
{
    public interface IStateHolderAnimatable<T> : IStateHolder<T> where T : IStateHolderAnimatable<T>
    {
        void SetAnimation(string animation, bool loop = false, int track = 0);
    }
}
