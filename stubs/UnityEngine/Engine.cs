// Stand-in for the Unity engine (UnityEngine assembly): not Unity, only the members the game's code calls.
// The engine loop: scenes, component lifecycle (Awake/OnEnable/Start/Update.../OnDisable/OnDestroy found by
// reflection along the class chain), coroutines, Instantiate, Destroy. Everything runs on the thread
// that calls Host.Step. Frame order: pending scene loads, time and input, Start, FixedUpdate, Update,
// coroutines, LateUpdate, OnGUI, end of frame (WaitForEndOfFrame), destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal sealed class SceneData
    {
        public string name;
        public int buildIndex = -1;
        public int handle;
        public bool isLoaded;
        public readonly List<Transform> roots = new List<Transform>();
    }

    internal static class Engine
    {
        // ---- world ----
        internal static readonly List<SceneData> s_scenes = new List<SceneData>();
        internal static SceneData s_ddol, s_active, s_building;
        static int s_nextHandle;
        internal static readonly Dictionary<string, Action> s_builders = new Dictionary<string, Action>();
        internal static readonly List<string> s_buildOrder = new List<string>();
        static readonly List<KeyValuePair<string, LoadSceneMode>> s_pendingLoads = new List<KeyValuePair<string, LoadSceneMode>>();
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> s_destroyQueue = new List<KeyValuePair<Object, double>>();
        static int s_deferDepth;
        internal enum Phase { Other, Normal, EndOfFrame }
        static Phase s_phase;

        internal static void Reset()
        {
            s_scenes.Clear(); s_ddol = null; s_active = null; s_building = null;
            s_pendingLoads.Clear(); s_behaviours.Clear(); s_coroutines.Clear(); s_destroyQueue.Clear();
            s_deferDepth = 0; s_phase = Phase.Other;
        }

        // ---- scenes ----
        static SceneData NewScene(string name, int buildIndex)
        {
            return new SceneData { name = name, buildIndex = buildIndex, handle = ++s_nextHandle };
        }
        internal static SceneData ActiveScene
        {
            get
            {
                if (s_active == null)
                {
                    s_active = NewScene("Untitled", -1);
                    s_active.isLoaded = true;
                    s_scenes.Add(s_active);
                }
                return s_active;
            }
        }
        internal static SceneData Ddol
        {
            get { if (s_ddol == null) s_ddol = new SceneData { name = "DontDestroyOnLoad", handle = ++s_nextHandle, isLoaded = true }; return s_ddol; }
        }

        internal static void RequestLoad(string name, LoadSceneMode mode)
        {
            if (name == null || !s_builders.ContainsKey(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            s_pendingLoads.Add(new KeyValuePair<string, LoadSceneMode>(name, mode));
        }

        internal static SceneData LoadNow(string name, LoadSceneMode mode)
        {
            Action builder;
            if (name == null || !s_builders.TryGetValue(name, out builder))
                throw new ArgumentException("No scene builder registered for '" + name + "'");
            if (mode == LoadSceneMode.Single)
            {
                foreach (var old in s_scenes.ToArray()) Unload(old);
                s_active = null;
            }
            var sd = NewScene(name, s_buildOrder.IndexOf(name));
            s_scenes.Add(sd);
            if (s_active == null) s_active = sd;
            var prev = s_building;
            s_building = sd;
            s_deferDepth++;
            try { builder(); }
            catch (Exception e) { Debug.LogException(e); }
            finally { s_deferDepth--; s_building = prev; }
            if (s_deferDepth == 0)
                foreach (var root in sd.roots.ToArray()) ActivateTree(root.gameObject);
            sd.isLoaded = true; // as in Unity: once its objects are awake and enabled
            return sd;
        }

        internal static void Unload(SceneData sd)
        {
            foreach (var root in sd.roots.ToArray()) DestroyNow(root.gameObject);
            sd.isLoaded = false;
            s_scenes.Remove(sd);
            if (s_active == sd) s_active = s_scenes.FirstOrDefault();
        }

        static IEnumerable<SceneData> LoadedWithDdol()
        {
            foreach (var s in s_scenes.ToArray()) yield return s;
            if (s_ddol != null) yield return s_ddol;
        }
        internal static IEnumerable<GameObject> ActiveRoots()
        {
            return LoadedWithDdol().SelectMany(s => s.roots.ToArray()).Select(t => t.gameObject).Where(g => !g.m_dead && g.m_activeSelf);
        }
        internal static IEnumerable<GameObject> AllActiveObjects()
        {
            return ActiveRoots().SelectMany(g => g.SelfAndDescendants(false));
        }
        internal static IEnumerable<Object> FindObjectsOfType(Type type)
        {
            if (type == typeof(GameObject)) return AllActiveObjects().ToArray();
            return AllActiveObjects().SelectMany(g => g.Live).Where(c => type.IsInstanceOfType(c)).ToArray();
        }

        static void SetScene(Transform t, SceneData sd)
        {
            t.gameObject.m_scene = sd;
            foreach (var c in t.m_children) SetScene(c, sd);
        }

        internal static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null) return;
            if (go.transform.m_parent != null) { Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects."); return; }
            if (go.m_scene == s_ddol) return;
            go.m_scene?.roots.Remove(go.transform);
            Ddol.roots.Add(go.transform);
            SetScene(go.transform, s_ddol);
        }

        // ---- objects and components ----
        internal static void CreateGameObject(GameObject go)
        {
            var t = new Transform { gameObject = go };
            go.transform = t;
            go.m_components.Add(t);
            var sd = s_building ?? ActiveScene;
            go.m_scene = sd;
            sd.roots.Add(t);
        }

        static void ReplaceTransform(GameObject go, Transform nt)
        {
            var old = go.transform;
            nt.gameObject = go;
            nt.CopyLayoutFrom(old);
            nt.m_parent = old.m_parent;
            nt.m_children.AddRange(old.m_children);
            foreach (var c in nt.m_children) c.m_parent = nt;
            var sib = old.m_parent != null ? old.m_parent.m_children : go.m_scene?.roots;
            if (sib != null) { int i = sib.IndexOf(old); if (i >= 0) sib[i] = nt; }
            go.m_components[go.m_components.IndexOf(old)] = nt;
            go.transform = nt;
            old.m_dead = true;
        }

        internal static bool TypeNameMatches(Type t, string name)
        {
            for (; t != null; t = t.BaseType) if (t.Name == name || t.FullName == name) return true;
            return false;
        }

        static Component CreateRaw(GameObject go, Type type)
        {
            Component c;
            try { c = (Component)Activator.CreateInstance(type, true); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
            c.gameObject = go;
            go.m_components.Add(c);
            var mb = c as MonoBehaviour;
            if (mb != null) s_behaviours.Add(mb);
            return c;
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            if ((object)go == null || go.m_dead) throw new NullReferenceException("AddComponent on a destroyed GameObject");
            if (type == null || !typeof(Component).IsAssignableFrom(type))
            {
                Debug.LogError("AddComponent asking for invalid type " + type);
                return null;
            }
            if (type.IsAbstract || type.ContainsGenericParameters || type.IsInterface)
            {
                Debug.LogError("Cannot add component of type '" + type.Name + "' because it is abstract. Add a concrete type instead.");
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(go.transform is RectTransform))
                {
                    var rt = new RectTransform();
                    ReplaceTransform(go, rt);
                    return rt;
                }
                return null;
            }
            for (var t = type; t != null && t != typeof(Component); t = t.BaseType)
            {
                if (t.IsDefined(typeof(DisallowMultipleComponent), false) && go.Live.Any(c => t.IsInstanceOfType(c)))
                {
                    Debug.LogWarning("The component " + type.Name + " can't be added because " + go.name + " already contains the same component.");
                    return null;
                }
            }
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && go.GetComponent(req) == null && !(req == typeof(Transform)))
                        AddComponent(go, req);
            var comp = CreateRaw(go, type);
            var mbh = comp as MonoBehaviour;
            if (mbh != null && s_deferDepth == 0 && go.activeInHierarchy) Wake(mbh);
            return comp;
        }

        static void Wake(MonoBehaviour mb)
        {
            if (mb.m_dead) return;
            if (!mb.m_awoken)
            {
                mb.m_awoken = true;
                Call(mb, Msg(mb).Awake);
            }
            if (!mb.m_dead && mb.enabled && !mb.m_enableCalled && mb.gameObject.activeInHierarchy)
            {
                mb.m_enableCalled = true;
                Call(mb, Msg(mb).OnEnable);
            }
        }

        internal static void ActivateTree(GameObject go)
        {
            if (go.m_dead || !go.activeInHierarchy) return;
            foreach (var g in go.SelfAndDescendants(false).ToArray())
            {
                foreach (var c in g.m_components.ToArray())
                {
                    var mb = c as MonoBehaviour;
                    if (mb != null && !g.m_dead && g.activeInHierarchy) Wake(mb);
                }
            }
        }

        static void DeactivateTree(GameObject go)
        {
            foreach (var g in go.SelfAndDescendants(true).ToArray())
            {
                foreach (var c in g.m_components.ToArray())
                {
                    var mb = c as MonoBehaviour;
                    if (mb == null || mb.m_dead) continue;
                    StopCoroutines(mb, x => true);
                    if (mb.m_enableCalled)
                    {
                        mb.m_enableCalled = false;
                        Call(mb, Msg(mb).OnDisable);
                    }
                }
            }
        }

        internal static void SetActive(GameObject go, bool value)
        {
            if (go.m_dead || go.m_activeSelf == value) return;
            bool before = go.activeInHierarchy;
            go.m_activeSelf = value;
            bool after = go.activeInHierarchy;
            if (before == after) return;
            if (after) { if (s_deferDepth == 0) ActivateTree(go); }
            else DeactivateTree(go);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (!mb.m_awoken || !mb.gameObject.activeInHierarchy) return;
            if (mb.enabled && !mb.m_enableCalled) { mb.m_enableCalled = true; Call(mb, Msg(mb).OnEnable); }
            else if (!mb.enabled && mb.m_enableCalled) { mb.m_enableCalled = false; Call(mb, Msg(mb).OnDisable); }
        }

        internal static void SetParent(Transform t, Transform p, bool worldPositionStays)
        {
            if (p == t.m_parent || t.m_dead) return;
            if (p != null && p.IsChildOf(t)) { Debug.LogError("Cannot parent a Transform to its own child"); return; }
            var go = t.gameObject;
            Vector3 wp = t.position, ws = t.lossyScale; Quaternion wr = t.rotation;
            bool before = go.activeInHierarchy;
            if (t.m_parent != null) t.m_parent.m_children.Remove(t);
            else go.m_scene?.roots.Remove(t);
            t.m_parent = p;
            if (p != null) { p.m_children.Add(t); SetScene(t, p.gameObject.m_scene); }
            else { var sd = go.m_scene ?? ActiveScene; sd.roots.Add(t); SetScene(t, sd); }
            if (worldPositionStays)
            {
                t.position = wp; t.rotation = wr;
                var ps = p == null ? Vector3.one : p.lossyScale;
                t.m_localScale = new Vector3(ps.x == 0 ? ws.x : ws.x / ps.x, ps.y == 0 ? ws.y : ws.y / ps.y, ps.z == 0 ? ws.z : ws.z / ps.z);
            }
            bool after = go.activeInHierarchy;
            if (before == after) return;
            if (after) { if (s_deferDepth == 0) ActivateTree(go); }
            else DeactivateTree(go);
        }

        // ---- destroy ----
        internal static void QueueDestroy(Object obj, float t)
        {
            s_destroyQueue.Add(new KeyValuePair<Object, double>(obj, t > 0 ? Time.s_time + t : -1));
        }

        static void ProcessDestroys()
        {
            for (int guard = 0; guard < 100; guard++)
            {
                var ready = s_destroyQueue.Where(e => e.Value < 0 || Time.s_time >= e.Value).ToList();
                if (ready.Count == 0) break;
                s_destroyQueue.RemoveAll(e => ready.Contains(e));
                foreach (var e in ready) DestroyNow(e.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.m_dead) return;
            var go = obj as GameObject;
            if (go != null)
            {
                if (go.activeInHierarchy) DeactivateTree(go);
                var all = go.SelfAndDescendants(true).ToArray();
                foreach (var g in all)
                    foreach (var c in g.m_components.ToArray())
                    {
                        var mb = c as MonoBehaviour;
                        if (mb != null && !mb.m_dead) { StopCoroutines(mb, x => true); if (mb.m_awoken) Call(mb, Msg(mb).OnDestroy); }
                    }
                var t = go.transform;
                if (t.m_parent != null) t.m_parent.m_children.Remove(t);
                else go.m_scene?.roots.Remove(t);
                foreach (var g in all)
                {
                    foreach (var c in g.m_components) c.m_dead = true;
                    g.m_dead = true;
                }
                return;
            }
            var comp = obj as Component;
            if (comp != null)
            {
                if (comp is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
                var mb = comp as MonoBehaviour;
                if (mb != null)
                {
                    StopCoroutines(mb, x => true);
                    if (mb.m_enableCalled) { mb.m_enableCalled = false; Call(mb, Msg(mb).OnDisable); }
                    if (mb.m_awoken) Call(mb, Msg(mb).OnDestroy);
                }
                comp.gameObject?.m_components.Remove(comp);
                comp.m_dead = true;
                return;
            }
            obj.m_dead = true;
        }

        // ---- instantiate: copies the object tree; components get the serialized fields (public or [SerializeField])
        // of game types, all fields of engine types; references into the copied tree point at the copies. ----
        internal static Object Instantiate(Object original)
        {
            if ((object)original == null || original.m_dead) throw new ArgumentException("The Object you want to instantiate is null.");
            var srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null) { var a = original.CloneAsset(); a.name = original.name + "(Clone)"; return a; }
            var map = new Dictionary<Object, Object>();
            var pairs = new List<KeyValuePair<Component, Component>>();
            s_deferDepth++;
            GameObject root;
            try
            {
                root = CloneTree(srcGo, null, map, pairs);
                root.name = srcGo.name + "(Clone)";
                foreach (var p in pairs) CopyComponent(p.Key, p.Value, map);
            }
            finally { s_deferDepth--; }
            if (s_deferDepth == 0) ActivateTree(root);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(src.name);
            go.m_activeSelf = src.m_activeSelf;
            go.tag = src.tag;
            if (src.transform is RectTransform) ReplaceTransform(go, new RectTransform());
            go.transform.CopyLayoutFrom(src.transform);
            map[src] = go; map[src.transform] = go.transform;
            if (parent != null) SetParent(go.transform, parent, false);
            foreach (var c in src.Live.ToArray())
            {
                if (c is Transform) continue;
                var c2 = CreateRaw(go, c.GetType());
                if (c2 == null) continue;
                map[c] = c2;
                pairs.Add(new KeyValuePair<Component, Component>(c, c2));
            }
            foreach (var child in src.transform.m_children.ToArray()) CloneTree(child.gameObject, go.transform, map, pairs);
            return go;
        }

        static readonly Assembly s_engineAssembly = typeof(Object).Assembly;

        static void CopyComponent(Component src, Component dst, Dictionary<Object, Object> map)
        {
            var b = src as Behaviour;
            if (b != null) ((Behaviour)dst).m_enabledField = b.m_enabledField;
            CopyFields(src, dst, src.GetType(), map, 0);
        }

        static bool StopType(Type t)
        {
            return t == null || t == typeof(object) || t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Transform);
        }

        static void CopyFields(object src, object dst, Type type, Dictionary<Object, Object> map, int depth)
        {
            for (var t = type; !StopType(t); t = t.BaseType)
            {
                bool engine = t.Assembly == s_engineAssembly;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (!engine)
                    {
                        if (f.IsNotSerialized || f.IsInitOnly) continue;
                        if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                        if (!IsSerializable(f.FieldType)) continue;
                    }
                    bool ok;
                    var v = CopyValue(f.GetValue(src), map, depth, engine, out ok);
                    if (ok) f.SetValue(dst, v);
                }
            }
        }

        static bool IsSerializable(Type ft)
        {
            if (ft.IsPrimitive || ft.IsEnum || ft == typeof(string) || ft == typeof(decimal)) return true;
            if (typeof(Object).IsAssignableFrom(ft)) return true;
            if (typeof(Delegate).IsAssignableFrom(ft) || ft.IsInterface || ft.IsAbstract || ft.IsPointer) return false;
            if (ft.IsArray) return ft.GetArrayRank() == 1 && !ft.GetElementType().IsArray && IsSerializable(ft.GetElementType());
            if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(ft.GetGenericArguments()[0]);
            if (ft.Assembly == s_engineAssembly) return true;
            return (ft.Attributes & TypeAttributes.Serializable) != 0 && !ft.IsGenericTypeDefinition;
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, int depth, bool engine, out bool ok)
        {
            ok = true;
            if (v == null) return null;
            var o = v as Object;
            if (o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            var vt = v.GetType();
            if (vt.IsPrimitive || vt.IsEnum || v is string || v is decimal) return v;
            if (v is Delegate) { ok = false; return null; }
            if (depth > 10) { ok = false; return null; }
            if (vt.IsArray)
            {
                var arr = (Array)v;
                var na = Array.CreateInstance(vt.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) { bool eok; var e = CopyValue(arr.GetValue(i), map, depth + 1, engine, out eok); if (eok) na.SetValue(e, i); }
                return na;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(vt);
                foreach (var e in (IList)v) { bool eok; var x = CopyValue(e, map, depth + 1, engine, out eok); if (eok) nl.Add(x); }
                return nl;
            }
            bool deep = vt.Assembly == s_engineAssembly || (vt.Attributes & TypeAttributes.Serializable) != 0;
            if (!deep || vt.Namespace != null && vt.Namespace.StartsWith("System")) { if (engine) return v; ok = false; return null; }
            object copy;
            if (vt.IsValueType) copy = RuntimeHelpers.GetUninitializedObject(vt);
            else if (vt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null) copy = Activator.CreateInstance(vt, true);
            else copy = RuntimeHelpers.GetUninitializedObject(vt);
            if (vt.IsValueType) { CopyAllFields(v, copy, vt, map, depth + 1); return copy; }
            CopyFields(v, copy, vt, map, depth + 1);
            return copy;
        }

        static void CopyAllFields(object src, object dst, Type vt, Dictionary<Object, Object> map, int depth)
        {
            foreach (var f in vt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                bool ok; var v = CopyValue(f.GetValue(src), map, depth, true, out ok);
                if (ok) f.SetValue(dst, v);
            }
        }

        // ---- messages ----
        internal sealed class Messages
        {
            public MethodInfo Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnGUI, OnDisable, OnDestroy, OnApplicationPause;
        }
        static readonly Dictionary<Type, Messages> s_messages = new Dictionary<Type, Messages>();
        static readonly Type[] s_bool = { typeof(bool) };

        static MethodInfo FindMessage(Type type, string name, Type[] sig)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                var m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, sig, null);
                if (m != null && !m.IsAbstract && !m.ContainsGenericParameters) return m;
            }
            return null;
        }
        internal static Messages Msg(MonoBehaviour mb)
        {
            var type = mb.GetType();
            Messages m;
            if (s_messages.TryGetValue(type, out m)) return m;
            var e = Type.EmptyTypes;
            m = new Messages
            {
                Awake = FindMessage(type, "Awake", e),
                OnEnable = FindMessage(type, "OnEnable", e),
                Start = FindMessage(type, "Start", e),
                FixedUpdate = FindMessage(type, "FixedUpdate", e),
                Update = FindMessage(type, "Update", e),
                LateUpdate = FindMessage(type, "LateUpdate", e),
                OnGUI = FindMessage(type, "OnGUI", e),
                OnDisable = FindMessage(type, "OnDisable", e),
                OnDestroy = FindMessage(type, "OnDestroy", e),
                OnApplicationPause = FindMessage(type, "OnApplicationPause", s_bool),
            };
            s_messages[type] = m;
            return m;
        }

        internal static object Call(MonoBehaviour mb, MethodInfo m, params object[] args)
        {
            if (m == null) return null;
            try { return m.Invoke(mb, args.Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            var c = new Coroutine { m_owner = mb };
            c.m_stack.Push(routine);
            s_coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour mb, Func<Coroutine, bool> pred)
        {
            foreach (var c in s_coroutines.ToArray())
                if (c.m_owner == (object)mb && !c.m_done && pred(c)) { c.m_done = true; s_coroutines.Remove(c); }
        }

        static void Advance(Coroutine c)
        {
            while (!c.m_done)
            {
                var top = c.m_stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(c); return; }
                if (c.m_done) return;
                if (!more)
                {
                    c.m_stack.Pop();
                    if (c.m_stack.Count == 0) { Finish(c); return; }
                    continue;
                }
                var y = top.Current;
                c.m_waitFrame = Time.frameCount;
                c.m_waitPhase = s_phase;
                c.m_wait = y;
                if (y == null) { c.m_kind = WaitKind.NextFrame; return; }
                if (y is WaitForEndOfFrame) { c.m_kind = WaitKind.EndOfFrame; return; }
                var ws = y as WaitForSeconds;
                if (ws != null) { c.m_kind = WaitKind.Seconds; c.m_until = Time.s_time + ws.m_Seconds; return; }
                var co = y as Coroutine;
                if (co != null) { if (co.m_done) continue; c.m_kind = WaitKind.Coroutine; return; }
                if (y is CustomYieldInstruction) { c.m_kind = WaitKind.Custom; return; }
                var nested = y as IEnumerator;
                if (nested != null) { c.m_stack.Push(nested); continue; }
                c.m_kind = WaitKind.NextFrame;
                return;
            }
        }

        // A coroutine waiting on the finished one resumes at once, as in Unity.
        static void Finish(Coroutine c)
        {
            c.m_done = true;
            s_coroutines.Remove(c);
            foreach (var w in s_coroutines.ToArray())
                if (!w.m_done && w.m_kind == WaitKind.Coroutine && w.m_wait == c && !w.m_owner.m_dead && w.m_owner.gameObject.activeInHierarchy)
                    Advance(w);
        }

        static bool Ready(Coroutine c, Phase phase)
        {
            switch (c.m_kind)
            {
                case WaitKind.NextFrame: return phase == Phase.Normal && Time.frameCount > c.m_waitFrame;
                case WaitKind.Seconds: return phase == Phase.Normal && Time.frameCount > c.m_waitFrame && Time.s_time >= c.m_until - 1e-9;
                case WaitKind.Coroutine: return phase == Phase.Normal && ((Coroutine)c.m_wait).m_done;
                case WaitKind.Custom: return phase == Phase.Normal && Time.frameCount > c.m_waitFrame && !((CustomYieldInstruction)c.m_wait).keepWaiting;
                case WaitKind.EndOfFrame: return phase == Phase.EndOfFrame && (Time.frameCount > c.m_waitFrame || c.m_waitPhase != Phase.EndOfFrame);
            }
            return false;
        }

        static void ResumeCoroutines(Phase phase)
        {
            s_phase = phase;
            foreach (var c in s_coroutines.ToArray())
            {
                if (c.m_done) continue;
                var mb = c.m_owner;
                if (mb.m_dead || !mb.gameObject.activeInHierarchy) { Finish(c); continue; }
                if (!Ready(c, phase)) continue;
                Advance(c);
            }
        }

        // ---- the frame ----
        static void ForEachActive(Func<Messages, MethodInfo> pick)
        {
            int n = s_behaviours.Count;
            for (int i = 0; i < n && i < s_behaviours.Count; i++)
            {
                var mb = s_behaviours[i];
                if (mb.m_dead || !mb.m_started || !mb.isActiveAndEnabled) continue;
                var m = pick(Msg(mb));
                if (m != null) Call(mb, m);
            }
        }

        static void RunStarts()
        {
            for (int i = 0; i < s_behaviours.Count; i++)
            {
                var mb = s_behaviours[i];
                if (mb.m_dead || mb.m_started || !mb.m_awoken || !mb.isActiveAndEnabled) continue;
                mb.m_started = true;
                var start = Msg(mb).Start;
                var r = Call(mb, start) as IEnumerator;
                if (r != null && !mb.m_dead && mb.gameObject.activeInHierarchy) StartCoroutine(mb, r);
            }
        }

        internal static void Step()
        {
            s_phase = Phase.Other;
            if (s_pendingLoads.Count > 0)
            {
                var loads = s_pendingLoads.ToArray();
                s_pendingLoads.Clear();
                foreach (var l in loads) LoadNow(l.Key, l.Value);
            }
            Time.Advance();
            Input.BeginFrame();
            RunStarts();
            if (Time.timeScale > 0) ForEachActive(m => m.FixedUpdate);
            ForEachActive(m => m.Update);
            ResumeCoroutines(Phase.Normal);
            s_phase = Phase.Other;
            ForEachActive(m => m.LateUpdate);
            Host.GuiShown.Clear();
            GUI.s_pressing = GUI.s_pressed;
            GUI.s_pressed = null;
            ForEachActive(m => m.OnGUI);
            ResumeCoroutines(Phase.EndOfFrame);
            s_phase = Phase.Other;
            ProcessDestroys();
            s_behaviours.RemoveAll(b => b.m_dead);
        }

        internal static void SendToAll(Func<Messages, MethodInfo> pick, params object[] args)
        {
            foreach (var mb in s_behaviours.ToArray())
            {
                if (mb.m_dead || !mb.m_awoken || !mb.isActiveAndEnabled) continue;
                var m = pick(Msg(mb));
                if (m != null) Call(mb, m, args);
            }
        }
    }
}
