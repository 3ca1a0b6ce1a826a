// Stand-in for the Unity engine, not the engine itself: the frame loop, scene loading, time, input
// and the screen. A player's view becomes text on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        // Scene builders by name, for Application.LoadLevel.
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static List<GameObject> destroying = new List<GameObject>();
        internal static string sceneToLoad;
        static List<(MonoBehaviour owner, IEnumerator routine, double at)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        static double time;

        // One frame of 1/60 s, in the engine's order.
        public static void Frame()
        {
            time += Time.deltaTime;
            foreach (Behaviour b in Enabled())
            {
                if (b.started) continue;
                b.started = true;
                // Awake and Start both run at the start of the next frame after a behaviour is
                // added or copied; Unity calls Awake as soon as the object is created and Start
                // just before its first Update.
                Send(b, "Awake");
                Send(b, "Start");
            }
            foreach (GameObject o in Active())
            {
                if (o.rigidbody != null) o.transform.position += o.rigidbody.velocity * Time.deltaTime;
            }
            Triggers();
            foreach (Behaviour b in Enabled()) if (b.started) Send(b, "Update");
            foreach (var r in routines.FindAll(r => time >= r.at - 1e-6))
            {
                routines.Remove(r);
                if (r.owner != null) Resume(r.owner, r.routine);
            }
            GUI.shown.Clear();
            foreach (Behaviour b in Enabled()) if (b.started) Send(b, "OnGUI");
            foreach (Behaviour b in Enabled()) if (b is GUIText) GUI.shown.Add("[text] " + ((GUIText)b).text);
            GUI.click = null;
            while (destroying.Count > 0)
            {
                Remove(destroying[0]);
                destroying.RemoveAt(0);
            }
            if (sceneToLoad != null) Load();
            Input.down.Clear();
        }

        // Destroys every object not kept by DontDestroyOnLoad, then builds the asked-for scene.
        public static void Load()
        {
            string scene = sceneToLoad;
            sceneToLoad = null;
            Console.WriteLine("scene " + scene);
            foreach (GameObject o in objects.ToArray()) if (!o.kept) Remove(o);
            scenes[scene]();
        }

        // Empties the engine, as a fresh start of the program does.
        public static void Reset()
        {
            foreach (GameObject o in objects.ToArray()) Remove(o);
            routines.Clear();
            destroying.Clear();
            sceneToLoad = null;
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            routines.Add((owner, routine, time + (wait == null ? 0 : wait.seconds)));
        }

        static List<GameObject> Active() { return objects.FindAll(o => o.activeSelf); }

        static List<Behaviour> Enabled()
        {
            List<Behaviour> list = new List<Behaviour>();
            foreach (GameObject o in Active())
            {
                foreach (Component c in o.components) if (c is Behaviour && ((Behaviour)c).enabled) list.Add((Behaviour)c);
            }
            return list;
        }

        // OnTriggerEnter on both objects of each pair of colliders whose spheres begin to overlap.
        static void Triggers()
        {
            List<GameObject> solid = Active().FindAll(o => o.GetComponent<Collider>() != null);
            HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
            for (int i = 0; i < solid.Count; i++)
            {
                for (int j = i + 1; j < solid.Count; j++)
                {
                    GameObject a = solid[i], b = solid[j];
                    // Overlap uses spheres sized from the largest scale component, and
                    // OnTriggerEnter goes to both objects with no trigger flag or Rigidbody
                    // needed; Unity tests each collider's shape and needs a trigger collider and a
                    // Rigidbody on one side.
                    if (Vector3.Distance(a.transform.position, b.transform.position) >= Radius(a) + Radius(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    foreach (Component c in a.components.ToArray()) Send(c, "OnTriggerEnter", b.GetComponent<Collider>());
                    foreach (Component c in b.components.ToArray()) Send(c, "OnTriggerEnter", a.GetComponent<Collider>());
                }
            }
            touching = now;
        }

        static float Radius(GameObject o)
        {
            Vector3 s = o.transform.localScale;
            return 0.5f * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
        }

        static void Remove(GameObject o)
        {
            if (o.destroyed) return;
            foreach (Component c in o.components) Send(c, "OnDestroy");
            o.destroyed = true;
            objects.Remove(o);
        }

        // Finds the method by name, private ones included, as the engine does.
        static void Send(Component c, string method, params object[] args)
        {
            MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name) { Engine.sceneToLoad = name; }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// Fixed at 1/60 s times timeScale; Unity's deltaTime is the measured frame time.
        /// </summary>
        public static float deltaTime { get { return timeScale / 60f; } }
    }

    /// <summary>
    /// Only four keys exist here; Unity's KeyCode has many more.
    /// </summary>
    public enum KeyCode { Space, Escape, Q, M }

    // Set by whoever plays the engine's part: keys that go down this frame, the left mouse button, the axes.
    public static class Input
    {
        public static HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static bool mouseHeld;
        public static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        /// <summary>
        /// Only button 0 can be held here; Unity also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }

        public static float GetAxisRaw(string axisName)
        {
            float value;
            axes.TryGetValue(axisName, out value);
            return value;
        }
    }

    public static class Screen
    {
        public static int width = 1024, height = 768;
        public static bool lockCursor;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}
