using UnityEngine;
using Spine;

namespace Spine.Unity {
	/// <summary>An interface for AnimationState components. This is implemented by SkeletonAnimation and can be implemented in custom MonoBehaviours.
    /// This allows you to plug a custom UnityEngine.MonoBehaviour to any Spine AnimationState instance.</summary>
	public interface IAnimationStateComponent {
		/// <summary>
		/// Lets other components queue animations without knowing the concrete component type.
		/// </summary>
		AnimationState AnimationState { get; }
	}

}
