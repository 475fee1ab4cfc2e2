/*
 * Handler signature passing a control and its focus event arguments.
 */
using UnityEngine;

[dfEventCategory("Focus")]
public delegate void FocusEventHandler( dfControl control, dfFocusEventArgs args );
