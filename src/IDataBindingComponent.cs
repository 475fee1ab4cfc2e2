/*
 * Contract for components that can be bound and later unbound.
 */
using UnityEngine;

public interface IDataBindingComponent
{
	void Bind();

	void Unbind();

}
