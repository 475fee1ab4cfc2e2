/*
 * Handler signature passing a control plus its multi-touch event data.
 */
using UnityEngine;

[dfEventCategory("Mouse Input")]
public delegate void ControlMultiTouchEventHandler(dfControl control, dfTouchEventArgs touchData);
