// Stand-in for the Spine runtime: a skeleton made from its bones' names (the placeholder for the
// skeleton art), its bones' rotation and X, and the component that holds it.
using System.Collections.Generic;
using UnityEngine;

namespace Spine {
	public class Bone {
		public float Rotation;
		public float X;
	}

	public class Skeleton {
		Dictionary<string, Bone> bones = new Dictionary<string, Bone>();

		public Skeleton (params string[] boneNames) {
			foreach (string name in boneNames) {
				bones[name] = new Bone();
			}
		}

		// null for a name that the skeleton lacks
		public Bone FindBone (string boneName) {
			Bone bone;
			bones.TryGetValue(boneName, out bone);
			return bone;
		}
	}
}

public class SkeletonAnimation : MonoBehaviour {
	public Spine.Skeleton Skeleton;
}
