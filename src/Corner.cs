using UnityEngine;

/// <summary>
/// Specifies one of the corners of a rectangle, given its bottom-left
/// and top-right coordinates in 2D space
/// </summary>
public enum Corner
{
	/// <summary>
	/// The implicit values 0 to 3 follow declaration order. Unity serializes enums by value, so
	/// reordering changes saved data.
	/// </summary>
	TopLeft,
    TopRight,
    BottomLeft,
    BottomRight
}
