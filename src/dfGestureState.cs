using UnityEngine;

/// <summary>
/// Describes a gestures current lifecycle state
/// </summary>
public enum dfGestureState
{
	/// <summary>
	/// None is 0, so it is the default value. The order follows the lifecycle, from Possible
	/// through Began and Changed to Ended. Cancelled and Failed are the terminal alternatives.
	/// </summary>
	None, // The gesture has been reset
	Possible, // The gesture has started but the recognition threshold has not yet been met
	Began, // The recognition threshold _has_ been met and the gesture is in progress.
	Changed, // The gesture has changed on the most recent frame.
	Ended, // The gesture has ended (i.e. the user released the button)
	Cancelled, // The gesture was cancelled before being recognized.
	Failed, // Gesture recognition failed because an UpperBound value was exceeded.
}
