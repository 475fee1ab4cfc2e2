using UnityEngine;

#region dfPlayType

/// <summary>
/// Specifies how to play a dfSequence task list. 
/// </summary>
public enum dfPlayType
{

	/// <summary>
	/// Plays the complete task list one time
	/// </summary>
	Once,

	/// <summary>
	/// Plays the task list until the task list is manually stopped and
	/// then stops
	/// </summary>
	Loop,

	/// <summary>
	/// Plays the task list forward, then reverses the final task and continues
	/// to play in reverse until the task list is manually stopped, then 
	/// reverses the final task and continues playing forward
	/// </summary>
	PingPong,

}
#endregion
