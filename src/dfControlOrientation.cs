/*
 * Orientation of a control: horizontal, the zero value, or vertical.
 */
using UnityEngine;

public enum dfControlOrientation
{
	Horizontal = 0x0, Vertical
}
