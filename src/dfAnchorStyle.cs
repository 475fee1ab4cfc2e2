using System;
using UnityEngine;

/// <summary>
/// Specifies how a given control should be anchored to its parent control
/// </summary>
[Flags]
public enum dfAnchorStyle
{
	Top = 0x01,
	Bottom = 0x02,
	Left = 0x04,
	Right = 0x08,
	/// <summary>
	/// All is 0x0F and covers the four edges only. The centering and Proportional bits must be
	/// added on their own.
	/// </summary>
	All = Top | Bottom | Left | Right,
	CenterHorizontal = 0x40,
	CenterVertical = 0x80,
	Proportional = 0x100,
	None = 0x0
}
