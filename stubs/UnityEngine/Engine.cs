// Stands in for the Unity engine's runtime: object registry, script messages, frame loop, coroutines, scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Engine
    {
        internal enum Wait { NextFrame, Seconds, EndOfFrame, Fixed, Coroutine, Until }
        internal sealed class Invocation { public string method; public float due, repeat; }

        internal sealed class State
        {
            public readonly List<GameObject> objects = new List<GameObject>();
            public readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            public readonly List<Coroutine> coroutines = new List<Coroutine>();
            public readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
            public readonly List<string> sceneOrder = new List<string>();
            public readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>();
            public readonly List<Exception> exceptions = new List<Exception>();
            public bool inFrame, suspend, quit;
            public int fillDepth, frameCount, loadedLevel = -1;
            public string loadedLevelName = "", pendingScene;
            public AsyncOperation pendingOp;
            public float time, unscaledTime, realtime, deltaTime, unscaledDeltaTime, timeScale = 1f, fixedDeltaTime = 0.02f, fixedAcc, levelLoadTime;
            public float step = 1f / 30f;
            public Dictionary<string, object> prefs;
            public string prefsPath;
            public readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
            public readonly Dictionary<string, Type[]> prefabs = new Dictionary<string, Type[]>(StringComparer.OrdinalIgnoreCase);
            public readonly Dictionary<string, Action<GameObject>> prefabBuilders = new Dictionary<string, Action<GameObject>>(StringComparer.OrdinalIgnoreCase);
            public int buildingPrefab;
            public readonly InputState input = new InputState();
            public HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
            public RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
            public readonly Dictionary<string, object> javaClasses = new Dictionary<string, object>
            {
                { UnityPlayerActivity.PlayerClass, typeof(UnityPlayerActivity) }, { UnityPlayerActivity.ActivityClass, typeof(UnityPlayerActivity) },
            };
            public readonly List<string[]> javaMessages = new List<string[]>();
        }
        internal static State S = new State();

        internal static void Reset()
        {
            foreach (var g in S.objects) { g.m_destroyed = true; foreach (var c in g.m_components) Kill(c); }
            S = new State();
        }

        static readonly Assembly s_engineAsm = typeof(Engine).Assembly;
        const BindingFlags Inst = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        // ---------------- registry ----------------
        internal static void Register(GameObject go) { S.objects.Add(go); }
        internal static List<GameObject> LiveObjects()
        {
            S.objects.RemoveAll(g => g.m_destroyed);
            return new List<GameObject>(S.objects);
        }
        internal static List<Object> FindObjects(Type type, bool includeInactive)
        {
            var r = new List<Object>();
            foreach (var go in LiveObjects())
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) r.Add(go);
                foreach (var c in go.m_components) if (!c.m_destroyed && type.IsInstanceOfType(c)) r.Add(c);
            }
            return r;
        }
        // Unity hands back an array of the asked type, so callers may cast Object[] to T[].
        internal static Object[] Typed(Type type, List<Object> items)
        {
            Type et = typeof(Object).IsAssignableFrom(type) ? type : typeof(Object);
            var a = (Object[])Array.CreateInstance(et, items.Count);
            for (int i = 0; i < a.Length; i++) a[i] = items[i];
            return a;
        }
        internal static GameObject FindGameObject(string name)
        {
            if (name == null) return null;
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int i = path.IndexOf('/');
                string first = i < 0 ? path : path.Substring(0, i), rest = i < 0 ? "" : path.Substring(i + 1);
                foreach (var go in LiveObjects())
                {
                    if (go.transform.m_parent != null || go.m_name != first || !go.activeInHierarchy) continue;
                    Transform t = rest.Length == 0 ? go.transform : go.transform.Find(rest);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (var go in LiveObjects()) if (go.m_name == name && go.activeInHierarchy) return go;
            return null;
        }

        // ---------------- messages ----------------
        static readonly Dictionary<(Type, string), MethodInfo[]> s_methods = new Dictionary<(Type, string), MethodInfo[]>();
        internal static MethodInfo[] Methods(Type t, string name)
        {
            lock (s_methods)
            {
                if (s_methods.TryGetValue((t, name), out var r)) return r;
                r = new MethodInfo[0];
                for (Type b = t; b != null && b != typeof(MonoBehaviour) && b != typeof(object); b = b.BaseType)
                {
                    var found = Array.FindAll(b.GetMethods(Inst), m => m.Name == name && !m.IsGenericMethodDefinition);
                    if (found.Length > 0) { r = found; break; }
                }
                s_methods[(t, name)] = r;
                return r;
            }
        }
        static MethodInfo Pick(MethodInfo[] ms, object arg, bool hasArg)
        {
            MethodInfo none = null;
            foreach (var m in ms)
            {
                var ps = m.GetParameters();
                if (ps.Length == 0) none = none ?? m;
                else if (ps.Length == 1 && hasArg)
                {
                    Type pt = ps[0].ParameterType;
                    if (arg == null ? (!pt.IsValueType || Nullable.GetUnderlyingType(pt) != null) : pt.IsInstanceOfType(arg)) return m;
                }
            }
            return none;
        }
        internal static object Call(object target, MethodInfo m, object arg)
        {
            try
            {
                return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
            catch (Exception e) { LogException(e); }
            return null;
        }
        internal static void LogException(Exception e)
        {
            S.exceptions.Add(e);
            Debug.LogException(e);
        }
        // Calls a message method by name (no argument); runs an IEnumerator result as a coroutine.
        internal static object CallMessage(object target, string name, object arg = null, bool hasArg = false)
        {
            var m = Pick(Methods(target.GetType(), name), arg, hasArg);
            if (m == null) return null;
            object r = Call(target, m, arg);
            if (r is IEnumerator e && target is MonoBehaviour mb) StartCoroutine(mb, e, null);
            return r;
        }
        internal static bool SendMessage(GameObject go, string name, object arg)
        {
            bool any = false;
            if (!go.activeInHierarchy) return false;
            foreach (var c in go.m_components.ToArray())
            {
                if (c.m_destroyed || !(c is MonoBehaviour)) continue;
                var m = Pick(Methods(c.GetType(), name), arg, true);
                if (m == null) continue;
                any = true;
                object r = Call(c, m, arg);
                if (r is IEnumerator e) StartCoroutine((MonoBehaviour)c, e, null);
            }
            return any;
        }
        internal static IEnumerator CallForEnumerator(MonoBehaviour mb, string name, object arg)
        {
            var m = Pick(Methods(mb.GetType(), name), arg, arg != null) ?? Pick(Methods(mb.GetType(), name), arg, true);
            if (m == null) { Debug.LogError("Coroutine '" + name + "' couldn't be started!"); return null; }
            var e = Call(mb, m, arg) as IEnumerator;
            if (e == null) Debug.LogError("Coroutine '" + name + "' couldn't be started!");
            return e;
        }
        internal static void Broadcast(string name, object arg, bool hasArg)
        {
            foreach (var mb in S.behaviours.ToArray())
                if (!mb.m_destroyed && mb.m_awoken) CallMessage(mb, name, arg, hasArg);
        }

        // ---------------- components and lifecycle ----------------
        static readonly Dictionary<Type, Type> s_concrete = new Dictionary<Type, Type>();
        internal static Type Concrete(Type t)
        {
            if (!t.IsAbstract && !t.IsInterface) return t;
            lock (s_concrete)
            {
                if (s_concrete.TryGetValue(t, out var c)) return c;
                Type[] all;
                try { all = t.Assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { all = Array.FindAll(e.Types, x => x != null); }
                var cands = Array.FindAll(all, x => !x.IsAbstract && !x.IsGenericTypeDefinition && t.IsAssignableFrom(x) && x.GetConstructor(Type.EmptyTypes) != null);
                Array.Sort(cands, (a, b) => string.CompareOrdinal(a.Name, b.Name));
                c = cands.Length > 0 ? cands[0] : null;
                s_concrete[t] = c;
                return c;
            }
        }
        internal static Component AddComponent(GameObject go, Type type, bool lifecycle)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type)) throw new ArgumentException("AddComponent: not a component type: " + type);
            if (type == typeof(Transform)) return go.transform;
            Type ct = Concrete(type);
            if (ct == null) throw new ArgumentException("AddComponent: cannot create abstract " + type);
            foreach (RequireComponent rc in ct.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var rt in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (rt != null && go.GetComponent(rt) == null) AddComponent(go, rt, lifecycle);
            var c = NewComponent(ct);
            c.m_go = go;
            go.m_components.Add(c);
            if (c is MonoBehaviour mb)
            {
                if (!go.m_asset) S.behaviours.Add(mb);
                FillBlanks(mb);
                if (lifecycle && !S.suspend && go.activeInHierarchy) Activate(mb);
            }
            return c;
        }
        // A constructor or field initializer that throws is logged, as Unity does, and the component is made without it.
        static Component NewComponent(Type t)
        {
            try { return (Component)Activator.CreateInstance(t, true); }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException ?? e);
                var c = (Component)RuntimeHelpers.GetUninitializedObject(t);
                c.m_id = Object.NewId(); c.m_name = "";
                if (c is Behaviour b) b.m_enabled = true;
                if (c is MonoBehaviour mb) mb.InitFields();
                return c;
            }
        }
        static void Activate(MonoBehaviour mb)
        {
            if (mb.m_destroyed) return;
            if (!mb.m_awoken) { mb.m_awoken = true; CallMessage(mb, "Awake"); }
            if (mb.m_enabled && !mb.m_destroyed && mb.m_go.activeInHierarchy) CallMessage(mb, "OnEnable");
        }
        static void CollectActive(GameObject go, List<MonoBehaviour> into)
        {
            if (!go.m_active || go.m_destroyed) return;
            foreach (var c in go.m_components) if (c is MonoBehaviour mb && !mb.m_destroyed) into.Add(mb);
            foreach (var ch in go.transform.m_children.ToArray()) CollectActive(ch.m_go, into);
        }
        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (S.suspend || go.m_asset) return;
            var list = new List<MonoBehaviour>();
            bool was = go.m_active;
            go.m_active = true;
            CollectActive(go, list);
            go.m_active = was;
            foreach (var mb in list)
            {
                if (nowActive)
                {
                    if (mb.m_go.activeInHierarchy) Activate(mb);
                }
                else
                {
                    if (mb.m_awoken && mb.m_enabled && !mb.m_destroyed) CallMessage(mb, "OnDisable");
                    StopCoroutines(mb, c => true);
                }
            }
        }
        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (S.suspend || mb.m_go == null || !mb.m_go.activeInHierarchy) return;
            if (mb.m_enabled) Activate(mb);
            else if (mb.m_awoken) CallMessage(mb, "OnDisable");
        }

        // Serialized fields that the game's own classes declare, of engine/plug-in component types (and GameObject), are given
        // blank objects (a new child carrying that component), as a scene's wiring would. The plug-ins' own fields are left
        // alone, so blank widgets get no extra children.
        static bool EngineOrPlugin(Type t)
        {
            string asm = t.Assembly.GetName().Name;
            return asm == "UnityEngine" || asm == "Plugins";
        }
        static bool Blankable(Type t)
        {
            return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) && EngineOrPlugin(t);
        }
        internal static bool IsSerialized(FieldInfo f)
        {
            return !f.IsStatic && !f.IsInitOnly && !f.IsNotSerialized && !f.IsLiteral
                && (f.IsPublic || f.IsDefined(typeof(SerializeField), false));
        }
        static void FillBlanks(MonoBehaviour mb)
        {
            // In Unity an unassigned serialized reference stays null. Here it is filled with a new
            // child object carrying the component. Fills started from inside other fills stop
            // three levels deep, so blanks of blanks cannot nest without end.
            if (S.fillDepth >= 3) return;
            S.fillDepth++;
            try
            {
                for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (var f in EngineOrPlugin(t) ? new FieldInfo[0] : t.GetFields(Inst))
                    {
                        if (!IsSerialized(f)) continue;
                        Type ft = f.FieldType;
                        if (ft.IsArray && ft.GetArrayRank() == 1 && Blankable(ft.GetElementType()))
                        {
                            if (f.GetValue(mb) == null) f.SetValue(mb, Array.CreateInstance(ft.GetElementType(), 0));
                        }
                        else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && Blankable(ft.GetGenericArguments()[0]))
                        {
                            if (f.GetValue(mb) == null) f.SetValue(mb, Activator.CreateInstance(ft));
                        }
                        else if (Blankable(ft) && Object.IsNull(f.GetValue(mb) as Object))
                        {
                            Type ct = ft == typeof(GameObject) || ft == typeof(Transform) ? ft : Concrete(ft);
                            if (ct == null) continue;
                            var child = new GameObject(f.Name, mb.m_go.m_asset) { m_blank = true };
                            child.transform.SetParent(mb.transform, false);
                            object v = child;
                            if (ft == typeof(Transform)) v = child.transform;
                            else if (ft != typeof(GameObject))
                            {
                                bool was = S.suspend;
                                S.suspend = false;
                                try { v = AddComponent(child, ct, true); } finally { S.suspend = was; }
                            }
                            f.SetValue(mb, v);
                        }
                    }
            }
            finally { S.fillDepth--; }
        }

        // A script type named like a missing prefab (the game names prefabs after their class): the placeholder carries it.
        static Dictionary<string, Type> s_scriptsByName;
        static int s_asmCount;
        internal static Type ScriptNamed(string name)
        {
            var asms = AppDomain.CurrentDomain.GetAssemblies();
            lock (s_concrete)
            {
                if (s_scriptsByName == null || s_asmCount != asms.Length)
                {
                    s_asmCount = asms.Length;
                    var m = new Dictionary<string, Type>();
                    foreach (var a in asms)
                    {
                        if (a == s_engineAsm || a.IsDynamic || a.GetName().Name.StartsWith("System") || a.GetName().Name.StartsWith("Microsoft")) continue;
                        Type[] ts;
                        try { ts = a.GetTypes(); } catch (ReflectionTypeLoadException e) { ts = Array.FindAll(e.Types, x => x != null); }
                        foreach (var t in ts)
                            if (!t.IsAbstract && !t.IsGenericTypeDefinition && typeof(MonoBehaviour).IsAssignableFrom(t) && !m.ContainsKey(t.FullName)) m[t.FullName] = t;
                    }
                    s_scriptsByName = m;
                }
                return name != null && s_scriptsByName.TryGetValue(name, out var r) ? r : null;
            }
        }

        // ---------------- destroy ----------------
        internal static void Destroy(Object o, float t)
        {
            if (Object.IsNull(o)) return;
            // With no delay, Unity always puts off destruction until after the current Update
            // loop. This stub does that only while a frame is running; outside a frame the object
            // is destroyed at once.
            if (t > 0f) S.pendingDestroy.Add(new KeyValuePair<Object, float>(o, S.time + t));
            else if (S.inFrame) S.pendingDestroy.Add(new KeyValuePair<Object, float>(o, float.NegativeInfinity));
            else DestroyNow(o);
        }
        static void Subtree(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (var ch in go.transform.m_children.ToArray()) Subtree(ch.m_go, into);
        }
        internal static void DestroyNow(Object o)
        {
            if (Object.IsNull(o)) return;
            if (o is GameObject go)
            {
                var all = new List<GameObject>();
                Subtree(go, all);
                if (go.activeInHierarchy)
                    foreach (var g in all)
                        if (g.activeInHierarchy)
                            foreach (var c in g.m_components.ToArray())
                                if (c is MonoBehaviour mb && mb.m_awoken && mb.m_enabled && !mb.m_destroyed) CallMessage(mb, "OnDisable");
                foreach (var g in all)
                    foreach (var c in g.m_components.ToArray())
                        if (c is MonoBehaviour mb && mb.m_awoken && !mb.m_destroyed) CallMessage(mb, "OnDestroy");
                Transform p = go.transform.m_parent;
                if (p != null) p.m_children.Remove(go.transform);
                foreach (var g in all)
                {
                    g.m_destroyed = true;
                    foreach (var c in g.m_components) Kill(c);
                }
                return;
            }
            if (o is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
            if (o is MonoBehaviour b)
            {
                if (b.m_awoken && b.isActiveAndEnabled) CallMessage(b, "OnDisable");
                if (b.m_awoken) CallMessage(b, "OnDestroy");
            }
            if (o is Component comp && comp.m_go != null) comp.m_go.m_components.Remove(comp);
            Kill(o);
        }
        static void Kill(Object o)
        {
            o.m_destroyed = true;
            if (o is MonoBehaviour mb) { StopCoroutines(mb, c => true); mb.m_invokes.Clear(); }
        }

        // ---------------- instantiate ----------------
        internal static Object Instantiate(Object original, Vector3? pos, Quaternion? rot)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null) return original.CloneAsset();
            var map = new Dictionary<Object, Object>();
            var pairs = new List<KeyValuePair<Component, Component>>();
            bool was = S.suspend;
            S.suspend = true;
            GameObject root;
            try
            {
                root = CloneGO(src, null, map, pairs);
                root.m_name = src.m_name + "(Clone)";
                foreach (var p in pairs) CopyFields(p.Key, p.Value, map);
                root.transform.m_lp = pos ?? src.transform.position;
                root.transform.m_lr = rot ?? src.transform.rotation;
            }
            finally { S.suspend = was; }
            if (root.activeInHierarchy) ActivationChanged(root, true);
            return map[original];
        }
        static GameObject CloneGO(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(src.m_name) { layer = src.layer, tag = src.tag };
            go.m_active = src.m_active;
            go.m_blank = src.m_blank;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.m_lp = src.transform.m_lp; go.transform.m_lr = src.transform.m_lr; go.transform.m_ls = src.transform.m_ls;
            if (parent != null) { go.transform.m_parent = parent; parent.m_children.Add(go.transform); }
            foreach (var c in src.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                var n = NewComponent(c.GetType());
                n.m_go = go;
                go.m_components.Add(n);
                if (n is MonoBehaviour mb) S.behaviours.Add(mb);
                map[c] = n;
                pairs.Add(new KeyValuePair<Component, Component>(c, n));
            }
            foreach (var ch in src.transform.m_children.ToArray()) CloneGO(ch.m_go, go.transform, map, pairs);
            return go;
        }
        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                if (t == typeof(Component) || t == typeof(MonoBehaviour) || t == typeof(Transform)) continue;
                bool engine = t.Assembly == s_engineAsm;
                foreach (var f in t.GetFields(Inst))
                {
                    if (f.IsStatic || f.IsLiteral) continue;
                    if (!engine && (!IsSerialized(f) || !Serializable(f.FieldType))) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map, 0));
                }
            }
        }
        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && Serializable(t.GetElementType());
            if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
            if (t.Assembly == s_engineAsm) return t.IsValueType || t.IsSerializable;
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface || t == typeof(object)) return false;
            return t.IsSerializable && t.Assembly != typeof(object).Assembly;
        }
        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            Type t = v.GetType();
            if (t.IsValueType || v is string || v is Delegate || depth > 6) return v;
            if (v is Array a)
            {
                var na = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(t);
                foreach (var e in (IList)v) nl.Add(CopyValue(e, map, depth + 1));
                return nl;
            }
            if (t.IsSerializable && t.Assembly != typeof(object).Assembly)
            {
                object n = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
                for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
                    foreach (var f in b.GetFields(Inst))
                        if (!f.IsStatic && !f.IsLiteral && (b.Assembly == s_engineAsm || (IsSerialized(f) && Serializable(f.FieldType))))
                            f.SetValue(n, CopyValue(f.GetValue(v), map, depth + 1));
                return n;
            }
            return v;
        }

        // ---------------- coroutines and invokes ----------------
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator e, string method)
        {
            if (e == null) return null;
            if (mb.m_destroyed || (mb.m_go != null && !mb.m_go.activeInHierarchy))
            {
                Debug.LogWarning("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { m_owner = mb, m_root = e, m_method = method };
            c.m_stack.Push(e);
            S.coroutines.Add(c);
            Step(c);
            return c;
        }
        internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> which)
        {
            foreach (var c in S.coroutines.ToArray())
                if (c.m_owner == (object)mb && !c.m_done && which(c)) { c.m_done = true; S.coroutines.Remove(c); }
        }
        static void Step(Coroutine c)
        {
            while (!c.m_done)
            {
                IEnumerator top = c.m_stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception ex) { LogException(ex); c.m_done = true; S.coroutines.Remove(c); return; }
                if (c.m_done) return;
                if (!moved)
                {
                    c.m_stack.Pop();
                    if (c.m_stack.Count == 0) { c.m_done = true; S.coroutines.Remove(c); return; }
                    continue;
                }
                object y = top.Current;
                c.m_frame = S.frameCount;
                c.m_on = y;
                if (y is IEnumerator nested) { c.m_stack.Push(nested); continue; }
                if (y is WaitForSeconds w) { c.m_wait = Wait.Seconds; c.m_until = S.time + w.m_seconds; }
                else if (y is WaitForEndOfFrame) c.m_wait = Wait.EndOfFrame;
                else if (y is WaitForFixedUpdate) c.m_wait = Wait.Fixed;
                else if (y is Coroutine co) c.m_wait = co.m_done ? Wait.NextFrame : Wait.Coroutine;
                else if (y is AsyncOperation || y is WWW) c.m_wait = Wait.Until;
                else c.m_wait = Wait.NextFrame;
                return;
            }
        }
        static bool Ready(Coroutine c, Wait phase)
        {
            switch (c.m_wait)
            {
                case Wait.EndOfFrame: return phase == Wait.EndOfFrame;
                case Wait.Fixed: return phase == Wait.Fixed;
            }
            if (phase != Wait.NextFrame || c.m_frame >= S.frameCount) return false;
            switch (c.m_wait)
            {
                case Wait.Seconds: return S.time >= c.m_until;
                case Wait.Coroutine: return ((Coroutine)c.m_on).m_done;
                case Wait.Until: return c.m_on is WWW www ? www.isDone : ((AsyncOperation)c.m_on).isDone;
                default: return true;
            }
        }
        static void Resume(Wait phase)
        {
            foreach (var c in S.coroutines.ToArray())
            {
                if (c.m_done) continue;
                if (c.m_owner.m_destroyed) { c.m_done = true; S.coroutines.Remove(c); continue; }
                if (Ready(c, phase)) Step(c);
            }
        }
        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            mb.m_invokes.Add(new Invocation { method = method, due = S.time + Math.Max(0f, time), repeat = repeat });
        }
        static void RunInvokes()
        {
            foreach (var mb in S.behaviours.ToArray())
            {
                if (mb.m_destroyed || mb.m_invokes.Count == 0) continue;
                foreach (var inv in mb.m_invokes.ToArray())
                {
                    if (inv.due > S.time || !mb.m_invokes.Contains(inv)) continue;
                    if (inv.repeat >= 0f) inv.due = Math.Max(inv.due + inv.repeat, inv.repeat > 0 ? inv.due + inv.repeat : S.time + 1e-4f);
                    else mb.m_invokes.Remove(inv);
                    var m = Pick(Methods(mb.GetType(), inv.method), null, false);
                    if (m == null) Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + inv.method + " couldn't be called.");
                    else Call(mb, m, null);
                    if (mb.m_destroyed) break;
                }
            }
        }

        // ---------------- physics ----------------
        // Bodies move by their velocity (and gravity); overlapping bounds of a trigger and a collider, one of them on a
        // Rigidbody or a CharacterController, send OnTriggerEnter/OnTriggerExit to both objects' scripts.
        static void PhysicsStep(float dt)
        {
            var cols = new List<Collider>();
            foreach (var o in FindObjects(typeof(Component), false))
            {
                // A non-kinematic body only adds gravity to its velocity and moves by it. Unlike
                // Unity's physics, there is no drag and no collision response, so bodies pass
                // through solid colliders.
                if (o is Rigidbody rb && !rb.isKinematic)
                {
                    if (rb.useGravity) rb.velocity += Physics.gravity * dt;
                    if (rb.velocity != Vector3.zero) rb.transform.position += rb.velocity * dt;
                }
                else if (o is Collider c && c.enabled && !(c is MeshCollider)) cols.Add(c);
            }
            // Triggers fire on overlap of axis-aligned bounds rather than the real collider
            // shapes, and mesh colliders are left out. Unlike Unity, only OnTriggerEnter and
            // OnTriggerExit are sent here: there is no OnTriggerStay and no OnCollisionEnter,
            // OnCollisionStay or OnCollisionExit.
            var now = new HashSet<(Collider, Collider)>();
            var bounds = cols.ConvertAll(c => c.bounds);
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    if (!a.isTrigger && !b.isTrigger || a.gameObject == b.gameObject) continue;
                    if (!Moving(a) && !Moving(b)) continue;
                    if (!bounds[i].Intersects(bounds[j])) continue;
                    var key = a.m_id < b.m_id ? (a, b) : (b, a);
                    now.Add(key);
                    if (S.contacts.Contains(key)) continue;
                    SendMessage(a.gameObject, "OnTriggerEnter", b);
                    if (!b.m_destroyed && !a.m_destroyed) SendMessage(b.gameObject, "OnTriggerEnter", a);
                }
            foreach (var k in S.contacts)
                if (!now.Contains(k) && !k.Item1.m_destroyed && !k.Item2.m_destroyed)
                {
                    SendMessage(k.Item1.gameObject, "OnTriggerExit", k.Item2);
                    SendMessage(k.Item2.gameObject, "OnTriggerExit", k.Item1);
                }
            S.contacts = now;
        }
        static bool Moving(Collider c) { return c is CharacterController || c.GetComponentInParent<Rigidbody>() != null; }

        // ---------------- frame loop ----------------
        static bool Runnable(MonoBehaviour mb) { return !mb.m_destroyed && mb.m_started && mb.isActiveAndEnabled; }
        static void RunStarts()
        {
            for (int pass = 0; pass < 4; pass++)
            {
                bool any = false;
                foreach (var mb in S.behaviours.ToArray())
                {
                    if (mb.m_destroyed || mb.m_started || !mb.m_awoken || !mb.isActiveAndEnabled) continue;
                    mb.m_started = true; any = true;
                    CallMessage(mb, "Start");
                }
                if (!any) break;
            }
        }
        static void CallAll(string name)
        {
            foreach (var mb in S.behaviours.ToArray())
            {
                if (!Runnable(mb)) continue;
                var ms = Methods(mb.GetType(), name);
                if (ms.Length > 0) CallMessage(mb, name);
            }
        }
        internal static void Frame(float dt)
        {
            if (S.inFrame) throw new InvalidOperationException("Frame is already running");
            WWW.AwaitNetwork(dt);
            S.inFrame = true;
            try
            {
                S.behaviours.RemoveAll(b => b.m_destroyed);
                S.frameCount++;
                S.unscaledDeltaTime = dt;
                S.deltaTime = dt * S.timeScale;
                S.time += S.deltaTime;
                S.unscaledTime += dt;
                S.realtime += dt;
                S.input.BeginFrame();
                DeliverJavaMessages();
                RunStarts();
                S.fixedAcc += S.deltaTime;
                // At most eight fixed steps run per frame, and a backlog of more than one step is
                // then dropped. Unity instead limits catch-up through Time.maximumDeltaTime. For
                // example, with dt 0.5 and fixedDeltaTime 0.02, eight steps run, 0.34 is left
                // over, and the accumulator is reset to 0.
                for (int i = 0; i < 8 && S.fixedAcc >= S.fixedDeltaTime && S.fixedDeltaTime > 0; i++)
                {
                    S.fixedAcc -= S.fixedDeltaTime;
                    CallAll("FixedUpdate");
                    PhysicsStep(S.fixedDeltaTime);
                    Resume(Wait.Fixed);
                }
                if (S.fixedAcc > S.fixedDeltaTime) S.fixedAcc = 0;
                CallAll("Update");
                RunInvokes();
                Resume(Wait.NextFrame);
                CallAll("LateUpdate");
                Resume(Wait.EndOfFrame);
                foreach (var p in S.pendingDestroy.ToArray())
                    if (p.Value <= S.time) { S.pendingDestroy.Remove(p); DestroyNow(p.Key); }
            }
            finally { S.inFrame = false; }
            // An async load reads its scene in one frame (progress 0.9, where Unity's loader stops before activation)
            // and switches over at the end of the next.
            if (S.pendingOp != null && S.pendingOp.m_progress < 0.9f) S.pendingOp.m_progress = 0.9f;
            else if (S.pendingScene != null)
            {
                string name = S.pendingScene; var op = S.pendingOp;
                S.pendingScene = null; S.pendingOp = null;
                LoadScene(name);
                if (op != null) op.m_done = true;
            }
        }

        // What the Java side sent with UnitySendMessage since the last frame: object name, method, message.
        static void DeliverJavaMessages()
        {
            string[][] messages;
            lock (S.javaMessages) { messages = S.javaMessages.ToArray(); S.javaMessages.Clear(); }
            foreach (var m in messages)
            {
                GameObject go = FindGameObject(m[0]);
                if (go == null || !SendMessage(go, m[1], m[2])) EngineHost.Log("[Engine] UnitySendMessage " + m[0] + "." + m[1] + ": no receiver");
            }
        }

        // ---------------- scenes ----------------
        internal static void RequestScene(string name, AsyncOperation op)
        {
            S.pendingScene = name;
            S.pendingOp = op;
        }
        internal static bool LoadScene(string name)
        {
            // A scene here is only a list of component types. Each type gets its own new root
            // object named after the type; a Camera's object is named "Main Camera" and tagged
            // MainCamera. Unity instead loads the objects saved in the scene file.
            if (name == null || !S.scenes.TryGetValue(name, out var types))
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return false;
            }
            foreach (var go in LiveObjects())
                if (go.transform.m_parent == null && !go.m_dontDestroy && !go.m_destroyed) DestroyNow(go);
            S.pendingDestroy.RemoveAll(p => Object.IsNull(p.Key));
            S.loadedLevelName = name;
            S.loadedLevel = S.sceneOrder.IndexOf(name);
            S.levelLoadTime = S.time;
            var roots = new List<GameObject>();
            S.suspend = true;
            try
            {
                foreach (var t in types)
                {
                    var go = new GameObject(t == typeof(Camera) ? "Main Camera" : t.Name);
                    if (t == typeof(Camera)) go.tag = "MainCamera";
                    AddComponent(go, t, false);
                    roots.Add(go);
                }
            }
            finally { S.suspend = false; }
            foreach (var go in roots) if (!go.m_destroyed && go.activeInHierarchy) ActivationChanged(go, true);
            Debug.Log("[Engine] scene loaded: " + name);
            EngineHost.OnSceneLoaded(name);
            return true;
        }
    }
}
