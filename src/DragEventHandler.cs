/*
 * Handler signature passing a control and its drag-and-drop event arguments.
 */
using UnityEngine;

[dfEventCategory("Drag and Drop")]
public delegate void DragEventHandler( dfControl control, dfDragEventArgs dragEvent );
