/*
 * Makes mesh particles face the camera by rewriting a private copy of the renderer's mesh before
 * each render. Awake copies the mesh and caches its vertices; OnWillRenderObject rotates those
 * cached vertices into the camera's orientation, then undoes the object's own rotation.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystemRenderer))]
public class WFX_ParticleMeshBillboard : MonoBehaviour
{
    private Mesh mesh;
    private Vector3[] vertices;
    private Vector3[] rvertices;

    void Awake()
    {
        //Duplicate original mesh
        mesh = GetComponent<ParticleSystemRenderer>().mesh = Instantiate(GetComponent<ParticleSystemRenderer>().mesh) as Mesh; 

        // Keeps the source vertices so each frame rotates from the original shape, not from last
        // frame's result.
        vertices = new Vector3[mesh.vertices.Length];
        for (int i = 0; i< vertices.Length; i++) vertices[i] = mesh.vertices[i];
        rvertices = new Vector3[vertices.Length];
    }

    void OnWillRenderObject()
    {
        if (mesh == null) return;
        if (Camera.current == null) return;

        Quaternion camToWorld = Quaternion.LookRotation( Camera.current.transform.forward, Camera.current.transform.up);
        Quaternion particleToWorldInv = Quaternion.Inverse(transform.rotation);

        for (int i = 0; i < rvertices.Length; i++)
        {
            rvertices[i] = camToWorld * vertices[i];
            rvertices[i] = particleToWorldInv * rvertices[i];
        }

        mesh.vertices = rvertices;
    }
}
