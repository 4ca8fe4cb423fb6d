// Stand-in for the Unity engine, which is not rebuilt: only the members that the game's scripts and
// its start (examples/Play) call, each doing its real work, and PlayerLoop.Step, one frame of the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public void Normalize()
        {
            float length = MathF.Sqrt(x * x + y * y);
            if (length > 1e-5f) { x /= length; y /= length; }
            else x = y = 0;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((b.x - a.x) * (b.x - a.x) + (b.y - a.y) * (b.y - a.y) + (b.z - a.z) * (b.z - a.z));

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            if (distance == 0 || distance <= maxDistanceDelta) return target;
            float step = maxDistanceDelta / distance;
            return new Vector3(current.x + (target.x - current.x) * step, current.y + (target.y - current.y) * step, current.z + (target.z - current.z) * step);
        }

        public static bool operator ==(Vector3 a, Vector3 b) => Distance(a, b) < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    }

    public struct Quaternion { public static Quaternion identity => new(); }

    public class Object
    {
        /// <summary>
        /// Unity names the copy after the original plus "(Clone)" and applies the rotation. This
        /// stub keeps the name as it is and ignores rotation.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name);
            copy.components.Clear();
            copy.components.AddRange(original.components.Select(c => c.CopyTo(copy)));
            copy.transform.position = position;
            return copy;
        }

        /// <summary>
        /// Removes the object at once, where Unity waits until the end of the frame. Passing a
        /// component does nothing here, unlike Unity, which destroys that component.
        /// </summary>
        public static void Destroy(Object obj) => SceneManager.objects.Remove(obj as GameObject);
    }

    public class GameObject : Object
    {
        public string name;
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Unity calls Awake (and OnEnable) as the component is added. Here nothing runs until
        /// PlayerLoop.Step calls Start.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => SceneManager.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) behaviour.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => PlayerLoop.Resume(this, routine);

        internal void Call(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localEulerAngles;
        public Vector3 localScale = new(1, 1, 1);
    }

    public class Collider2D : Behaviour { public Vector2 size = new(1, 1); }

    public class Rigidbody2D : Component { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class WaitForSeconds(float seconds) { internal readonly float seconds = seconds; }

    public static class Time
    {
        public static int frameCount;
        /// <summary>
        /// Unity measures the real frame time. Here every frame lasts exactly 1/60 s, so positions
        /// after n frames can be reproduced.
        /// </summary>
        public static float deltaTime => 1 / 60f;
        public static float time => frameCount / 60f;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        static bool down, up;
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;

        // The host's press or release of the left button, seen by the next frame only.
        public static void SetButton(bool pressed, Vector3 at) => (mousePosition, down, up) = (at, pressed, !pressed);

        internal static void EndFrame() => down = up = false;
    }

    public static class Random
    {
        static readonly System.Random generator = new();
        /// <summary>
        /// Unity's float Range can return max. NextDouble is below 1, so this one never does.
        /// </summary>
        public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Unity saves prefs to disk. These live only in memory for the process.
        /// </summary>
        static readonly Dictionary<string, int> values = new();
        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class PlayerLoop
    {
        static readonly HashSet<MonoBehaviour> started = new();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float resume)> routines = new();
        static HashSet<(GameObject, GameObject)> touching = new();

        public static void Step()
        {
            Time.frameCount++;
            var waiting = routines.ToList();
            Triggers();
            foreach (var behaviour in SceneManager.objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            {
                if (!Live(behaviour)) continue;
                if (started.Add(behaviour)) behaviour.Call("Start", null);
                behaviour.Call("Update", null);
            }
            foreach (var r in waiting.Where(r => Time.time >= r.resume))
            {
                routines.Remove(r);
                if (Live(r.owner)) Resume(r.owner, r.routine);
            }
            Input.EndFrame();
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }

        static bool Live(Component c) => c.gameObject.activeSelf && SceneManager.objects.Contains(c.gameObject);

        static void Triggers()
        {
            var boxes = SceneManager.objects.Where(o => o.activeSelf && o.GetComponent<Collider2D>() != null).ToList();
            HashSet<(GameObject, GameObject)> now = new();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    GameObject a = boxes[i], b = boxes[j];
                    // Unity needs one of the colliders to be a trigger. This stub reports any
                    // overlapping box pair with a Rigidbody2D, and sends nothing on exit.
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null || !Overlap(a, b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
                    b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
                }
            touching = now;
        }

        static bool Overlap(GameObject a, GameObject b)
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            Vector2 s = a.GetComponent<Collider2D>().size, t = b.GetComponent<Collider2D>().size;
            return MathF.Abs(p.x - q.x) < (s.x + t.x) / 2 && MathF.Abs(p.y - q.y) < (s.y + t.y) / 2;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly List<GameObject> objects = new();
        // What Unity's scene files hold: the host registers how each scene is built.
        public static readonly Dictionary<string, Action> scenes = new();

        /// <summary>
        /// Unity finishes loading in the next frame. This stub swaps the objects immediately.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            objects.Clear();
            scenes[sceneName]();
        }
    }
}
