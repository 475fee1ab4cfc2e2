/// <summary>
/// Describes gesture-specific delegate types
/// </summary>
public delegate void dfGestureEventHandler<T>( T gesture ) where T : dfGestureBase;
