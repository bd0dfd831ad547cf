using UnityEngine;

/// <summary>
/// The game's clock, on the engine's Time.
/// </summary>
public class WorldTime {
	public static float time {
		get { return Time.time; }
	}
	
	public static float deltaTime {
		get { return Time.deltaTime; }
	}
}
