/*
 * Generic handler signature passing a control and a property value of type T.
 */
using UnityEngine;

[dfEventCategory("Properties")]
public delegate void PropertyChangedEventHandler<T>( dfControl control, T value );
