// Stand-in for the Spine runtime's types that the interfaces in src/Spine name. The skeleton only
// keeps the attachment set on each slot, which a renderer would draw.
using System.Collections.Generic;

namespace Spine
{
    public class Skeleton
    {
        public readonly Dictionary<string, string> attachments = new Dictionary<string, string>();

        public void SetAttachment(string slotName, string attachmentName)
        {
            attachments[slotName] = attachmentName;
        }
    }

    public class ExposedList<T> { }
    public class Event { }
    public class Skin { }
    public class RegionAttachment { }
    public class MeshAttachment { }
    public class BoundingBoxAttachment { }
    public class PathAttachment { }
    public class AtlasPage { }
    public class Slot { }
    public class SkeletonDataAsset { }
    public class SubmeshInstruction { }
    public class SubmeshedMeshInstruction { }
    public class MeshAndMaterials { }
}
