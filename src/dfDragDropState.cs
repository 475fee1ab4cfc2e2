/*
 * States of a drag-and-drop operation, from none through dragging to its outcomes.
 */
using UnityEngine;

public enum dfDragDropState
{ 

	None,
	Dragging,
	Dropped,
	Denied,
	Cancelled,
	CancelledNoTarget

}
