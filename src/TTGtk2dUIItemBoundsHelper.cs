/*
 * A static class with one private, empty method whose parameters describe renderer bounds.
 */
using UnityEngine;
using System.Collections.Generic;

public static class TTGtk2dUIItemBoundsHelper
{
	static void GetRendererBoundsInChildren( Matrix4x4 rootWorldToLocal, Vector3[] minMax, HashSet<Transform> ignoreItems, Transform t, bool includeAllChildren )
	{
	}
}
