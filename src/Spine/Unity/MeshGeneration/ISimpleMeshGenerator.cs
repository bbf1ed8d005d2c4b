/*
 * Turns a Skeleton into one Mesh and keeps the last result in LastGeneratedMesh. Scale is
 * write-only, while the other options can also be read back.
 */
using UnityEngine;

using Spine.Unity;

namespace Spine.Unity.MeshGeneration {
	public interface ISimpleMeshGenerator {
		Mesh GenerateMesh (Skeleton skeleton);
		Mesh LastGeneratedMesh { get; }

		float Scale { set; }
		float ZSpacing { get; set; }
		bool PremultiplyVertexColors { get; set; }
		bool AddNormals{ get; set; }
		bool AddTangents { get; set; }
	}
}
