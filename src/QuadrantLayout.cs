/// <summary>
/// Four quadrant choices, numbered 0 to 3 in order.
/// </summary>
public enum QuadrantLayout {
	Quadrant1 = 0,
	Quadrant2 = 1,
	Quadrant3 = 2,
	Quadrant4 = 3,
}
