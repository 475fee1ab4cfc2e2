/*
 * Handler signature passing a control and its keyboard event arguments.
 */
using UnityEngine;

[dfEventCategory("Keyboard Input")]
public delegate void KeyPressHandler( dfControl control, dfKeyEventArgs keyEvent );
