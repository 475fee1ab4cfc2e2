/*
 * When this collider is clicked, casts a ray from the mouse and spawns a demo particle at the hit
 * point, facing along the surface normal.
 */
using UnityEngine;


public class WFX_Demo_Wall : MonoBehaviour {

	public WFX_Demo demo;
	
	void OnMouseDown()
	{
		RaycastHit hit = new RaycastHit();

		if (collider.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 9999f))
		{
			GameObject obj = demo.spawnParticle();
			obj.transform.position = hit.point;
			obj.transform.rotation = Quaternion.FromToRotation(Vector3.forward, hit.normal);
		}
	}
}
