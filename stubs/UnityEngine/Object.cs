// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): the scene, components and coroutines the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            // Only a GameObject can be destroyed here, and the object goes at once, unlike Unity,
            // which also destroys components and waits until the end of the frame.
            GameObject g = (GameObject)obj;
            g.SetActive(false);
            g.transform.parent = null;
            g.Remove();
        }

        public static Object Instantiate(Object original)
        {
            if (original is Mesh m)
                return new Mesh { name = m.name, vertices = (Vector3[])m.vertices.Clone() };
            GameObject source = (GameObject)original, copy = Copy(source);
            copy.name = source.name + "(Clone)";
            Engine.Activate(copy);
            return copy;
        }

        static GameObject Copy(GameObject source)
        {
            GameObject copy = new GameObject(source.name);
            copy.activeSelf = source.activeSelf;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                // Components are copied field by field, so references to objects inside the
                // original still point at the originals, unlike Unity, which remaps them to the
                // copies.
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                if (k is MonoBehaviour b) b.Restart();
                copy.components.Add(k);
            }
            foreach (Transform child in source.transform)
                Copy(child.gameObject).transform.parent = copy.transform;
            return copy;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject g in GameObject.all)
                if (g.activeInHierarchy)
                    found.AddRange(type == typeof(GameObject) ? new Object[] { g } : g.components.FindAll(type.IsInstanceOfType));
            Array array = Array.CreateInstance(type, found.Count);
            ((ICollection)found).CopyTo(array, 0);
            return (Object[])array;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public bool activeSelf { get; internal set; }
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        internal bool activeInHierarchy
        {
            get { return activeSelf && all.Contains(this) && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal void Remove()
        {
            all.Remove(this);
            foreach (Component c in components) if (c is MonoBehaviour b && b.awake) b.Message("OnDestroy");
            foreach (Transform child in transform) child.gameObject.Remove();
        }

        void Stop()
        {
            foreach (Component c in components) (c as MonoBehaviour)?.routines.Clear();
            foreach (Transform child in transform) child.gameObject.Stop();
        }

        public static GameObject Find(string name)
        {
            // Names are matched whole, unlike Unity, which also reads a slash as a path through
            // parents.
            return all.Find(g => g.name == name && g.activeInHierarchy);
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (value && !was) Engine.Activate(this);
            // No OnDisable is sent on deactivation, unlike Unity.
            if (!value && was) Stop();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type.Name) == null) AddComponent(r.type);
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b && activeInHierarchy) b.Enable();
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(c => c is T) as T;
        }

        public Component GetComponent(string type)
        {
            return components.Find(c => c.GetType().Name == type);
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            if (!activeInHierarchy) return null;
            T found = GetComponent<T>();
            foreach (Transform child in transform)
                found = found ?? child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        public void SendMessage(string methodName)
        {
            // A method name that no behaviour answers is ignored silently, unlike Unity, which
            // logs an error by default.
            foreach (Component c in components.ToArray())
                (c as MonoBehaviour)?.Message(methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting this plain field sends no OnEnable or OnDisable, unlike Unity's enabled
        /// property.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal List<(IEnumerator body, float wake, int frame)> routines = new List<(IEnumerator, float, int)>();
        internal bool awake;
        bool started;

        internal void Restart()
        {
            awake = started = false;
            routines = new List<(IEnumerator, float, int)>();
        }

        internal bool live
        {
            get { return enabled && gameObject.activeInHierarchy; }
        }

        internal void Enable()
        {
            if (!awake) { awake = true; Message("Awake"); }
            Message("OnEnable");
        }

        internal bool Begin()
        {
            if (!started && live) { started = true; Message("Start"); }
            return started && live;
        }

        internal void Message(string methodName)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) { m.Invoke(this, null); return; }
            }
        }

        /// <summary>
        /// Both overloads return nothing, unlike Unity's, which return a Coroutine that another
        /// routine can yield on.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Resume(routine);
        }

        // Runs the routine to its next yield and files it to wake at the frame time that yield asks for.
        internal void Resume(IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            routines.Add((routine, wait == null ? 0 : Engine.time + wait.seconds, Engine.frame));
        }
    }

    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        List<Transform> children = new List<Transform>();
        /// <summary>
        /// This is only a world position: children do not follow when their parent moves, unlike
        /// Unity.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        // Unity's Euler angles: applied z, then x, then y, each read back in [0, 360).
        public Vector3 eulerAngles
        {
            get
            {
                Quaternion q = rotation;
                double x = Math.Asin(Math.Clamp(-2 * (q.y * q.z - q.w * q.x), -1, 1));
                double y = Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
                double z = Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
                return new Vector3(Degrees(x), Degrees(y), Degrees(z));
            }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        static float Degrees(double radians)
        {
            double d = radians * 180 / Math.PI;
            return (float)(d < 0 ? d + 360 : d);
        }

        public void Rotate(float x, float y, float z)
        {
            rotation = rotation * Quaternion.Euler(x, y, z);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }
}
