/*
 * Builds a mesh with materials from a list of submesh instructions, limited to the range given by
 * startSubmesh and endSubmesh. It also exposes options for z-spacing, color premultiply, normals
 * and tangents.
 */
using UnityEngine;
using Spine;

namespace Spine.Unity.MeshGeneration {
	public interface ISubmeshSetMeshGenerator {
		MeshAndMaterials GenerateMesh (ExposedList<SubmeshInstruction> instructions, int startSubmesh, int endSubmesh);
		float ZSpacing { get; set; }
		bool PremultiplyVertexColors { get; set; }
		bool AddNormals{ get; set; }
		bool AddTangents { get; set; }
	}
}
