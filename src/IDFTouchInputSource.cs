/*
 * Contract for a source of touch data, readable as a list or by index.
 */
using System.Collections.Generic;

public interface IDFTouchInputSource {

	int TouchCount { get; }

	IList<dfTouchInfo> Touches { get; }

	void Update();

	dfTouchInfo GetTouch( int index );

}
