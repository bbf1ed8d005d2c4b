/*
 * Works in two steps. GenerateInstruction reads a Skeleton into a SubmeshedMeshInstruction, and
 * GenerateMesh turns that instruction into a mesh with materials, so the first call's result is
 * the second call's input. Separators exposes the slot list the generator keeps.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Spine.Unity.MeshGeneration {
	public interface ISubmeshedMeshGenerator {
		SubmeshedMeshInstruction GenerateInstruction (Skeleton skeleton);
		MeshAndMaterials GenerateMesh (SubmeshedMeshInstruction wholeMeshInstruction);
		List<Slot> Separators { get; }
        float ZSpacing { get; set; }
        bool AddNormals{ get; set; }
		bool AddTangents { get; set; }
	}
}
