using Spine;


namespace Spine.Unity {
	/// <summary>An interface for SkeletonRenderer and similar components.</summary>
	public interface ISkeletonComponent {
		/// <summary>
		/// The data asset is the shared source; Skeleton is this component's live instance.
		/// </summary>
		SkeletonDataAsset SkeletonDataAsset { get; }
		Skeleton Skeleton { get; }
	}
}
