// Stand-in for the Unity engine's components and assets that the scripts use: GUITexture, Rigidbody,
// Collider, Camera, Light, ParticleSystem, ParticleSystemRenderer, Mesh, Texture and Texture2D.
using System;
using System.Linq;

namespace UnityEngine
{
    public class GUITexture : Component
    {
        public Texture texture;
    }

    // Engine.Frame moves its transform by velocity each frame.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    // A box of size, centred on its transform's position and lined up with the world axes.
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 centre = transform.position;
            float near = 0, far = maxDistance, sign = 0;
            int face = -1;
            for (int i = 0; i < 3; i++)
            {
                float a = (centre[i] - size[i] / 2 - ray.origin[i]) / ray.direction[i];
                float b = (centre[i] + size[i] / 2 - ray.origin[i]) / ray.direction[i];
                if (Math.Min(a, b) > near) { near = Math.Min(a, b); face = i; sign = a < b ? -1 : 1; }
                far = Math.Min(far, Math.Max(a, b));
            }
            if (face < 0 || near > far) return false;
            hitInfo.point = ray.origin + ray.direction * near;
            hitInfo.normal = new Vector3(face == 0 ? sign : 0, face == 1 ? sign : 0, face == 2 ? sign : 0);
            return true;
        }
    }

    // A perspective camera with a vertical field of view of 60 degrees over the whole screen.
    public class Camera : Behaviour
    {
        public static Camera main { get { return FindObjectsOfType(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.enabled); } }
        public static Camera current { get; internal set; }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = MathF.Tan(MathF.PI / 6);
            Vector3 view = new Vector3((position.x / Screen.width * 2 - 1) * tan * Screen.width / Screen.height, (position.y / Screen.height * 2 - 1) * tan, 1);
            return new Ray(transform.position, transform.rotation * view);
        }
    }

    public class Light : Behaviour { }

    public class ParticleSystem : Component
    {
        public float duration = 5;
        float started = Engine.time;

        public bool IsAlive(bool withChildren)
        {
            bool alive = Engine.time < started + duration - 1e-4f;
            if (withChildren)
                foreach (Transform child in transform)
                    alive = alive || (child.GetComponent<ParticleSystem>()?.IsAlive(true) ?? false);
            return alive;
        }
    }

    public class ParticleSystemRenderer : Component
    {
        public Mesh mesh;
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
}
