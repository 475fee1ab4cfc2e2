/*
 * Handler signature passing only the control the callback concerns.
 */
using UnityEngine;

[dfEventCategory("General")]
public delegate void ControlCallbackHandler(dfControl control);
