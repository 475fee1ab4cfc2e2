/*
 * Handler signature passing a container control and a child control.
 */
using UnityEngine;

[dfEventCategory("Child Controls")]
public delegate void ChildControlEventHandler(dfControl container, dfControl child);
