// Stand-in for Unity's engine (UnityEngine): objects, game objects and components, their copying and destruction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static Object Instantiate(Object original) { return World.Copy(original); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = World.Copy(original);
            Transform t = copy is GameObject ? ((GameObject)copy).transform : ((Component)copy).transform;
            t.parent = null;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)World.Copy(original); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }

        public static void Destroy(Object obj) { Destroy(obj, 0); }
        public static void Destroy(Object obj, float t) { if (!IsNull(obj)) World.Destroy(obj, t); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
            // When the target is a child object, this stub keeps its whole root object. Unity only
            // warns that DontDestroyOnLoad works for root objects.
            if (go) go.transform.root.gameObject.kept = true;
        }
        public static Object[] FindObjectsOfType(Type type)
        {
            return World.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components)
                .Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray<Object>();
        }
        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
    }

    public enum Space { World, Self }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool kept, prefab, activeFlag = true;
        /// <summary>
        /// Any string can be assigned as a tag here, while Unity throws when the tag is not defined
        /// in its tag list.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool prefab)
        {
            this.name = name;
            this.prefab = prefab;
            AddComponent<Transform>();
            if (!prefab) World.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeFlag; } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public bool activeInHierarchy
        {
            get { return activeFlag && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeFlag == value) return;
            activeFlag = value;
            if (value && !World.building) World.WakeUp(this);
            else World.StopRoutines(this);
        }
        public void SetActiveRecursively(bool value)
        {
            foreach (Transform c in transform.children.ToArray()) c.gameObject.SetActiveRecursively(value);
            SetActive(value);
        }

        public Component AddComponent(Type type)
        {
            Component c;
            if (type == typeof(RectTransform))
            {
                RectTransform r = new RectTransform();
                r.CopyFrom(transform);
                c = r;
                components[0] = c;
                c.gameObject = this;
                foreach (Transform child in r.children) child.parentT = r;
                return c;
            }
            c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (!prefab && !World.building && activeInHierarchy) World.Awake(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(string type) { return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type); }
        /// <summary>
        /// Children are searched whether or not they are active, while Unity by default returns
        /// only components found on active objects.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            T c = GetComponent<T>();
            if (c) return c;
            foreach (Transform t in transform.children) { c = t.gameObject.GetComponentInChildren<T>(); if (c) return c; }
            return null;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!World.Send(this, methodName, value, true) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] path = name.Trim('/').Split('/');
                GameObject root = World.Live().FirstOrDefault(g => g.activeInHierarchy && g.transform.parent == null && g.name == path[0]);
                Transform t = root ? root.transform.Find(string.Join("/", path.Skip(1))) : null;
                return t && t.gameObject.activeInHierarchy ? t.gameObject : null;
            }
            return World.Live().FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        }
        /// <summary>
        /// An undefined tag simply gives an empty array here, while Unity throws for a tag that is
        /// not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return World.Live().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public bool CompareTag(string t) { return tag == t; }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } internal set { go = value; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public Component GetComponent(string type) { return go.GetComponent(type); }
        public T GetComponentInChildren<T>() where T : Component { return go.GetComponentInChildren<T>(); }
        public void SendMessage(string methodName) { go.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }
        public bool CompareTag(string t) { return go.tag == t; }

        /// <summary>Copies this component's values onto a new one of the same type (Instantiate).</summary>
        internal virtual void CopyTo(Component to, Func<object, object> map)
        {
            for (Type t = GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (t.Assembly == typeof(Component).Assembly || f.IsPublic || f.IsDefined(typeof(SerializeField)))
                        f.SetValue(to, map(f.GetValue(this)));
            if (this is MonoBehaviour) ((Behaviour)to).enabled = ((Behaviour)this).enabled;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Here enabled is a plain field, so writing it runs no code, while setting Unity's
        /// property calls OnEnable or OnDisable at once.
        /// </summary>
        public bool enabled = true;
        public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Coroutine
    {
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal float wakeAt;
        internal bool endOfFrame, done;
        internal Coroutine waitFor;
        internal string name;
    }
    public class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public class WaitForEndOfFrame : YieldInstruction { }
    public class WaitForFixedUpdate : YieldInstruction { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return World.StartRoutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = World.Method(GetType(), methodName);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            return World.StartRoutine(this, (IEnumerator)World.Call(this, m, value), methodName);
        }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
        public void StopCoroutine(string methodName) { World.routines.ForEach(r => { if (r.owner == this && r.name == methodName) r.done = true; }); }
        public void StopAllCoroutines() { World.routines.ForEach(r => { if (r.owner == this) r.done = true; }); }

        public void Invoke(string methodName, float time) { World.invokes.Add(new World.Invocation { owner = this, method = methodName, at = Time.time + time, repeat = -1 }); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            World.invokes.Add(new World.Invocation { owner = this, method = methodName, at = Time.time + time, repeat = repeatRate });
        }
        public void CancelInvoke() { World.invokes.RemoveAll(i => i.owner == this); }
        public void CancelInvoke(string methodName) { World.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }
        public bool IsInvoking(string methodName) { return World.invokes.Any(i => i.owner == this && i.method == methodName); }

        public static void print(object message) { Debug.Log(message); }
    }
}
