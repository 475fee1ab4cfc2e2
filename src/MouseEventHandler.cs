/*
 * Handler signature passing a control and its mouse event arguments.
 */
using UnityEngine;

[dfEventCategory("Mouse Input")]
public delegate void MouseEventHandler( dfControl control, dfMouseEventArgs mouseEvent );
