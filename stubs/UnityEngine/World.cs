// Stand-in for Unity's engine (UnityEngine): the player loop that runs the scripts as Unity would, and the host's handle on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs the scene's scripts frame by frame. Step calls Start on new scripts, then FixedUpdate
    /// with physics, mouse events, Update, coroutines, due Invoke calls, LateUpdate and
    /// end-of-frame coroutines. EndFrame then removes destroyed objects and loads a pending level.
    /// Messages are looked up by name through reflection and cached per type. Instantiate is a deep
    /// copy whose inner references are remapped to the copy.
    /// </summary>
    internal static class World
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Coroutine> routines = new List<Coroutine>();
        internal static List<Invocation> invokes = new List<Invocation>();
        internal static List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
        internal static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static string pendingLevel;
        internal static bool building, levelLoaded;
        static Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        internal class Invocation { public MonoBehaviour owner; public string method; public float at, repeat; }

        internal static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed).ToArray(); }

        internal static MethodInfo Method(Type type, string name)
        {
            Dictionary<string, MethodInfo> byName;
            if (!methods.TryGetValue(type, out byName)) methods[type] = byName = new Dictionary<string, MethodInfo>();
            MethodInfo m;
            if (!byName.TryGetValue(name, out m))
            {
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
                byName[name] = m;
            }
            return m;
        }

        /// <summary>Calls a script's method as Unity does: an exception is logged and the frame goes on.</summary>
        internal static object Call(MonoBehaviour target, MethodInfo m, object value)
        {
            try
            {
                ParameterInfo[] ps = m.GetParameters();
                object[] args = ps.Length == 0 ? null : new[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
                if (args != null && value != null && !ps[0].ParameterType.IsInstanceOfType(value)) args[0] = Convert.ChangeType(value, ps[0].ParameterType);
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }

        /// <summary>A message or event to every script on the object; one that returns IEnumerator runs as a coroutine.</summary>
        internal static bool Send(GameObject go, string name, object value, bool onlyActive)
        {
            if (onlyActive && !go.activeInHierarchy) return false;
            bool received = false;
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
            {
                if (b.destroyed) continue;
                MethodInfo m = Method(b.GetType(), name);
                if (m == null) continue;
                received = true;
                object r = Call(b, m, value);
                if (r is IEnumerator) StartRoutine(b, (IEnumerator)r, name);
            }
            return received;
        }

        static void Message(MonoBehaviour b, string name)
        {
            MethodInfo m = Method(b.GetType(), name);
            if (m == null) return;
            object r = Call(b, m, null);
            if (r is IEnumerator) StartRoutine(b, (IEnumerator)r, name);
        }

        internal static void Awake(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || b.awoken) return;
            b.awoken = true;
            Message(b, "Awake");
        }
        internal static void WakeUp(GameObject go)
        {
            if (go.prefab || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray()) Awake(c);
            foreach (Transform t in go.transform.children.ToArray()) WakeUp(t.gameObject);
        }
        internal static void StopRoutines(GameObject go)
        {
            foreach (Coroutine r in routines) if (IsBelow(r.owner.transform, go.transform)) r.done = true;
        }
        static bool IsBelow(Transform t, Transform top) { for (; t != null; t = t.parent) if (t == top) return true; return false; }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e, string name)
        {
            Coroutine c = new Coroutine { owner = owner, name = name };
            if (e == null) { c.done = true; return c; }
            c.stack.Push(e);
            routines.Add(c);
            Advance(c);
            return c;
        }

        /// <summary>Runs a coroutine to its next wait.</summary>
        static void Advance(Coroutine c)
        {
            c.endOfFrame = false; c.waitFor = null; c.wakeAt = 0;
            while (!c.done && c.stack.Count > 0)
            {
                IEnumerator e = c.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); c.done = true; break; }
                if (!more) { c.stack.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
                if (y is WaitForSeconds) c.wakeAt = Time.time + ((WaitForSeconds)y).seconds;
                else if (y is WaitForEndOfFrame) c.endOfFrame = true;
                else if (y is Coroutine) c.waitFor = (Coroutine)y;
                return;
            }
            c.done = true;
        }

        static bool Alive(MonoBehaviour b) { return !b.destroyed && !b.gameObject.destroyed && b.gameObject.activeInHierarchy; }

        static void Resume(bool endOfFrame)
        {
            foreach (Coroutine c in routines.ToArray())
            {
                if (c.done) continue;
                if (!Alive(c.owner)) { c.done = true; continue; }
                if (c.endOfFrame != endOfFrame) continue;
                if (c.waitFor != null && !c.waitFor.done) continue;
                if (c.wakeAt > Time.time) continue;
                Advance(c);
            }
            routines.RemoveAll(c => c.done);
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            return Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled && !b.destroyed).ToArray();
        }

        static void StartPending()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                MonoBehaviour[] todo = Running().Where(b => !b.started).ToArray();
                if (todo.Length == 0) return;
                foreach (MonoBehaviour b in todo) { if (b.started || !Alive(b)) continue; b.started = true; Message(b, "Start"); }
            }
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour b in Running())
                if (b.started && Alive(b) && b.enabled) Message(b, message);
        }

        internal static void Step(float dt)
        {
            Time.unscaledDeltaTime = dt;
            float scaled = dt * Time.timeScale;
            StartPending();
            Time.fixedAccum += scaled;
            // Every whole fixedDeltaTime in the accumulator runs one FixedUpdate and one physics
            // step, with no limit on how many steps a long frame gets. Unity instead caps this
            // catch-up by Time.maximumDeltaTime.
            while (Time.fixedDeltaTime > 0 && Time.fixedAccum >= Time.fixedDeltaTime)
            {
                Time.fixedAccum -= Time.fixedDeltaTime;
                Time.time = Time.fixedTime += Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Each("FixedUpdate");
                Physics.Step(Time.fixedDeltaTime);
            }
            Time.time = Time.frameTime += scaled;
            Time.deltaTime = scaled;
            Input.MouseEvents();
            StartPending();
            Each("Update");
            Resume(false);
            foreach (Invocation i in invokes.ToArray())
            {
                if (!invokes.Contains(i) || i.at > Time.time) continue;
                if (i.owner.destroyed || i.owner.gameObject.destroyed) { invokes.Remove(i); continue; }
                if (i.repeat < 0) invokes.Remove(i); else i.at += Math.Max(i.repeat, 1e-3f);
                Message(i.owner, i.method);
            }
            Each("LateUpdate");
            Resume(true);
            EndFrame();
            Time.frameCount++;
        }

        internal static void Destroy(Object obj, float t)
        {
            if (t > 0) { doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); return; }
            Mark(obj);
            doomed.Add(new KeyValuePair<Object, float>(obj, Time.time));
        }
        static void Mark(Object obj)
        {
            if (obj is GameObject) MarkTree((GameObject)obj);
            else obj.destroyed = true;
        }
        static void MarkTree(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform t in go.transform.children) MarkTree(t.gameObject);
        }

        static void EndFrame()
        {
            foreach (var d in doomed.ToArray())
            {
                if (d.Value > Time.time) continue;
                doomed.Remove(d);
                Mark(d.Key);
            }
            foreach (GameObject g in objects.Where(g => !g.destroyed)) g.components.RemoveAll(c => c.destroyed);
            foreach (GameObject g in objects.Where(g => g.destroyed))
                if (g.transform.parentT != null) g.transform.parentT.children.Remove(g.transform);
            objects.RemoveAll(g => g.destroyed);
            invokes.RemoveAll(i => i.owner.destroyed);
            levelLoaded = pendingLevel != null;
            if (levelLoaded) { string l = pendingLevel; pendingLevel = null; Load(l); }
            Input.EndFrame();
        }

        internal static void Load(string level, bool first = false)
        {
            Action build;
            if (!builders.TryGetValue(level, out build)) { Debug.LogError("Level '" + level + "' couldn't be loaded"); return; }
            foreach (GameObject g in objects.ToArray())
                if (!g.destroyed && !g.transform.root.gameObject.kept) MarkTree(g);
            objects.RemoveAll(g => g.destroyed);
            routines.RemoveAll(c => c.owner.destroyed);
            invokes.RemoveAll(i => i.owner.destroyed);
            doomed.RemoveAll(d => d.Key.destroyed);
            Application.loadedLevelName = level;
            // The level index is the scene's place among the registered builders. Unity takes it
            // from the scene list in the build settings.
            Application.loadedLevel = builders.Keys.ToList().IndexOf(level);
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (GameObject g in Live()) WakeUp(g);
            if (!first) foreach (GameObject g in Live()) Send(g, "OnLevelWasLoaded", Application.loadedLevel, true);
        }

        /// <summary>Instantiate: a deep copy of an object with its children and components; references inside the copied tree point into the copy.</summary>
        internal static Object Copy(Object original)
        {
            GameObject src = original is Component ? ((Component)original).gameObject : (GameObject)original;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(src, map);
            copy.name = src.name + "(Clone)";
            Func<object, object> remap = null;
            remap = v =>
            {
                object m;
                if (v != null && map.TryGetValue(v, out m)) return m;
                Array a = v as Array;
                if (a != null && !(v is string))
                {
                    Array n = (Array)a.Clone();
                    for (int i = 0; i < n.Length; i++) n.SetValue(remap(n.GetValue(i)), i);
                    return n;
                }
                return v;
            };
            foreach (var pair in map.ToArray())
                if (pair.Key is Component) ((Component)pair.Key).CopyTo((Component)pair.Value, remap);
            WakeUp(copy);
            return original is Component ? map[original] as Object : copy;
        }
        static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
        {
            GameObject go = new GameObject(src.name);
            go.tag = src.tag; go.layer = src.layer; go.activeFlag = src.activeFlag;
            map[src] = go;
            if (src.transform is RectTransform) go.AddComponent(typeof(RectTransform));
            map[src.transform] = go.transform;
            foreach (Component c in src.components.Skip(1))
            {
                if (c.destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType());
                n.gameObject = go;
                go.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in src.transform.children)
            {
                if (child.destroyed) continue;
                GameObject cc = CopyTree(child.gameObject, map);
                cc.transform.parentT = go.transform;
                go.transform.children.Add(cc.transform);
            }
            return go;
        }
    }

    /// <summary>The host's handle on the stand-in engine: scene builders, loading, input and frames. Not part of Unity.</summary>
    public static class Host
    {
        public static void Register(string scene, Action build) { World.builders[scene] = build; }
        /// <summary>The program's first scene: OnLevelWasLoaded is not sent for it, as in Unity.</summary>
        public static void Load(string scene) { World.Load(scene, true); }
        /// <summary>A template object, as a prefab asset: not in the scene, never updated, copied by Instantiate.</summary>
        public static GameObject Prefab(string name) { return new GameObject(name, true); }
        public static void Step(float dt) { World.Step(dt); }
        /// <summary>Lets game time pass, frame by frame.</summary>
        public static void Run(float seconds, float dt = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += dt) World.Step(dt);
        }
        public static void Seed(int seed) { Random.InitState(seed); }
        public static IEnumerable<GameObject> Objects() { return World.Live(); }
        /// <summary>Whether the last frame ended by loading a level, whose scene starts in the next.</summary>
        public static bool LevelLoaded { get { return World.levelLoaded; } }
        public static void Send(GameObject go, string message, object arg) { World.Send(go, message, arg, false); }
        /// <summary>Empties the world: no objects, builders, input or time, as a new start of the program.</summary>
        public static void Reset()
        {
            World.objects.Clear(); World.routines.Clear(); World.invokes.Clear(); World.doomed.Clear(); World.builders.Clear();
            World.pendingLevel = null; World.levelLoaded = false;
            Time.Reset(); Input.Reset(); Physics.Reset(); PlayerPrefs.DeleteAll(); Debug.log.Clear();
            Application.loadedLevelName = null; AudioListener.volume = 1; Screen.orientation = ScreenOrientation.Unknown;
            Screen.width = 800; Screen.height = 480;
        }
    }
}
