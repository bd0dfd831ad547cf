/*
 * Scrolls this renderer's main texture left at speed per second of WorldTime, wrapping the offset
 * by one period of du plus margin so that it stays bounded.
 */
using UnityEngine;

public class repeatRender : RALRENORMonoBehaviour {
	public float speed = 5;
	public float du = 10;
	public float margin = 0;

	private float render_offset_x = 0;

	// Use this for initialization
	void Start () {
		MeshFilterUpdate();
	}

	public override void RALRENORUpdate () {
		MeshFilterUpdate();
	}

	// 处理Mesh纹理 变换
	void MeshFilterUpdate () {
		float step = speed * WorldTime.deltaTime;
		render_offset_x -= step;

		if (margin > 0) {
			// With du 10 and margin 2, an offset reaching -8 gets 12 added, giving 4.
			while (render_offset_x-margin <= -du)
				render_offset_x += (du+margin);
		} else {
			while (render_offset_x <= -du)
				render_offset_x += du;
		}
		Material ma = GetComponent<Renderer>().material;
		ma.SetTextureOffset("_MainTex", new Vector2(render_offset_x/du, 0));
		ma.SetTextureScale("_MainTex", new Vector2(1/du*20, 1));
	}
}
