// Stand-in for Unity's player loop, with the host-side API (Host) that Unity itself would be:
// load a scene's root objects, run frames, hand in mouse and key input, quit and unload. Time and
// Input report what the host set for the frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's side of the engine (not Unity's API): what the example and the tests
    /// call to run the scripts.</summary>
    public static class Host
    {
        /// <summary>Exceptions thrown by scripts; the engine logs them and goes on, as Unity does.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Makes the root objects and their children part of the running scene:
        /// Awake, then OnEnable, for every active component; Start comes with the first frame.</summary>
        public static void Load(params GameObject[] roots)
        {
            Engine.running = true;
            List<Component> activated = new List<Component>();
            foreach (GameObject root in roots)
                Engine.Register(root, activated);
            Engine.Activate(activated);
        }

        /// <summary>Runs one frame that lasts the given seconds of real time.</summary>
        public static void Frame(float seconds)
        {
            Engine.Frame(seconds);
        }

        /// <summary>Runs frames of the given step until the seconds have passed.</summary>
        public static void Run(float seconds, float step = 0.05f)
        {
            for (float t = 0f; t < seconds - 1e-4f; t += step)
                Engine.Frame(Math.Min(step, seconds - t));
        }

        /// <summary>Moves the pointer to a screen position for the next frame; down and up press
        /// and release the left button.</summary>
        public static void Mouse(float x, float y, bool? down)
        {
            Input.mouse = new Vector3(x, y, 0f);
            if (down == true && !Input.held)
                Input.pressed = true;
            if (down == false && Input.held)
                Input.released = true;
            if (down.HasValue)
                Input.held = down.Value;
        }

        /// <summary>Presses a key for the next frame.</summary>
        public static void Key(KeyCode key)
        {
            Input.keysDown.Add(key);
        }

        /// <summary>OnApplicationQuit to every component, enabled or not, of the objects active in
        /// the hierarchy, as Unity sends it.</summary>
        public static void Quit()
        {
            foreach (GameObject go in Engine.LiveObjects())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        Engine.Send(c, "OnApplicationQuit");
        }

        /// <summary>Destroys every object of the scene at once and resets time and input.</summary>
        public static void Unload()
        {
            foreach (GameObject go in Engine.LiveObjects())
                if (go.transform.parent == null)
                    Engine.DestroyNow(go);
            Engine.live.Clear();
            Engine.invokes.Clear();
            Engine.pendingDestroy.Clear();
            Engine.running = false;
            Time.Reset();
            Input.Reset();
        }

        /// <summary>Registers a user layer, as the project's settings would.</summary>
        public static void AddLayer(string layerName, int index)
        {
            LayerMask.layers[layerName] = index;
        }

        /// <summary>Every object of the running scene, active or not.</summary>
        public static GameObject[] Objects
        {
            get { return Engine.LiveObjects(); }
        }

        /// <summary>Where PlayerPrefs are saved; the next PlayerPrefs call reads that folder.</summary>
        public static void SetDataPath(string path)
        {
            Application.dataFolder = path;
            PlayerPrefs.Reload();
        }
    }

    static class Engine
    {
        internal static bool running;
        internal static bool cloning;
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due;
            public float repeat;
        }

        internal static GameObject[] LiveObjects()
        {
            return live.ToArray();
        }

        static bool Effective(GameObject go)
        {
            return go.live && go.activeInHierarchy;
        }

        internal static void Register(GameObject go, List<Component> activated)
        {
            if (!go.live)
            {
                go.live = true;
                live.Add(go);
                if (go.activeInHierarchy)
                    activated.AddRange(go.components);
            }
            foreach (Transform child in go.transform.children)
                Register(child.gameObject, activated);
        }

        internal static void MakeLive(GameObject go)
        {
            List<Component> activated = new List<Component>();
            Register(go, activated);
            Activate(activated);
        }

        /// <summary>Awake for each component not yet awake, then OnEnable for each enabled one,
        /// skipping any whose object went inactive meanwhile.</summary>
        internal static void Activate(List<Component> components)
        {
            foreach (Component c in components)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.awoken && !mb.destroyed && Effective(mb.gameObject))
                {
                    mb.awoken = true;
                    Send(mb, "Awake");
                }
            }
            foreach (Component c in components)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.awoken && mb.enabledFlag && !mb.destroyed && Effective(mb.gameObject))
                    Send(mb, "OnEnable");
            }
        }

        static void Collect(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform child in go.transform.children)
                Collect(child.gameObject, into);
        }

        /// <summary>Applies a change to a hierarchy (active flag, parent) and runs OnDisable for what
        /// went inactive, Awake and OnEnable for what became active.</summary>
        internal static void ChangeHierarchy(GameObject root, Action change)
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(root, tree);
            Dictionary<GameObject, bool> before = new Dictionary<GameObject, bool>();
            foreach (GameObject go in tree)
                before[go] = Effective(go);
            change();
            if (!running)
                return;
            Transform parent = root.transform.parent;
            if (!root.live && parent != null && parent.gameObject.live)
            {
                List<Component> none = new List<Component>();
                Register(root, none);
            }
            List<Component> activated = new List<Component>();
            foreach (GameObject go in tree)
            {
                bool now = Effective(go);
                if (before[go] && !now)
                {
                    foreach (Component c in go.components.ToArray())
                    {
                        MonoBehaviour mb = c as MonoBehaviour;
                        if (mb != null && mb.awoken && mb.enabledFlag)
                            Send(mb, "OnDisable");
                    }
                }
                else if (!before[go] && now)
                    activated.AddRange(go.components);
            }
            Activate(activated);
        }

        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            string key = type.FullName + ":" + name + ":" + parameters;
            if (methods.TryGetValue(key, out MethodInfo found))
                return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == parameters)
                    {
                        found = m;
                        break;
                    }
            methods[key] = found;
            return found;
        }

        internal static void Send(Component target, string name)
        {
            // A message method that returns IEnumerator only builds its enumerator when called
            // here, so its body never runs, where Unity runs such a Start as a coroutine.
            MethodInfo m = FindMethod(target.GetType(), name, 0);
            if (m != null)
                Call(target, m, null);
        }

        internal static void Call(object target, MethodInfo m, object[] args)
        {
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Host.Errors.Add(e.InnerException);
                Debug.LogError(e.InnerException.GetType().Name + " in " + m.DeclaringType.Name + "." + m.Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace);
            }
        }

        internal static void Frame(float seconds)
        {
            Time.Advance(seconds);
            GameObject[] objects = LiveObjects();
            foreach (GameObject go in objects)
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && !mb.started && mb.awoken && mb.enabledFlag && !mb.destroyed && Effective(go))
                    {
                        mb.started = true;
                        Send(mb, "Start");
                    }
                }
            foreach (GameObject go in objects)
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.started && mb.enabledFlag && !mb.destroyed && Effective(go))
                        Send(mb, "Update");
                }
            // No FixedUpdate or LateUpdate is sent in this frame loop, where Unity's player loop
            // sends both each frame alongside Update.
            RunInvokes();
            foreach (Object o in pendingDestroy.ToArray())
                DestroyNow(o);
            pendingDestroy.Clear();
            Input.EndFrame();
        }

        internal static void Schedule(MonoBehaviour target, string method, float delay, float repeat)
        {
            invokes.Add(new Invocation { target = target, method = method, due = Time.time + delay, repeat = repeat });
        }

        internal static void Cancel(MonoBehaviour target, string method)
        {
            invokes.RemoveAll(i => ReferenceEquals(i.target, target) && (method == null || i.method == method));
        }

        static void RunInvokes()
        {
            while (true)
            {
                Invocation next = null;
                foreach (Invocation i in invokes)
                    if (i.due <= Time.time + 1e-5f && (next == null || i.due < next.due))
                        next = i;
                if (next == null)
                    return;
                if (next.repeat > 0f)
                    next.due += next.repeat;
                else
                    invokes.Remove(next);
                if (next.target == null)
                {
                    invokes.Remove(next);
                    continue;
                }
                MethodInfo m = FindMethod(next.target.GetType(), next.method, 0);
                if (m == null)
                    Debug.LogError("Trying to Invoke method: " + next.target.GetType().Name + "." + next.method + " couldn't be called.");
                else
                    Call(next.target, m, null);
            }
        }

        /// <summary>Destroy takes effect at the end of the frame while the scene runs.</summary>
        internal static void Destroy(Object obj)
        {
            if (ReferenceEquals(obj, null))
                return;
            if (running)
            {
                if (!pendingDestroy.Contains(obj))
                    pendingDestroy.Add(obj);
            }
            else
                DestroyNow(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
                return;
            GameObject go = obj as GameObject;
            Component component = obj as Component;
            if (go != null)
            {
                List<GameObject> tree = new List<GameObject>();
                Collect(go, tree);
                foreach (GameObject g in tree)
                    foreach (Component c in g.components.ToArray())
                        End(c, Effective(g));
                foreach (GameObject g in tree)
                {
                    g.destroyed = true;
                    live.Remove(g);
                }
                go.transform.Attach(null);
            }
            else if (component != null)
            {
                End(component, Effective(component.gameObject));
                component.gameObject.components.Remove(component);
            }
            obj.destroyed = true;
        }

        static void End(Component c, bool active)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && mb.awoken)
            {
                if (active && mb.enabledFlag)
                    Send(mb, "OnDisable");
                Send(mb, "OnDestroy");
                invokes.RemoveAll(i => ReferenceEquals(i.target, mb));
            }
            c.destroyed = true;
        }
    }

    public static class Time
    {
        static float scale = 1f;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }

        public static float smoothDeltaTime
        {
            // This is the raw deltaTime of the frame here, where Unity's smoothDeltaTime is a
            // smoothed average over recent frames.
            get { return deltaTime; }
        }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value; }
        }

        internal static void Advance(float seconds)
        {
            unscaledDeltaTime = seconds;
            unscaledTime += seconds;
            // deltaTime is not capped here, so a long Host.Frame gives a larger step, where Unity
            // caps it at Time.maximumDeltaTime, a third of a second by default.
            deltaTime = seconds * scale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = 0f;
            scale = 1f;
        }
    }

    public static class Input
    {
        internal static bool held;
        internal static bool pressed;
        internal static bool released;
        internal static Vector3 mouse;
        static Vector3 lastMouse;
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition
        {
            get { return mouse; }
        }

        public static bool GetMouseButton(int button)
        {
            // Only the left button (0) is ever reported here, so buttons 1 and 2 always read
            // false, where Unity reports the right and middle buttons too.
            return button == 0 && held;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && pressed;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && released;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        /// <summary>"Mouse X" and "Mouse Y" are the pointer's movement since the last frame, at
        /// Unity's default sensitivity of 0.1 per pixel.</summary>
        public static float GetAxis(string axisName)
        {
            if (axisName == "Mouse X")
                return (mouse.x - lastMouse.x) * 0.1f;
            if (axisName == "Mouse Y")
                return (mouse.y - lastMouse.y) * 0.1f;
            // Any other axis name gives 0 here, including Horizontal and Vertical, where Unity
            // reads the axis from the Input Manager and throws for a name it does not define.
            return 0f;
        }

        internal static void EndFrame()
        {
            pressed = released = false;
            keysDown.Clear();
            lastMouse = mouse;
        }

        internal static void Reset()
        {
            held = false;
            EndFrame();
        }
    }
}
