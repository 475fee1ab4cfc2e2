/*
 * Contract for adding child controls by generic type, Type object, instance or prefab.
 */
using UnityEngine;
using System;

public interface IDFControlHost
{
	T AddControl<T>() where T : dfControl;

	dfControl AddControl( Type controlType );

	void AddControl( dfControl child );

	dfControl AddPrefab( GameObject prefab );

}
