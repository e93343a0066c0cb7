// Stand-in for the Unity engine's player loop, with its host side: frames, messages, coroutines, physics, scene loads, taps and drags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameStep = 1f / 60f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static string pendingLevel;
        static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> toAwake = new List<MonoBehaviour>();
        static bool loading;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly HashSet<Tuple<Collider, Collider>> contacts = new HashSet<Tuple<Collider, Collider>>();
        static GameObject pressed;

        /// <summary>Every line logged, as "Log: ...", "Warning: ..." or "Error: ...".</summary>
        public static readonly List<string> log = new List<string>();
        /// <summary>Echo the log to the console as it is written.</summary>
        public static bool echo;

        internal static void Write(string kind, object message)
        {
            var line = kind + ": " + message;
            log.Add(line);
            if (echo) Console.WriteLine(line);
        }

        public static IEnumerable<string> errors { get { return log.Where(l => l.StartsWith("Error: ")); } }

        /// <summary>Empties the world, the saved prefs and what the device recorded: a fresh install.</summary>
        public static void Reset()
        {
            // Destroyed, not only dropped, so that kept runners (GoKit's, the main camera) are made again.
            foreach (var go in objects.ToList()) DestroyNow(go);
            objects.Clear(); destroyQueue.Clear(); toStart.Clear(); toAwake.Clear(); coroutines.Clear(); contacts.Clear();
            AndroidJavaObject.calls.Clear(); InstallCheckPlugin.installed.Clear(); NativeAlertObject.shown.Clear();
            log.Clear(); PlayerPrefs.DeleteAll(); Application.openedURLs.Clear();
            Input.touches = new Touch[0]; Input.acceleration = Vector3.zero; Input.mousePosition = Vector3.zero;
            Time.time = 0; Time.frameCount = 0; pressed = null;
            Application.loadedLevelName = null; pendingLevel = null;
        }

        /// <summary>Loads a scene as the host holds it: build creates its objects and wires their fields, then every
        /// script of the scene wakes (Awake), as the engine does once a scene is read in.</summary>
        public static void Scene(string level, Action build)
        {
            Application.loadedLevelName = level;
            loading = true;
            try { build(); } finally { loading = false; }
            Wake();
        }

        internal static void Wake()
        {
            foreach (var mb in toAwake.ToList())
            {
                if (mb.destroyed || !mb.gameObject.activeInHierarchy) continue;
                toAwake.Remove(mb);
                Invoke(mb, "Awake", null, false);
            }
        }

        /// <summary>An object as a scene holds it: a name, a position, then its scripts (Awake runs as each is added).</summary>
        public static GameObject Create(string name, Vector3 position, params Type[] components)
        {
            var go = new GameObject(name);
            go.transform.position = position;
            foreach (var t in components) go.AddComponent(t);
            return go;
        }

        internal static void Added(Component c)
        {
            var mb = c as MonoBehaviour;
            if (mb == null) return;
            toStart.Add(mb);
            if (loading || !c.gameObject.activeInHierarchy) toAwake.Add(mb);
            else Invoke(mb, "Awake", null, false);
        }

        static MethodInfo Find(Type type, string name, bool withArg)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1).ToList();
                if (ms.Count == 0) continue;
                return ms.FirstOrDefault(m => m.GetParameters().Length == (withArg ? 1 : 0)) ?? ms[0];
            }
            return null;
        }

        /// <summary>Calls a script's method by name; an IEnumerator result starts as a coroutine. Null when it has no such method.</summary>
        internal static object Invoke(MonoBehaviour mb, string name, object arg, bool withArg)
        {
            var m = Find(mb.GetType(), name, withArg);
            if (m == null) return null;
            var ps = m.GetParameters();
            object result;
            try
            {
                result = m.Invoke(mb, ps.Length == 0 ? new object[0] : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            var routine = result as IEnumerator;
            return routine != null ? StartCoroutine(mb, routine) : (object)true;
        }

        internal static void Send(GameObject go, string name, object arg, bool withArg, bool required)
        {
            bool received = false;
            foreach (var mb in go.components.OfType<MonoBehaviour>().Where(c => !c.destroyed).ToList())
                if (Invoke(mb, name, arg, withArg) != null) received = true;
            if (!received && required) Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        /// <summary>Calls an engine callback on every script of the object, logging what it throws as the engine does.</summary>
        static void Callback(GameObject go, string name, object arg)
        {
            try { Send(go, name, arg, arg != null, false); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, startFrame = Time.frameCount };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            try
            {
                while (co.stack.Count > 0)
                {
                    var top = co.stack.Peek();
                    if (!top.MoveNext()) { co.stack.Pop(); continue; }
                    var y = top.Current;
                    var nested = y as IEnumerator;
                    if (nested != null) { co.stack.Push(nested); continue; }
                    co.waitingOn = y;
                    var wait = y as WaitForSeconds;
                    if (wait != null) co.resumeAt = Time.time + wait.seconds;
                    return;
                }
            }
            catch (Exception e) { Debug.LogException(e); }
            co.finished = true;
        }

        static bool Ready(Coroutine co)
        {
            var w = co.waitingOn;
            if (w is WaitForSeconds) return Time.time >= co.resumeAt - 1e-4f;
            var inner = w as Coroutine;
            if (inner != null) return inner.finished;
            return co.startFrame < Time.frameCount || w is WWW;
        }

        static bool Live(Component c) { return !c.destroyed && c.gameObject.activeInHierarchy; }

        /// <summary>One frame: physics, Start, Update, coroutines, then the end-of-frame destroys and scene load.</summary>
        public static void Frame()
        {
            Time.frameCount++;
            Time.time += FrameStep;
            PhysicsStep();
            foreach (var mb in toStart.ToList())
            {
                if (!Live(mb) || !mb.enabled || toAwake.Contains(mb)) continue;
                toStart.Remove(mb);
                try { Invoke(mb, "Start", null, false); } catch (Exception e) { Debug.LogException(e); }
            }
            foreach (var mb in objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()))
            {
                if (!Live(mb) || !mb.enabled || toStart.Contains(mb)) continue;
                try { Invoke(mb, "Update", null, false); } catch (Exception e) { Debug.LogException(e); }
            }
            if (pressed != null && pressed.activeInHierarchy) Callback(pressed, "OnMouseDrag", null);
            foreach (var co in coroutines.ToList())
            {
                if (co.finished || !Live(co.owner)) { co.finished = true; continue; }
                if (Ready(co)) Step(co);
            }
            coroutines.RemoveAll(c => c.finished);
            EndOfFrame();
        }

        public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }
        public static void Seconds(float seconds) { Frames((int)Math.Ceiling(seconds / FrameStep - 1e-3)); }

        static void EndOfFrame()
        {
            foreach (var o in destroyQueue.ToList())
            {
                var go = o as GameObject;
                if (go != null) { foreach (var t in objects.Where(x => x.transform.parent == go.transform).ToList()) destroyQueue.Add(t); DestroyNow(go); }
                else { o.destroyed = true; var c = o as Component; if (c != null) c.gameObject.components.Remove(c); }
            }
            destroyQueue.Clear();
            if (pendingLevel == null) return;
            pendingLevel = null;
            foreach (var go in objects.Where(o => !o.keptOnLoad).ToList()) DestroyNow(go);
        }

        static void DestroyNow(GameObject go)
        {
            Callback(go, "OnDestroy", null);
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
            objects.Remove(go);
        }

        /// <summary>Raises trigger and collision messages from the enabled colliders whose bounds overlap on x and y.</summary>
        static void PhysicsStep()
        {
            var cols = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
            var now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                    if (cols[i].gameObject != cols[j].gameObject && cols[i].bounds.Intersects(cols[j].bounds))
                        now.Add(Tuple.Create(cols[i], cols[j]));
            foreach (var p in now)
            {
                bool trigger = p.Item1.isTrigger || p.Item2.isTrigger;
                bool began = !contacts.Contains(p);
                if (trigger) Contact(p, began ? "OnTriggerEnter" : "OnTriggerStay", false);
                else if (began) Contact(p, "OnCollisionEnter", true);
            }
            foreach (var p in contacts.Where(p => !now.Contains(p)).ToList())
                if (!p.Item1.destroyed && !p.Item2.destroyed) Contact(p, p.Item1.isTrigger || p.Item2.isTrigger ? "OnTriggerExit" : "OnCollisionExit", !(p.Item1.isTrigger || p.Item2.isTrigger));
            contacts.Clear();
            foreach (var p in now) contacts.Add(p);
        }

        static void Contact(Tuple<Collider, Collider> p, string name, bool collision)
        {
            Callback(p.Item1.gameObject, name, collision ? (object)new Collision { collider = p.Item2 } : p.Item2);
            Callback(p.Item2.gameObject, name, collision ? (object)new Collision { collider = p.Item1 } : p.Item1);
        }

        static bool Tappable(GameObject go)
        {
            var c = go.collider;
            return go.activeInHierarchy && c != null && c.enabled;
        }

        /// <summary>The mouse (a finger) over the object, where the camera shows it.</summary>
        static void PointAt(GameObject go)
        {
            var p = Camera.main.WorldToScreenPoint(go.transform.position);
            Input.mousePosition = new Vector3(p.x, p.y, 0);
        }

        /// <summary>A tap on the object: refused (false) unless its collider is enabled; else OnMouseDown and OnMouseUp,
        /// or, for a scene button, the message the button sends to its target (the button itself unless given).</summary>
        public static bool Tap(GameObject go, string message = null, GameObject target = null)
        {
            if (!Tappable(go)) return false;
            PointAt(go);
            if (message != null) { (target ?? go).SendMessage(message); return true; }
            Callback(go, "OnMouseDown", null);
            Callback(go, "OnMouseUp", null);
            return true;
        }

        /// <summary>A tap at a screen point, as the camera's ray takes it: it reaches the nearest enabled collider whose
        /// bounds hold the point (what lies in front covers what lies behind). The object tapped, or null.</summary>
        public static GameObject TapAt(Vector3 point, string message = null)
        {
            var at = Camera.main.ScreenToWorldPoint(point);
            var hit = objects.Where(Tappable).Where(o => o.collider.bounds.Contains(at)).OrderBy(o => o.collider.bounds.center.z).FirstOrDefault();
            if (hit != null) Tap(hit, message);
            return hit;
        }

        /// <summary>Presses the mouse on the object, moves it to the screen point over the given frames (OnMouseDrag each
        /// frame), and releases it.</summary>
        public static bool Drag(GameObject go, Vector3 to, int frames = 10)
        {
            if (!Press(go)) return false;
            var from = Input.mousePosition;
            for (int i = 1; i <= frames; i++)
            {
                Input.mousePosition = Vector3.Lerp(from, new Vector3(to.x, to.y, 0), (float)i / frames);
                Frame();
            }
            Release();
            return true;
        }

        /// <summary>Presses the mouse (a finger) on the object and holds it there, OnMouseDrag each frame, until Release.</summary>
        public static bool Press(GameObject go)
        {
            if (!Tappable(go)) return false;
            PointAt(go);
            pressed = go;
            Callback(go, "OnMouseDown", null);
            return true;
        }

        /// <summary>Lifts the press that Press began: OnMouseUp on its object.</summary>
        public static void Release()
        {
            var go = pressed;
            pressed = null;
            if (go != null) Callback(go, "OnMouseUp", null);
        }

        /// <summary>Sets the fingers on the screen (position, phase, deltaPosition) until the next call.</summary>
        public static void SetTouches(params Touch[] touches) { Input.touches = touches; }

        public static Touch Finger(int id, float x, float y, TouchPhase phase = TouchPhase.Stationary, float dx = 0, float dy = 0)
        {
            return new Touch { fingerId = id, position = new Vector2(x, y), phase = phase, deltaPosition = new Vector2(dx, dy), tapCount = 1 };
        }

        /// <summary>Tilts the device: the accelerometer reads this until changed.</summary>
        public static void Tilt(float x, float y, float z) { Input.acceleration = new Vector3(x, y, z); }
    }
}
