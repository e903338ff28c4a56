// Stands in for the Unity engine: Object, Component, Behaviour, GameObject and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// Object takes each instance's id from a shared counter that it increments atomically, and
    /// treats a destroyed instance as null in ==, in Equals(null) and in the bool conversion.
    /// Component forwards its lookups and messages to its GameObject. A GameObject keeps its
    /// components in a list whose first entry is its Transform. Destruction, searches and
    /// activation changes are handed to the static Engine class.
    /// </summary>
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSave = 52, HideAndDontSave = 61 }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum Space { World, Self }

    public class Object
    {
        static int s_nextId;
        internal int m_id = NewId();
        internal static int NewId() { return Interlocked.Increment(ref s_nextId); }
        internal Object CloneAsset() { var o = (Object)MemberwiseClone(); o.m_id = NewId(); o.m_name = m_name + "(Clone)"; return o; }
        internal bool m_destroyed;
        internal string m_name = "";

        public string name
        {
            get { var c = this as Component; return c != null && c.m_go != null ? c.m_go.m_name : m_name; }
            set { var c = this as Component; if (c != null && c.m_go != null) c.m_go.m_name = value; else m_name = value; }
        }
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() { return m_id; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override int GetHashCode() { return m_id; }
        public override bool Equals(object o)
        {
            if (o == null) return m_destroyed;
            return ReferenceEquals(this, o) || (o is Object ob && this == ob);
        }

        internal static bool IsNull(Object o) { return (object)o == null || o.m_destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static void Destroy(Object obj) { Engine.Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }
        public static void DestroyObject(Object obj) { Engine.Destroy(obj, 0f); }
        public static void DestroyObject(Object obj, float t) { Engine.Destroy(obj, t); }
        public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
        /// <summary>
        /// The allowDestroyingAssets flag is ignored here; Unity refuses to destroy an asset unless
        /// this flag is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { Engine.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.m_dontDestroy = true;
        }
        public static Object FindObjectOfType(Type type)
        {
            var all = Engine.FindObjects(type, false);
            return all.Count > 0 ? all[0] : null;
        }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object[] FindObjectsOfType(Type type) { return Engine.Typed(type, Engine.FindObjects(type, false)); }
        public static T[] FindObjectsOfType<T>() where T : Object { return Engine.FindObjects(typeof(T), false).ConvertAll(o => (T)o).ToArray(); }
        public static Object Instantiate(Object original) { return Engine.Instantiate(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Instantiate(original, null, null); }
    }

    public class Component : Object
    {
        internal GameObject m_go;
        public GameObject gameObject { get { return m_go; } }
        public Transform transform { get { return m_go != null ? m_go.transform : null; } }
        public string tag { get { return m_go.tag; } set { m_go.tag = value; } }
        public bool CompareTag(string t) { return m_go != null && m_go.CompareTag(t); }

        public Animation animation { get { return m_go?.animation; } }
        public Camera camera { get { return m_go?.camera; } }
        public Collider collider { get { return m_go?.collider; } }
        public Renderer renderer { get { return m_go?.renderer; } }
        public Rigidbody rigidbody { get { return m_go?.rigidbody; } }
        public ParticleSystem particleSystem { get { return m_go?.particleSystem; } }
        public AudioSource audio { get { return m_go?.audio; } }

        public T GetComponent<T>() { return m_go != null ? m_go.GetComponent<T>() : default(T); }
        public Component GetComponent(Type type) { return m_go?.GetComponent(type); }
        public Component GetComponent(string type) { return m_go?.GetComponent(type); }
        public T[] GetComponents<T>() { return m_go != null ? m_go.GetComponents<T>() : new T[0]; }
        public Component[] GetComponents(Type type) { return m_go != null ? m_go.GetComponents(type) : new Component[0]; }
        public T GetComponentInChildren<T>() { return m_go != null ? m_go.GetComponentInChildren<T>() : default(T); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_go != null ? m_go.GetComponentInChildren<T>(includeInactive) : default(T); }
        public Component GetComponentInChildren(Type type) { return m_go?.GetComponentInChildren(type); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_go != null ? m_go.GetComponentsInChildren<T>(includeInactive) : new T[0]; }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return m_go != null ? m_go.GetComponentsInChildren(type, includeInactive) : new Component[0]; }
        public T GetComponentInParent<T>() { return m_go != null ? m_go.GetComponentInParent<T>() : default(T); }
        public Component GetComponentInParent(Type type) { return m_go?.GetComponentInParent(type); }
        public T[] GetComponentsInParent<T>(bool includeInactive = false) { return m_go != null ? m_go.GetComponentsInParent<T>(includeInactive) : new T[0]; }

        public void SendMessage(string m) { m_go?.SendMessage(m, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string m, object v) { m_go?.SendMessage(m, v, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string m, SendMessageOptions o) { m_go?.SendMessage(m, null, o); }
        public void SendMessage(string m, object v, SendMessageOptions o) { m_go?.SendMessage(m, v, o); }
        public void SendMessageUpwards(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) { m_go?.SendMessageUpwards(m, v, o); }
        public void SendMessageUpwards(string m, SendMessageOptions o) { m_go?.SendMessageUpwards(m, null, o); }
        public void BroadcastMessage(string m) { m_go?.BroadcastMessage(m, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string m, object v) { m_go?.BroadcastMessage(m, v, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string m, SendMessageOptions o) { m_go?.BroadcastMessage(m, null, o); }
        public void BroadcastMessage(string m, object v, SendMessageOptions o) { m_go?.BroadcastMessage(m, v, o); }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;
        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (this is MonoBehaviour mb) Engine.EnabledChanged(mb);
            }
        }
        public bool isActiveAndEnabled { get { return m_enabled && m_go != null && m_go.activeInHierarchy; } }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_active = true, m_asset, m_dontDestroy, m_blank;
        readonly Transform m_transform;
        string m_tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (var t in components) AddComponent(t);
        }
        internal GameObject(string name, bool asset)
        {
            m_name = name ?? "";
            // a prefab's builder (EngineHost.RegisterPrefab with a build action) makes asset objects
            m_asset = asset || Engine.S.buildingPrefab > 0;
            m_transform = new Transform();
            m_transform.m_go = this;
            m_components.Add(m_transform);
            if (!m_asset) Engine.Register(this);
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here, and null becomes Untagged, unlike Unity, which
        /// throws for a tag that is not defined; CompareTag likewise just compares strings.
        /// </summary>
        public string tag { get { return m_tag; } set { m_tag = value ?? "Untagged"; } }
        public bool CompareTag(string t) { return m_tag == t; }
        public bool activeSelf { get { return m_active; } }
        public bool activeInHierarchy
        {
            get
            {
                if (m_asset || m_destroyed) return false;
                for (Transform t = m_transform; t != null; t = t.m_parent) if (!t.m_go.m_active) return false;
                return true;
            }
        }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public void SetActive(bool value)
        {
            if (m_active == value) return;
            bool before = activeInHierarchy;
            m_active = value;
            bool after = activeInHierarchy;
            if (before != after) Engine.ActivationChanged(this, after);
        }
        public void SetActiveRecursively(bool value)
        {
            foreach (var t in GetComponentsInChildren<Transform>(true)) t.gameObject.SetActive(value);
        }
        public bool isStatic { get; set; }

        // A blank object (standing in for scene or prefab content the data lacks) gains the component a shortcut asks for.
        T Shortcut<T>() where T : Component
        {
            T c = GetComponent<T>();
            return c == null && m_blank && !m_destroyed ? (T)Engine.AddComponent(this, typeof(T), true) : c;
        }
        /// <summary>
        /// Unity's shortcut properties only look the component up and never add one.
        /// </summary>
        public Animation animation { get { return Shortcut<Animation>(); } }
        public Camera camera { get { return Shortcut<Camera>(); } }
        public Collider collider { get { return Shortcut<Collider>(); } }
        public Renderer renderer { get { return Shortcut<Renderer>(); } }
        public Rigidbody rigidbody { get { return Shortcut<Rigidbody>(); } }
        public ParticleSystem particleSystem { get { return Shortcut<ParticleSystem>(); } }
        public AudioSource audio { get { return Shortcut<AudioSource>(); } }

        public T AddComponent<T>() where T : Component { return (T)Engine.AddComponent(this, typeof(T), true); }
        public Component AddComponent(Type type) { return Engine.AddComponent(this, type, true); }

        public T GetComponent<T>()
        {
            foreach (var c in m_components) if (c is T t && !c.m_destroyed) return t;
            return default(T);
        }
        public Component GetComponent(Type type)
        {
            foreach (var c in m_components) if (type.IsInstanceOfType(c) && !c.m_destroyed) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (var c in m_components) if (c.GetType().Name == type && !c.m_destroyed) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            var l = new List<T>();
            foreach (var c in m_components) if (c is T t && !c.m_destroyed) l.Add(t);
            return l.ToArray();
        }
        public Component[] GetComponents(Type type)
        {
            var l = new List<Component>();
            foreach (var c in m_components) if (type.IsInstanceOfType(c) && !c.m_destroyed) l.Add(c);
            return l.ToArray();
        }
        internal void Collect<T>(List<T> into, bool includeInactive, bool first)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (var c in m_components)
                if (c is T t && !c.m_destroyed) { into.Add(t); if (first) return; }
            foreach (var ch in m_transform.m_children.ToArray())
            {
                if (first && into.Count > 0) return;
                ch.m_go.Collect(into, includeInactive, first);
            }
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            var l = new List<T>(); Collect(l, includeInactive, true);
            return l.Count > 0 ? l[0] : default(T);
        }
        public Component GetComponentInChildren(Type type)
        {
            foreach (var c in GetComponentsInChildren(type, false)) return c;
            return null;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var l = new List<T>(); Collect(l, includeInactive, false);
            return l.ToArray();
        }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var l = new List<Component>(); Collect(l, includeInactive, false);
            return l.FindAll(c => type.IsInstanceOfType(c)).ToArray();
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = m_transform; t != null; t = t.m_parent)
            {
                if (!t.m_go.activeInHierarchy) continue;
                T c = t.m_go.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }
        /// <summary>
        /// Unlike the generic overload above and unlike Unity, this overload does not skip inactive
        /// objects while walking up the parents.
        /// </summary>
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_transform; t != null; t = t.m_parent)
            {
                Component c = t.m_go.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var l = new List<T>();
            for (Transform t = m_transform; t != null; t = t.m_parent)
                if (includeInactive || t.m_go.activeInHierarchy) l.AddRange(t.m_go.GetComponents<T>());
            return l.ToArray();
        }

        public void SendMessage(string m) { SendMessage(m, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string m, object v) { SendMessage(m, v, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string m, SendMessageOptions o) { SendMessage(m, null, o); }
        public void SendMessage(string m, object v, SendMessageOptions o)
        {
            if (!Engine.SendMessage(this, m, v) && o == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + m + " has no receiver!");
        }
        public void SendMessageUpwards(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver)
        {
            bool any = false;
            for (Transform t = m_transform; t != null; t = t.m_parent) any |= Engine.SendMessage(t.m_go, m, v);
            if (!any && o == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + m + " has no receiver!");
        }
        public void BroadcastMessage(string m) { BroadcastMessage(m, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string m, object v) { BroadcastMessage(m, v, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string m, SendMessageOptions o) { BroadcastMessage(m, null, o); }
        public void BroadcastMessage(string m, object v, SendMessageOptions o)
        {
            bool any = false;
            foreach (var t in GetComponentsInChildren<Transform>()) any |= Engine.SendMessage(t.m_go, m, v);
            if (!any && o == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + m + " has no receiver!");
        }

        public static GameObject Find(string name) { return Engine.FindGameObject(name); }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        /// <summary>
        /// An undefined tag simply finds nothing here, while Unity throws for it.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (var go in Engine.LiveObjects()) if (go.m_tag == tag && go.activeInHierarchy) return go;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.LiveObjects().FindAll(go => go.m_tag == tag && go.activeInHierarchy).ToArray();
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        internal Vector3 m_lp;
        internal Quaternion m_lr = Quaternion.identity;
        internal Vector3 m_ls = Vector3.one;
        internal Transform() { }

        public Vector3 localPosition { get { return m_lp; } set { m_lp = value; } }
        public Quaternion localRotation { get { return m_lr; } set { m_lr = value; } }
        public Vector3 localScale { get { return m_ls; } set { m_ls = value; } }
        public Vector3 localEulerAngles { get { return m_lr.eulerAngles; } set { m_lr = Quaternion.Euler(value); } }
        public Vector3 position
        {
            get { return m_parent == null ? m_lp : m_parent.TransformPoint(m_lp); }
            set { m_lp = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return m_parent == null ? m_lr : m_parent.rotation * m_lr; }
            set { m_lr = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 lossyScale { get { return m_parent == null ? m_ls : Vector3.Scale(m_parent.lossyScale, m_ls); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Matrix4x4 localToWorldMatrix
        {
            get { var m = Matrix4x4.TRS(m_lp, m_lr, m_ls); return m_parent == null ? m : m_parent.localToWorldMatrix * m; }
        }
        public Matrix4x4 worldToLocalMatrix
        {
            get
            {
                var s = m_ls;
                var m = Matrix4x4.Scale(new Vector3(Inv(s.x), Inv(s.y), Inv(s.z))) * Matrix4x4.Rotate(Quaternion.Inverse(m_lr)) * Matrix4x4.Translate(-m_lp);
                return m_parent == null ? m : m * m_parent.worldToLocalMatrix;
            }
        }
        static float Inv(float f) { return f == 0 ? 0 : 1f / f; }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 r = m_lp + m_lr * Vector3.Scale(m_ls, p);
            return m_parent == null ? r : m_parent.TransformPoint(r);
        }
        public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            if (m_parent != null) p = m_parent.InverseTransformPoint(p);
            Vector3 r = Quaternion.Inverse(m_lr) * (p - m_lp);
            return new Vector3(r.x * Inv(m_ls.x), r.y * Inv(m_ls.y), r.z * Inv(m_ls.z));
        }
        public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
        public Vector3 TransformVector(Vector3 v) { return TransformPoint(v) - TransformPoint(Vector3.zero); }
        public Vector3 InverseTransformVector(Vector3 v) { return InverseTransformPoint(v) - InverseTransformPoint(Vector3.zero); }

        public void Translate(Vector3 t) { Translate(t, Space.Self); }
        public void Translate(Vector3 t, Space space) { position += space == Space.World ? t : TransformDirection(t); }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
        public void Translate(float x, float y, float z, Space space) { Translate(new Vector3(x, y, z), space); }
        public void Rotate(Vector3 e) { Rotate(e, Space.Self); }
        public void Rotate(Vector3 e, Space space)
        {
            Quaternion q = Quaternion.Euler(e);
            if (space == Space.Self) m_lr = m_lr * q; else rotation = q * rotation;
        }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
        public void Rotate(float x, float y, float z, Space space) { Rotate(new Vector3(x, y, z), space); }
        public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
        public void Rotate(Vector3 axis, float angle, Space space)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            if (space == Space.Self) m_lr = m_lr * q; else rotation = q * rotation;
        }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
        public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
        public void LookAt(Vector3 p) { LookAt(p, Vector3.up); }
        public void LookAt(Vector3 p, Vector3 worldUp) { rotation = Quaternion.LookRotation(p - position, worldUp); }

        public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == m_parent) return;
            for (Transform a = p; a != null; a = a.m_parent) if (a == this) return;
            bool before = m_go.activeInHierarchy;
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            if (m_parent != null) m_parent.m_children.Remove(this);
            m_parent = p;
            if (p != null) { p.m_children.Add(this); if (p.m_go.m_asset) m_go.m_asset = true; }
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                if (p != null) { Vector3 ps = p.lossyScale; m_ls = new Vector3(ws.x * Inv(ps.x), ws.y * Inv(ps.y), ws.z * Inv(ps.z)); }
                else m_ls = ws;
            }
            bool after = m_go.activeInHierarchy;
            if (before != after) Engine.ActivationChanged(m_go, after);
        }
        public Transform root { get { Transform t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
        public int childCount { get { return m_children.Count; } }
        public Transform GetChild(int i) { return m_children[i]; }
        /// <summary>
        /// A root transform always reports index 0 here, and SetSiblingIndex does nothing for it,
        /// whereas Unity orders root objects within their scene.
        /// </summary>
        public int GetSiblingIndex() { return m_parent == null ? 0 : m_parent.m_children.IndexOf(this); }
        public void SetSiblingIndex(int i)
        {
            if (m_parent == null) return;
            var l = m_parent.m_children; l.Remove(this); l.Insert(Mathf.Clamp(i, 0, l.Count), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
        public bool IsChildOf(Transform p)
        {
            for (Transform t = this; t != null; t = t.m_parent) if (t == p) return true;
            return false;
        }
        public void DetachChildren() { foreach (var c in m_children.ToArray()) c.SetParent(null, true); }
        public Transform Find(string path)
        {
            Transform cur = this;
            foreach (var part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (var c in cur.m_children) if (c.m_go.m_name == part) { next = c; break; }
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }
        public Transform FindChild(string path) { return Find(path); }
        public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }
    }
}
