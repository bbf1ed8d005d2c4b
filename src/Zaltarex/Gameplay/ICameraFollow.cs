/*
 * Camera-follow contract; SetTarget and JumpToTarget each take the Transform to follow next.
 */
using UnityEngine;

namespace Zaltarex.Gameplay
{
	public interface ICameraFollow
	{
        void SetTarget(Transform newTarget);
        void JumpToTarget(Transform newTarget);
	}
}
