// Stand-in for 2D Toolkit: the sprite, the scroll area and the sprite collection that the game names.
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	/// <summary>
	/// The name of the sprite shown.
	/// </summary>
	public string spriteName;

	public void SetSprite (string name) {
		spriteName = name;
	}
}

public class tk2dUIScrollableArea : MonoBehaviour {
	public float Width;
	public float Height;
}

public class tk2dSpriteCollectionData : MonoBehaviour {
}
