// Stand-in for the Unity engine, not the engine: the frame loop that the host (the example or a test)
// drives, time, input, saved settings and scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the stand-in: a fresh state, prefabs, the frame loop and the objects in
    /// the scene.
    /// </summary>
    public static class Engine
    {
        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator steps;
            internal double resumeAt;
            internal int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static double fixedBacklog;
        static int frameCount;

        public static bool quitRequested { get; internal set; }

        public static IEnumerable<GameObject> sceneObjects => objects.Where(o => o.inScene).ToList();

        public static void Reset()
        {
            objects.Clear();
            destroyQueue.Clear();
            routines.Clear();
            fixedBacklog = 0;
            frameCount = 0;
            quitRequested = false;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Time.frameTime = Time.fixedTime = 0;
            Input.Reset();
            PlayerPrefs.DeleteAll();
            SceneManagement.SceneManager.LoadScene(0);
            Random.InitState(0);
        }

        /// <summary>
        /// An asset to copy from: the frame loop does not run it.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, true);
        }

        public static void Run(float seconds, float frameTime = 0.02f)
        {
            for (int i = (int)Math.Round(seconds / frameTime); i > 0 && !quitRequested; i--)
            {
                Frame(frameTime);
            }
        }

        /// <summary>
        /// Fixed steps for the scaled time that has passed, each followed by the bodies' moves, then
        /// Update, then coroutines, then the removals asked for during the frame.
        /// </summary>
        public static void Frame(float frameTime = 0.02f)
        {
            frameCount++;
            double scaled = frameTime * Time.timeScale;
            fixedBacklog += scaled;
            Time.inFixedStep = true;
            Time.deltaTime = Time.fixedDeltaTime;
            while (fixedBacklog > Time.fixedDeltaTime - 1e-6)
            {
                fixedBacklog -= Time.fixedDeltaTime;
                Time.fixedTime += Time.fixedDeltaTime;
                Send("FixedUpdate");
                foreach (GameObject o in Live())
                {
                    Rigidbody body = o.GetComponent<Rigidbody>();
                    Rigidbody2D body2D = o.GetComponent<Rigidbody2D>();
                    o.transform.position = o.transform.position + (body != null ? body.velocity : body2D != null ? body2D.velocity : Vector3.zero) * Time.fixedDeltaTime;
                }
            }
            Time.inFixedStep = false;
            Time.deltaTime = (float)scaled;
            Time.frameTime += scaled;
            Send("Update");
            foreach (Routine routine in routines.ToList())
            {
                if (routine.frame < frameCount && Time.frameTime + 1e-4 >= routine.resumeAt && routines.Remove(routine))
                {
                    Resume(routine);
                }
            }
            foreach (GameObject o in destroyQueue)
            {
                Remove(o);
            }
            destroyQueue.Clear();
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour script in Running().Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in Running())
            {
                Call(script, message);
            }
        }

        static List<GameObject> Live()
        {
            return objects.Where(o => o.inScene && o.activeInHierarchy).ToList();
        }

        static List<MonoBehaviour> Running()
        {
            return Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Call(MonoBehaviour script, string message)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        /// <summary>
        /// Awake for each script of an active scene object that has not had it yet.
        /// </summary>
        internal static void Awaken(GameObject o)
        {
            if (!o.inScene || !o.activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().Where(s => !s.awoken).ToList())
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (Transform child in o.transform.children.ToList())
            {
                Awaken(child.gameObject);
            }
        }

        internal static void Resume(Routine routine)
        {
            if (routine.owner.gameObject.inScene && routine.owner.gameObject.activeInHierarchy && routine.steps.MoveNext())
            {
                routine.resumeAt = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
                routine.frame = frameCount;
                routines.Add(routine);
            }
        }

        static void Remove(GameObject o)
        {
            o.destroyed = true;
            objects.Remove(o);
            routines.RemoveAll(r => r.owner.gameObject == o);
            foreach (Transform child in o.transform.children.ToList())
            {
                Remove(child.gameObject);
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 and internal in this stub, so scripts cannot change it; in Unity,
        /// Time.fixedDeltaTime is a public property that scripts may set.
        /// </summary>
        internal const float fixedDeltaTime = 0.02f;
        internal static double frameTime, fixedTime;
        internal static bool inFixedStep;

        public static float timeScale = 1;

        public static float deltaTime { get; internal set; }

        public static float time => (float)(inFixedStep ? fixedTime : frameTime);
    }

    /// <summary>
    /// Stands in for the input devices: the host sets what an axis or button reads.
    /// </summary>
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> heldButtons = new HashSet<string>();

        /// <summary>
        /// An axis the host has not set reads 0 in this stub, while Unity throws an
        /// ArgumentException for an axis name that is not set up in its input settings.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0;
        }

        /// <summary>
        /// A button the host has not set reads false here; Unity throws for a button name missing
        /// from its input settings.
        /// </summary>
        public static bool GetButton(string buttonName)
        {
            return heldButtons.Contains(buttonName);
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        public static void SetButton(string buttonName, bool held)
        {
            if (held)
            {
                heldButtons.Add(buttonName);
            }
            else
            {
                heldButtons.Remove(buttonName);
            }
        }

        internal static void Reset()
        {
            axes.Clear();
            heldButtons.Clear();
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Application
    {
        /// <summary>
        /// Ends the host's frame loop.
        /// </summary>
        public static void Quit()
        {
            Engine.quitRequested = true;
        }
    }

    /// <summary>
    /// Resumes a coroutine after this many seconds of scaled time.
    /// </summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    /// <summary>
    /// Only keeps which scene is loaded; the host builds each scene's objects.
    /// </summary>
    public static class SceneManager
    {
        static Scene active;

        /// <summary>
        /// Only the index changes here and every object stays in place, unlike Unity, where loading
        /// a scene in single mode destroys the objects of the scene that was open.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            active.buildIndex = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}
