// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement), not
// Unity itself: objects and components, the scripts' Awake, OnEnable, Start, Update and OnDestroy,
// prefabs, prefs, time and scene loads, with only the members that the game's scripts and the
// example call. No renderer, physics, input system or editor; sounds are written to the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps every live GameObject in one static list, which Find, FindObjectOfType, the frame step
    /// and scene loads all walk. Components belong to their GameObject. Scripts get Awake and
    /// OnEnable when added to or activated in an active hierarchy, Start and Update from
    /// Engine.Step, and OnDestroy when destroyed. Instantiate copies a hierarchy and then repoints
    /// the copied fields at the copies.
    /// </summary>
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        // As in Unity, a destroyed object equals null.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Destroys at once, not at the end of the frame as Unity does, and a component passed here
        /// is left in place, where Unity would remove it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go && !go.destroyed) go.Destroy();
        }

        public static void DontDestroyOnLoad(Object target) => (target as GameObject ?? ((Component)target).gameObject).keep = true;

        public static T FindObjectOfType<T>() where T : Object =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).FirstOrDefault();

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null, false);

        // Clones the object with its children and components; fields of the clone that referred to
        // something inside the original refer to its counterpart in the clone.
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.Copy(null, map);
            copy.name += "(Clone)";
            copy.transform.SetParent(parent, worldPositionStays);
            foreach (Component c in map.Values.OfType<Component>()) Remap(c, map);
            copy.SetActive(source.activeSelf);
            return (T)map[original];
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(c);
                    if (value is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
                    if (!(value is Object[] array)) continue;
                    array = (Object[])array.Clone();
                    for (int i = 0; i < array.Length; i++)
                        if (!(array[i] is null) && map.TryGetValue(array[i], out mapped)) array[i] = mapped;
                    f.SetValue(c, array);
                }
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        internal bool keep;

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            all.Add(this);
        }

        /// <summary>
        /// Matches the whole name only, unlike Unity, which also takes a path with slashes to
        /// search below a parent.
        /// </summary>
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy && c is MonoBehaviour m) m.Enable();
            return c;
        }

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        // The object itself first, then its children, depth first.
        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            if (!includeInactive && !activeInHierarchy) return default;
            T found = GetComponent<T>();
            foreach (Transform child in transform)
                if (found == null) found = child.gameObject.GetComponentInChildren<T>(includeInactive);
            return found;
        }

        /// <summary>
        /// Deactivating sends no OnDisable in this stub, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy) Activate();
        }

        void Activate()
        {
            foreach (MonoBehaviour m in GetComponents<MonoBehaviour>())
                if (activeInHierarchy) m.Enable();
            foreach (Transform child in transform)
                if (child.gameObject.activeInHierarchy) child.gameObject.Activate();
        }

        internal void Destroy()
        {
            transform.parent?.children.Remove(transform);
            Kill();
        }

        void Kill()
        {
            foreach (Transform child in transform) child.gameObject.Kill();
            destroyed = true;
            all.Remove(this);
            foreach (MonoBehaviour m in GetComponents<MonoBehaviour>())
                if (m.awoken) m.Send("OnDestroy");
            foreach (Component c in components) c.destroyed = true;
            transform.destroyed = true;
        }

        internal GameObject Copy(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name);
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = transform.localPosition;
            // The copy's root stays inactive until its fields are remapped.
            copy.activeSelf = parent != null && activeSelf;
            map[this] = copy;
            map[transform] = copy.transform;
            foreach (Component c in components) map[c] = copy.Add(c.Clone());
            foreach (Transform child in transform) child.gameObject.Copy(copy.transform, map);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => gameObject.GetComponentInChildren<T>(includeInactive);

        internal Component Clone()
        {
            var c = (Component)MemberwiseClone();
            if (c is MonoBehaviour m) m.awoken = m.started = false;
            return c;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        // Unity's messages are private methods, found by name.
        internal void Send(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            if (gameObject.activeInHierarchy) Send("OnEnable");
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;

        /// <summary>
        /// Adds the parents' offsets only, unlike Unity, which also applies their rotation and
        /// scale.
        /// </summary>
        public Vector3 position
        {
            get => parent is null ? localPosition : parent.position + localPosition;
            set => localPosition = parent is null ? value : value - parent.position;
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) position = world;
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

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color red => new Color { r = 1, a = 1 };
        public static Color green => new Color { g = 1, a = 1 };
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class WaitForSeconds
    {
        /// <summary>
        /// The time given is ignored in this stub, unlike Unity, where yielding this from a
        /// coroutine pauses it for that many scaled seconds.
        /// </summary>
        public WaitForSeconds(float seconds) { }
    }

    // Kept in memory by the process.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static float GetFloat(string key, float defaultValue = 0) => prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volumeScale = 1) => Console.WriteLine($"Sound: {clip.name} {volumeScale}");
    }

    // The host's side, not Unity's API: what the player loop does, for the example and the tests.
    public static class Engine
    {
        public static GameObject[] objects => GameObject.all.ToArray();

        // One frame: Start once before a script's first Update, then Update.
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour m in objects.SelectMany(g => g.GetComponents<MonoBehaviour>()))
            {
                if (!m.gameObject.activeInHierarchy) continue;
                if (!m.started)
                {
                    m.started = true;
                    m.Send("Start");
                }
                if (m.gameObject.activeInHierarchy) m.Send("Update");
            }
        }

        // Every object, the prefs and the time gone, as at a fresh start.
        public static void Clear()
        {
            foreach (GameObject g in objects.Where(g => g.transform.parent is null)) Object.Destroy(g);
            PlayerPrefs.DeleteAll();
            Time.time = 0;
            Time.timeScale = 1;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color;
    }

    public class Image : Component
    {
        public Sprite sprite;
        public float fillAmount = 1;
        public bool preserveAspect;
    }

    public class Slider : Component
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        // The scene's objects go, but for those given to DontDestroyOnLoad; the host builds the new one.
        public static void LoadSceneAsync(string sceneName)
        {
            // Works at once and returns nothing, unlike Unity, which loads over later frames and
            // returns an AsyncOperation.
            foreach (GameObject g in Engine.objects.Where(g => g.transform.parent is null && !g.keep)) Object.Destroy(g);
            active.name = sceneName;
        }
    }
}
