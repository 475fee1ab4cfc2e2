/*
 * Handler signature passing the tween playable that raised the notification.
 */
using UnityEngine;
	 
[dfEventCategory("Animation Events")]
public delegate void TweenNotification( dfTweenPlayableBase sender );
