using UnityEngine;

#region dfIntersectionType

/// <summary>
/// Specifies the intersection type between two rectangles
/// </summary>
public enum dfIntersectionType
{
	/// <summary>
	/// The explicit values keep these numbers fixed even if members are reordered.
	/// </summary>
	None = 0, Inside = 1, Intersecting = 2,
}
#endregion
