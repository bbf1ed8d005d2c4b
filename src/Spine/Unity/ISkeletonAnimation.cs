/*
 * Exposes a Skeleton, a LateUpdate call and three bone-update events, whose handlers are each
 * passed an ISkeletonAnimation.
 */
namespace Spine.Unity {
	public delegate void UpdateBonesDelegate (ISkeletonAnimation animatedSkeletonComponent);

	public interface ISkeletonAnimation {

		event UpdateBonesDelegate UpdateLocal;
		event UpdateBonesDelegate UpdateWorld;
		event UpdateBonesDelegate UpdateComplete;

		Skeleton Skeleton { get; }
		void LateUpdate ();
	}
}
