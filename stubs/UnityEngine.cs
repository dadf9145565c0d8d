// Stand-in for the Unity engine (namespace UnityEngine), for the scripts in src/ and the example
// that hosts them. It is not Unity: there is no physics, rendering or sound. It keeps one scene of
// live GameObjects and does the engine's part that makes the scripts run: Awake when a component
// is added, Start before its first Update, Update each frame, coroutines that wait in scaled time,
// SendMessage, Destroy at the end of the frame and scene loading. The host drives it through
// Engine. Only the members that src/ and the example call are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's own part, for the host: the scenes it can load, the live scene and the frames.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly List<string> sceneNames = new List<string>();
        static readonly List<Action> loaders = new List<Action>();
        // Scaled seconds since the host began, which WaitForSeconds counts against.
        internal static double clock;

        /// <summary>
        /// Registers a scene under the next index. Loading it empties the scene and calls the
        /// loader, if any, to build it.
        /// </summary>
        public static void AddScene(string name, Action loader)
        {
            sceneNames.Add(name);
            loaders.Add(loader);
        }

        /// <summary>
        /// Makes an asset such as a prefab: an object kept outside the scene.
        /// </summary>
        public static GameObject Asset(string name)
        {
            return new GameObject(name, false);
        }

        public static bool InScene(GameObject obj)
        {
            return objects.Contains(obj);
        }

        /// <summary>
        /// One frame of the given length: Start for behaviours that have not started, Update, the
        /// coroutines whose wait is over, then the objects destroyed are taken out of the scene.
        /// </summary>
        public static void Frame(float length)
        {
            Time.deltaTime = length * Time.timeScale;
            clock += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Running())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in Running())
            {
                Call(behaviour, "Update");
            }
            foreach (MonoBehaviour behaviour in Running())
            {
                foreach (Coroutine routine in behaviour.coroutines.ToArray())
                {
                    if (clock >= routine.due && !routine.Next())
                    {
                        behaviour.coroutines.Remove(routine);
                    }
                }
            }
            foreach (GameObject obj in doomed)
            {
                objects.Remove(obj);
            }
            doomed.Clear();
        }

        // Enabled behaviours of active objects that are still in the scene when their turn comes.
        static IEnumerable<MonoBehaviour> Running()
        {
            foreach (GameObject obj in objects.ToArray())
            {
                foreach (Component component in obj.components.ToArray())
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if (behaviour != null && behaviour.enabled && obj.activeSelf && objects.Contains(obj))
                    {
                        yield return behaviour;
                    }
                }
            }
        }

        internal static void Destroy(GameObject obj)
        {
            doomed.Add(obj);
        }

        internal static void Load(int index)
        {
            objects.Clear();
            doomed.Clear();
            Application.loadedLevel = index;
            Application.loadedLevelName = sceneNames[index];
            if (loaders[index] != null)
            {
                loaders[index]();
            }
        }

        internal static int SceneIndex(string name)
        {
            return sceneNames.IndexOf(name);
        }

        // Calls a method by name, of any access, as the engine calls Start, Update and messages.
        internal static void Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null && info.GetParameters().Length == args.Length)
            {
                info.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }

    public class Object
    {
        public string name;

        /// <summary>
        /// Clones a GameObject into the scene at the given place, with its name and tag. Its
        /// components are not copied: the level's prefabs are blank placeholders.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.tag = source.tag;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        /// <summary>
        /// The object leaves the scene at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.Destroy((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            AddComponent<Transform>();
            if (inScene)
            {
                Engine.objects.Add(this);
            }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public bool CompareTag(string value)
        {
            return tag == value;
        }

        /// <summary>
        /// Adds the component and calls its Awake. A RectTransform takes the Transform's place.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            Transform place = component as Transform;
            if (place != null)
            {
                components.Remove(transform);
                transform = place;
            }
            components.Add(component);
            Engine.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                T found = component as T;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Calls the method on every script of this object that has it, as collisions arrive.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour)
                {
                    Engine.Call(component, methodName, value);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>
        /// Nothing here turns an object, so every object faces +z.
        /// </summary>
        public Vector3 forward
        {
            get { return new Vector3(0, 0, 1); }
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        /// <summary>
        /// With no anchors or parents, the rectangle is the size itself.
        /// </summary>
        public Rect rect
        {
            get { return new Rect { width = sizeDelta.x, height = sizeDelta.y }; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>
        /// Runs the coroutine to its first yield now; the engine resumes it after each wait.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { body = routine };
            if (coroutine.Next())
            {
                coroutines.Add(coroutine);
            }
            return coroutine;
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Coroutine
    {
        internal IEnumerator body;
        internal double due;

        // Runs on to the next yield and sets when to resume; false once the coroutine has ended.
        internal bool Next()
        {
            if (!body.MoveNext())
            {
                return false;
            }
            WaitForSeconds wait = body.Current as WaitForSeconds;
            due = Engine.clock + (wait == null ? 0 : wait.seconds);
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        /// <summary>
        /// The length of this frame times timeScale.
        /// </summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Mathf
    {
        public static float Floor(float f)
        {
            return (float)Math.Floor(f);
        }

        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        /// <summary>
        /// Moves current toward target by at most maxDistanceDelta, never past it.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 way = new Vector3(target.x - current.x, target.y - current.y, target.z - current.z);
            float distance = (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
            if (distance <= maxDistanceDelta || distance == 0f)
            {
                return target;
            }
            return current + way * (maxDistanceDelta / distance);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
    }

    public struct Rect
    {
        public float width, height;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// No sound is played here.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The camera of the first active object tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject obj in Engine.objects)
                {
                    if (obj.activeSelf && obj.CompareTag("MainCamera") && obj.GetComponent<Camera>() != null)
                    {
                        return obj.GetComponent<Camera>();
                    }
                }
                return null;
            }
        }
    }

    /// <summary>
    /// Remembers the state it was last told to play; no animation runs.
    /// </summary>
    public class Animator : Behaviour
    {
        public string state = "";

        public void Play(string stateName)
        {
            state = stateName;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { name = state };
        }
    }

    public struct AnimatorStateInfo
    {
        internal string name;

        public bool IsName(string name)
        {
            return this.name == name;
        }
    }

    public class Collider : Component
    {
    }

    public class ControllerColliderHit
    {
        public GameObject gameObject { get; private set; }

        public ControllerColliderHit(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public enum ForceMode
    {
        Impulse
    }

    /// <summary>
    /// Keeps isKinematic and the velocity its impulses gave it, at a mass of 1; nothing moves it.
    /// </summary>
    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity = velocity + force;
        }
    }

    public enum RuntimePlatform
    {
        Android,
        LinuxPlayer
    }

    public static class Application
    {
        /// <summary>
        /// The game's platform, unless a test sets another.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name)
        {
            Engine.Load(Engine.SceneIndex(name));
        }

        public static void LoadLevel(int index)
        {
            Engine.Load(index);
        }

        /// <summary>
        /// No store or browser runs here: the address is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("Opening " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class HideInInspector : Attribute
    {
    }
}
