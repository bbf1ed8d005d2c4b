using System;

namespace Spine {
	public interface AttachmentLoader {
		/// <summary>
		/// Region and mesh factories take a path for their image; bounding box and path attachments
		/// get only a name.
		/// </summary>
		RegionAttachment NewRegionAttachment (Skin skin, String name, String path);

		/// <returns>May be null to not load any attachment.</returns>
		MeshAttachment NewMeshAttachment (Skin skin, String name, String path);

		/// <returns>May be null to not load any attachment.</returns>
		BoundingBoxAttachment NewBoundingBoxAttachment (Skin skin, String name);

		/// <returns>May be null to not load any attachment.</returns>
		PathAttachment NewPathAttachment (Skin skin, String name);
	}

	public enum AttachmentType {
		Region, Boundingbox, Mesh, Linkedmesh, Path
	}
}
