// Stand-in for the Unity engine (not the engine): the host's side, which Unity's own player does in
// a real build. It holds the scene's objects, calls Awake/Start/FixedUpdate/Update, Invoke and the
// trigger messages by reflection, loads a scene at the end of a frame by running the builder
// registered for its name, and reads prefabs from Resources/*.json. The example and the tests drive
// it: register the scenes, set the screen and the input, run frames, reset between runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>A frame is 0.02 s of game time.</summary>
        public const float FrameSeconds = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<GameObject> toDestroy = new List<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static float time;
        internal static int awakeSuspended;
        internal static bool loadingAsset;
        internal static string sceneName = "", pendingScene;

        /// <summary>Where logs, played clips and ad calls are printed.</summary>
        public static TextWriter Output = Console.Out;
        public static bool QuitRequested { get; internal set; }

        /// <summary>The live objects that are active in the hierarchy, in the order they were made.</summary>
        public static IEnumerable<GameObject> Active() => objects.Where(g => g.activeInHierarchy);

        /// <summary>Forgets every object, scene, setting and input; settings are read again from dataPath.</summary>
        public static void Reset(string dataPath, int seed)
        {
            foreach (GameObject g in objects.ToList()) DestroyNow(g);
            invokes.Clear();
            toDestroy.Clear();
            builders.Clear();
            time = 0;
            sceneName = "";
            pendingScene = null;
            QuitRequested = false;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Physics2D.Reset();
            Input.mouseHeld = Input.mouseHeldBefore = Input.escape = false;
            Input.touches.Clear();
            Input.mousePosition = Vector3.zero;
            Application.persistentDataPath = dataPath;
            PlayerPrefs.Reset();
            Random.rng = new System.Random(seed);
        }

        public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
        public static void RegisterScene(string name, Action builder) => builders[name] = builder;

        /// <summary>Input for the next frame, in screen pixels; touches last one frame each.</summary>
        public static void SetMouse(Vector2 screenPosition, bool held) { Input.mousePosition = screenPosition; Input.mouseHeld = held; }
        public static void AddTouch(int fingerId, Vector2 screenPosition, TouchPhase phase) =>
            Input.touches.Add(new Touch { fingerId = fingerId, position = screenPosition, phase = phase });
        public static void PressEscape() => Input.escape = true;

        /// <summary>Unloads the scene's objects (not DontDestroyOnLoad ones), builds the named scene and awakes it.</summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject g in objects.Where(o => o.transform.parent is null && !o.keepOnLoad).ToList()) DestroyNow(g);
            invokes.RemoveAll(i => !i.target);
            sceneName = name;
            awakeSuspended++;
            try
            {
                if (builders.TryGetValue(name, out Action build)) build();
                else Print("Scene '" + name + "' couldn't be loaded: it is not registered");
            }
            finally { awakeSuspended--; }
            foreach (GameObject g in objects.Where(o => o.transform.parent is null).ToList()) AwakeTree(g);
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameSeconds) && !QuitRequested; i++) Frame();
        }

        /// <summary>Start, FixedUpdate, physics and triggers, Update, due Invokes, destroys, then a pending scene load.</summary>
        public static void Frame()
        {
            time += Time.deltaTime;
            CallStarts();
            // FixedUpdate and the physics step run exactly once per frame here, using the frame's
            // delta. Unity's player runs them zero or more times per frame at its own fixed step.
            Each("FixedUpdate");
            Physics2D.Step(Time.deltaTime);
            CallStarts();
            Each("Update");
            foreach (var due in invokes.Where(i => i.time <= time).ToList())
            {
                invokes.Remove(due);
                if (due.target) Call(due.target, due.method);
            }
            foreach (GameObject g in toDestroy) DestroyNow(g);
            toDestroy.Clear();
            if (pendingScene != null)
            {
                string next = pendingScene;
                pendingScene = null;
                LoadScene(next);
            }
            Input.mouseHeldBefore = Input.mouseHeld;
            Input.escape = false;
            Input.touches.Clear();
        }

        internal static void Print(string line) => Output.WriteLine(line);

        static IEnumerable<MonoBehaviour> Behaviours() => Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        static void CallStarts()
        {
            foreach (MonoBehaviour mb in Behaviours().Where(b => b.awoken && !b.started))
                if (mb && mb.gameObject.activeInHierarchy)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour mb in Behaviours())
                if (mb.started && mb && mb.gameObject.activeInHierarchy) Call(mb, message);
        }

        internal static void SendMessage(GameObject g, string message, object arg)
        {
            foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
                if (mb && g.activeInHierarchy) Call(mb, message, arg);
        }

        /// <summary>As in Unity, an exception in a script is printed and the frame goes on.</summary>
        static void Call(MonoBehaviour mb, string name, params object[] args)
        {
            if (!messages.TryGetValue((mb.GetType(), name), out MethodInfo m))
                messages[(mb.GetType(), name)] = m = MonoBehaviour.Message(mb.GetType(), name);
            if (m == null || m.GetParameters().Length != args.Length) return;
            try { m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Print("Exception: " + e.InnerException); }
        }

        internal static void Awake(Component c)
        {
            if (c.awoken) return;
            c.awoken = true;
            if (c is MonoBehaviour mb) Call(mb, "Awake");
        }

        internal static void AwakeTree(GameObject g)
        {
            if (g.isAsset || awakeSuspended > 0 || !g.activeInHierarchy) return;
            foreach (Component c in g.components.ToList()) Awake(c);
            foreach (Transform t in g.transform) AwakeTree(t.gameObject);
        }

        internal static GameObject Instantiate(GameObject original, Action<Transform> place)
        {
            GameObject copy;
            awakeSuspended++;
            try
            {
                copy = Copy(original, null);
                copy.name = original.name + "(Clone)";
                place?.Invoke(copy.transform);
            }
            finally { awakeSuspended--; }
            AwakeTree(copy);
            return copy;
        }

        /// <summary>Components keep their public fields, and the engine's own components all their values.</summary>
        static GameObject Copy(GameObject from, Transform parent)
        {
            var g = new GameObject(from.name) { tag = from.tag, activeSelf = from.activeSelf };
            g.transform.parent = parent;
            g.transform.localPosition = from.transform.localPosition;
            g.transform.localRotation = from.transform.localRotation;
            g.transform.localScale = from.transform.localScale;
            foreach (Component c in from.components)
            {
                Component k = g.AddComponent(c.GetType());
                // Field values are copied with GetValue and SetValue, so a list or array field
                // ends up shared by the clone and the original. Unity's Instantiate gives the
                // clone its own copy of serialized collections.
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.IsPublic || t.Assembly == typeof(Host).Assembly) f.SetValue(k, f.GetValue(c));
            }
            foreach (Transform child in from.transform) Copy(child.gameObject, g.transform);
            return g;
        }

        internal static void Destroy(GameObject g) => toDestroy.Add(g);

        /// <summary>
        /// No OnDisable or OnDestroy message is sent here, whereas Unity calls OnDestroy on each
        /// script of a destroyed object. Children are marked first, and every component is only
        /// flagged as destroyed.
        /// </summary>
        static void DestroyNow(GameObject g)
        {
            if (g.destroyed) return;
            foreach (Transform t in g.transform) DestroyNow(t.gameObject);
            g.destroyed = g.transform.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
            g.transform.parent?.children.Remove(g.transform);
            objects.Remove(g);
        }

        /// <summary>
        /// A prefab file: {"name", "tag", "position", "scale", "components": [{"type": "BoxCollider2D",
        /// "size": [2, 1]}], "children": [...]}; a component entry sets public fields by name.
        /// </summary>
        internal static GameObject LoadPrefab(string path)
        {
            if (prefabs.TryGetValue(path, out GameObject prefab)) return prefab;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            if (!File.Exists(file)) return null;
            loadingAsset = true;
            try { prefab = FromJson(JsonDocument.Parse(File.ReadAllText(file)).RootElement, null); }
            finally { loadingAsset = false; }
            return prefabs[path] = prefab;
        }

        static GameObject FromJson(JsonElement e, Transform parent)
        {
            var g = new GameObject(e.GetProperty("name").GetString());
            g.transform.parent = parent;
            if (e.TryGetProperty("tag", out JsonElement tag)) g.tag = tag.GetString();
            if (e.TryGetProperty("position", out JsonElement p)) g.transform.localPosition = (Vector3)Value(typeof(Vector3), p);
            if (e.TryGetProperty("scale", out JsonElement s)) g.transform.localScale = (Vector3)Value(typeof(Vector3), s);
            if (e.TryGetProperty("components", out JsonElement cs))
                foreach (JsonElement ce in cs.EnumerateArray())
                {
                    string typeName = ce.GetProperty("type").GetString();
                    Type type = AppDomain.CurrentDomain.GetAssemblies()
                        .Select(a => a.GetType(typeName) ?? a.GetType("UnityEngine." + typeName)).First(t => t != null);
                    Component c = g.AddComponent(type);
                    foreach (JsonProperty field in ce.EnumerateObject().Where(f => f.Name != "type"))
                    {
                        FieldInfo f = type.GetField(field.Name);
                        f.SetValue(c, Value(f.FieldType, field.Value));
                    }
                }
            if (e.TryGetProperty("children", out JsonElement children))
                foreach (JsonElement child in children.EnumerateArray()) FromJson(child, g.transform);
            return g;
        }

        static object Value(Type type, JsonElement v)
        {
            if (type == typeof(Sprite)) return new Sprite(v.GetString());
            if (type != typeof(Vector3) && type != typeof(Vector2)) return JsonSerializer.Deserialize(v.GetRawText(), type);
            float[] n = v.EnumerateArray().Select(x => x.GetSingle()).ToArray();
            var v3 = new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0);
            return type == typeof(Vector2) ? (object)(Vector2)v3 : v3;
        }
    }
}
