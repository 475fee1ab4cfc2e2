using UnityEngine;

/// <summary>
/// Specifies the direction on which sprites will be tiled inside
/// the area of a control, if the <see cref="dfTiledSprite">dfTiledSprite</see> class.
/// </summary>
public enum dfFillDirection
{
	/// <summary>
	/// Horizontal is pinned to 0, so it is the default and Vertical is 1.
	/// </summary>
	Horizontal = 0x00, Vertical
}
