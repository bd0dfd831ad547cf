using System.Collections;
using UnityEngine;

/// <summary>
/// Skeleton bender.
/// 骨骼处理类
/// </summary>
public partial class CardBase : MonoBehaviour {

	private Mesh mesh;
	
	float speed = 20.0f;
	
	private float rotation;
	
	private float LaShen;
	private float LaShenChangdu;
	private float z;
	
	// 卡片本身的骨骼, 和各面的骨骼
	public SkeletonAnimation mx;
	public SkeletonAnimation[] tex_list;
	
	// 步骤
	// Use this for initialization
	void Awake () {
	}
	
	/// <summary>
	/// k goes up at every multiple of 5, so k equals j/5 + 1. k of 2 or 3 turns bones r_5 to r_14
	/// to 180.
	/// </summary>
	public void flipHide () {
		rotation = 0;
		LaShen = 0;
		StartCoroutine(ienumeratorFilp((now) => {
			int i,j,k = 0;
			for (j = 0; j <= 100; j++) {
				i = j % 5;
				if (i == 0) {
					k++;
				}
				if (k == 2 || k == 3) {
					// Bones r_0 to r_100 must exist, or FindBone returns null and this throws.
					tex_list[now].Skeleton.FindBone("r_"+j).Rotation = 180;
				}
			}
		}));
	}
	
	public void flipShow () {
		rotation = 0;
		LaShen = 0;
		StartCoroutine(ienumeratorFilp((now) => {
			int j,k = 0;
			for (j = 0; j <= 100; j++) {
				int i = j % 5;
				if (i == 0) {
					k++;
				}
				// k is already 1 at j = 0, so only bones r_0 to r_4 are reset.
				if (k == 1 || k == 0) {
					mx.Skeleton.FindBone("r_"+j).Rotation = 0;
				}
			}
		}));
	}
	
	public void reset () {
		mx.Skeleton.FindBone("r_0").X = 0;
		int j;
		for (j = 0; j <= 100; j++) {
			// All 101 r_ bones go back to 0, and b_1 and b_2 go back to 85 and 95.
			mx.Skeleton.FindBone("r_"+j).Rotation = 0;
			mx.Skeleton.FindBone("b_1").Rotation = 85;
			mx.Skeleton.FindBone("b_2").Rotation = 95;
		}
	}
	
	/// <summary>
	/// Turns the card by speed each frame from 0 to 180, stretched (LaShen, on r_0's X) most at 90,
	/// and hands callback the index of each face of tex_list once the turn has passed its share.
	/// </summary>
	IEnumerator ienumeratorFilp (System.Action<int> callback) {
		int now = 0;
		while (rotation < 180) {
			rotation = System.Math.Min(180, rotation + speed);
			LaShen = 90 - System.Math.Abs(90 - rotation);
			mx.Skeleton.FindBone("r_0").X = LaShen;
			for (; now < tex_list.Length && rotation * tex_list.Length >= 180 * (now + 1); now++) {
				callback(now);
			}
			yield return null;
		}
	}
}
