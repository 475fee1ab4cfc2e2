/*
 * Contract for a value that also reports whether it has changed.
 */
using UnityEngine;
 
public interface IObservableValue
{

	object Value { get; }

	bool HasChanged { get; }

}
