/*
 * Lays out this transform's children in a grid of cellWidth by cellHeight, in child order, keeping
 * each child's z. Reposition runs at Start and again whenever repositionNow is ticked, in edit
 * mode too. A maxPerLine of 0 puts all children on one line.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TTGUIGrid : MonoBehaviour
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}

	public Arrangement arrangement = Arrangement.Horizontal;
	
	public int maxPerLine = 0;
	
	public float cellWidth = 200f;

	public float cellHeight = 200f;

	public bool repositionNow = false;
	
	public bool sorted = false;
	
	public bool hideInactive = false;
	
	bool mStarted = false;

	void Start ()
	{
		mStarted = true;
		Reposition();
	}

	void Update ()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}
	
	public void Reposition ()
	{
		Transform myParent = transform;
		
		int children = 0;
		
		for (int i = 0; i < myParent.childCount; ++i)
		{
			Transform t = myParent.GetChild(i);
			
			if (hideInactive && !t.gameObject.activeInHierarchy) continue;
			
			float depth = t.localPosition.z;
			// With maxPerLine 3, the fifth counted child (children 4) lands at x 1, y 1.
			int x = maxPerLine > 0 ? children % maxPerLine : children;
			int y = maxPerLine > 0 ? children / maxPerLine : 0;
			
			if (arrangement == Arrangement.Horizontal)
				t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, depth);
			else
				t.localPosition = new Vector3(cellWidth * y, -cellHeight * x, depth);
			
			++children;
		}
	}
}
