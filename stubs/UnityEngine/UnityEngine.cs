// A plain stand-in for the Unity engine, which cannot run here: the members the game's scripts call,
// and the small engine part (scenes, frames, coroutines, input) that a host program drives them with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here; Unity would also call OnEnable or OnDisable on the
            // object's scripts.
            activeSelf = value;
        }

        public Component AddComponent(Type type)
        {
            // Awake is never called in this stub, unlike Unity, which calls it when the component
            // is added.
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Routine running = new Engine.Routine { owner = this, body = routine };
            Engine.routines.Add(running);
            Engine.Resume(running);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.routines.RemoveAll(r => r.owner == this && r.body.GetType().Name.StartsWith("<" + methodName + ">"));
        }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            integers[name] = value;
        }

        public int GetInteger(string name)
        {
            return integers.GetValueOrDefault(name);
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public enum KeyCode { None, E }

    public struct Vector3
    {
    }

    public static class Input
    {
        public static Vector3 mousePosition => new Vector3();

        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.key == key;
        }
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only, unlike Unity, which saves these values between runs.
        /// </summary>
        static Dictionary<string, int> saved = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return saved.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            Engine.loading = new AsyncOperation { scene = Engine.scenes.FindIndex(s => s.name == name), progress = 0.9f, allowSceneActivation = true };
        }

        public static void Quit()
        {
            Engine.quit = true;
        }

        public static void OpenURL(string url)
        {
            // Prints the address instead of opening it as Unity does.
            Console.WriteLine(url);
        }
    }

    public class Camera
    {
        public static Camera main;
        public Collider target;

        public Ray ScreenPointToRay(Vector3 position)
        {
            // Ignores the screen position and aims at whatever collider the host set as target,
            // unlike Unity, which casts from that point.
            return new Ray { target = target };
        }
    }

    public struct Ray
    {
        public Collider target;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit { collider = ray.target };
            // maxDistance is ignored and nothing can block the ray: it hits exactly the target
            // when that object is active.
            return ray.target != null && ray.target.gameObject.activeSelf;
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        public bool allowSceneActivation;
        public float progress;
        public bool isDone;
        internal int scene;
    }

    // Plays Unity's part: the loaded scene's objects, the registered scenes and one frame step.
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static List<(string name, Action build)> scenes = new List<(string name, Action build)>();
        public static string scene;
        public static KeyCode key;
        public static bool quit;
        internal static AsyncOperation loading;
        internal static List<Routine> routines = new List<Routine>();
        static long frame, milliseconds;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public long frame, wake;
        }

        public static void Load(int index)
        {
            objects.Clear();
            routines.Clear();
            loading = null;
            Camera.main = new Camera();
            scene = scenes[index].name;
            scenes[index].build();
        }

        // Returns true when a scene was loaded at the end of the frame.
        public static bool Frame()
        {
            frame++;
            milliseconds += (long)(100 * Time.timeScale);
            List<MonoBehaviour> scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts)
            {
                Call(script, "Update");
            }
            foreach (Routine routine in routines.Where(r => r.frame < frame && r.wake <= milliseconds).ToList())
            {
                Resume(routine);
            }
            key = KeyCode.None;
            if (loading != null && loading.allowSceneActivation && loading.progress == 0.9f)
            {
                loading.isDone = true;
                Load(loading.scene);
                return true;
            }
            if (loading != null)
            {
                loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
            }
            return false;
        }

        // The walker enters the collider: its scripts hear of it only when the collider is a trigger.
        public static void Walk(GameObject walker, Collider into)
        {
            if (into.isTrigger)
            {
                foreach (MonoBehaviour script in walker.components.OfType<MonoBehaviour>())
                {
                    Call(script, "OnTriggerEnter", into);
                }
            }
        }

        internal static void Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = frame;
            routine.wake = routine.body.Current is WaitForSeconds wait ? milliseconds + (long)(wait.seconds * 1000) : 0;
        }

        static void Call(MonoBehaviour script, string method, params object[] arguments)
        {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, arguments);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            // allowSceneActivation starts false here, while Unity's defaults to true, so the scene
            // loads only after a script sets it.
            return Engine.loading = new AsyncOperation { scene = sceneBuildIndex };
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}
