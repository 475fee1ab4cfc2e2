// Stand-in for the Unity host: Engine plays the frames the engine would (Engine.Frame, Engine.Clear),
// and Time, Input, Screen, GUI, GUIUtility, Random, WaitForSeconds, RequireComponent and Debug
// stand in for the engine's classes of those names.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        internal static float time;
        internal static int frame;

        // One frame in Unity's order: Start, FixedUpdate and the bodies' motion, Update, coroutines,
        // OnWillRenderObject, OnGUI.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            frame++;
            foreach (MonoBehaviour b in Behaviours()) b.Begin();
            // FixedUpdate is sent once per frame with that frame's deltaTime, unlike Unity, which
            // calls it on a fixed timestep zero or more times per frame.
            Send("FixedUpdate");
            // Bodies only move by velocity times deltaTime here, unlike Unity's physics, which
            // also applies gravity, drag and collisions.
            foreach (Rigidbody body in Object.FindObjectsOfType(typeof(Rigidbody)))
                body.transform.position = body.transform.position + body.velocity * deltaTime;
            Send("Update");
            foreach (MonoBehaviour b in Behaviours())
                foreach (var r in b.routines.ToArray())
                    if (r.frame < frame && time >= r.wake - 1e-4f && b.routines.Remove(r)) b.Resume(r.body);
            Camera.current = Camera.main;
            // OnWillRenderObject goes once to every live behaviour, unlike Unity, which sends it
            // only to visible objects with a renderer, once per camera.
            Send("OnWillRenderObject");
            Camera.current = null;
            GUI.matrix = Matrix4x4.identity;
            Send("OnGUI");
            Input.keys.Clear();
        }

        public static void Clear()
        {
            GameObject.all.Clear();
            Input.keys.Clear();
            time = 0;
        }

        // Awake (the first time) and OnEnable for each behaviour of an object that has become active.
        internal static void Activate(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            foreach (Component c in g.components.ToArray())
                (c as MonoBehaviour)?.Enable();
            foreach (Transform child in g.transform) Activate(child.gameObject);
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.Begin()) b.Message(message);
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject g in GameObject.all.ToArray())
                if (g.activeInHierarchy)
                    foreach (Component c in g.components)
                        if (c is MonoBehaviour b) found.Add(b);
            return found;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Space = 32, F = 102 }

    public static class Input
    {
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        // Holds the key down for the next frame.
        public static void PressKey(KeyCode key) { keys.Add(key); }

        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 480;
        public static int height { get; private set; } = 800;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;

        // Nothing is drawn: there is no renderer here.
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            Vector3 pivot = new Vector3(pivotPoint.x, pivotPoint.y, 0), one = new Vector3(1, 1, 1);
            GUI.matrix = Matrix4x4.TRS(pivot, Quaternion.Euler(0, 0, angle), one) * Matrix4x4.TRS(Vector3.zero - pivot, Quaternion.identity, one) * GUI.matrix;
        }
    }

    public static class Random
    {
        static System.Random source = new System.Random();

        // Both ends included.
        public static float Range(float min, float max) { return min + (max - min) * source.Next(16777217) / 16777216f; }

        // max excluded.
        public static int Range(int min, int max) { return source.Next(min, max); }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}
