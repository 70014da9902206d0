// Stand-in for the Unity engine, which can't be had here. Not the engine: no physics, no rendering.
// It holds only the members that the game's scripts call, plus the few through which a host
// reports what Unity would know: contacts (Rigidbody2D.touching), keys held (Input.keysHeld),
// the clock's steps (Time), each Animator's map of bool to state (Animator.states) and the
// messages Unity sends by name (GameObject.SendMessage, MonoBehaviour.RunDueInvokes).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name, tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public readonly Transform transform;
        readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public T GetComponentInChildren<T>() =>
            GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

        // Calls the method of that name on every MonoBehaviour of this object, as Unity's messages do.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Call(methodName, value);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        static readonly List<(MonoBehaviour behaviour, string methodName, float time)> invokes = new();

        public void Invoke(string methodName, float time) => invokes.Add((this, methodName, Time.time + time));

        public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.behaviour == this && i.methodName == methodName);

        // For the host, after each step of the clock: runs the Invokes that have fallen due.
        public static void RunDueInvokes()
        {
            foreach (var due in invokes.Where(i => i.time <= Time.time).OrderBy(i => i.time).ToList())
            {
                if (invokes.Remove(due))
                {
                    due.behaviour.Call(due.methodName, null);
                }
            }
        }

        internal static void ClearInvokes() => invokes.Clear();

        internal void Call(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Transform : Component
    {
        Vector3 euler;
        Transform parentTransform;
        internal readonly List<Transform> children = new();

        public Vector3 position { get; set; }

        public Vector3 eulerAngles
        {
            get => euler;
            set => euler = new Vector3(Angle(value.x), Angle(value.y), Angle(value.z));
        }

        static float Angle(float degrees) => (degrees % 360 + 360) % 360;

        // Unity's order: z, then x, then y.
        public Quaternion rotation
        {
            get
            {
                double r = Math.PI / 360;
                double sx = Math.Sin(euler.x * r), cx = Math.Cos(euler.x * r);
                double sy = Math.Sin(euler.y * r), cy = Math.Cos(euler.y * r);
                double sz = Math.Sin(euler.z * r), cz = Math.Cos(euler.z * r);
                return new Quaternion((float)(sx * cy * cz + cx * sy * sz), (float)(cx * sy * cz - sx * cy * sz),
                    (float)(cx * cy * sz - sx * sy * cz), (float)(cx * cy * cz + sx * sy * sz));
            }
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public enum RigidbodyConstraints2D { None = 0, FreezeRotation = 4 }

    public class Collider2D : Component { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
        public RigidbodyConstraints2D constraints;

        // What this body's colliders touch now, as the host reports it.
        public readonly HashSet<Collider2D> touching = new();

        public bool IsTouching(Collider2D collider) => touching.Contains(collider);
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) { this.state = state; }
        public bool IsName(string name) => state == name;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new();

        // The controller's map from a bool parameter to the state it leads to, as the host gives it.
        public readonly Dictionary<string, string> states = new();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.GetValueOrDefault(name);

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo(states.Where(s => GetBool(s.Key)).Select(s => s.Value).FirstOrDefault());
    }

    public class Animation : Component
    {
        public string lastPlayed { get; private set; }
        public void Play(string animation) => lastPlayed = animation;
    }

    public class AudioSource : Component
    {
        public int timesPlayed { get; private set; }
        public void Play() => timesPlayed++;
    }

    // Game time: the host sets deltaTime to its step times timeScale and adds it to time.
    public static class Time
    {
        public static float deltaTime, time, timeScale = 1f;
    }

    public static class Input
    {
        public static readonly HashSet<string> keysHeld = new();
        public static bool GetKey(string name) => keysHeld.Contains(name);
    }

    public static class Random
    {
        static readonly System.Random random = new();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The host's scene building, which loading a scene hands on to.
        public static Action<int> sceneBuilder;

        public static void LoadScene(int sceneBuildIndex)
        {
            MonoBehaviour.ClearInvokes();
            sceneBuilder(sceneBuildIndex);
        }
    }
}
