/*
 * Start caches the transform, copies speed into MaxSpeed and looks up the tk2dUIScrollableArea on
 * the grandparent; each Update then reads this transform's local position and writes it back
 * unchanged.
 */
using UnityEngine;

public class ContenPostion : MonoBehaviour {
	
	public float speed = 600;
	private Transform Trans;
	private float MaxSpeed;
	private tk2dUIScrollableArea scroll;

	private int itemsNum;
	private float[] items;
	private bool isMoveToAnotherLevel;
	private float ScollabelMoveToX;
	private float ScollabelUpX;
	public float MoveToAnotherSpeed = 900;

	private int flags;
	private bool isContentStop;

	void Start () {
		Trans = transform;
		MaxSpeed = speed;
		// The object must sit two levels under a parent, or parent.parent is null and this throws.
		scroll = Trans.parent.parent.GetComponent<tk2dUIScrollableArea>();
	}
	
	void Update () {
		ScrollAreaMove();
	}
	
	void ScrollAreaMove () {
		Vector3 temp = Trans.localPosition;
		
		Trans.localPosition = temp;
	}
}
