/*
 * Generic handler signature passing any sender object and a value of type T.
 */
using UnityEngine;

[dfEventCategory("Properties")]
public delegate void ValueChangedEventHandler<T>( object sender, T value );
