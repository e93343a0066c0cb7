// Stand-in for the Unity engine's object model: Object, GameObject, Component, MonoBehaviour, Transform and the built-in components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static void Destroy(Object obj) { if (!ReferenceEquals(obj, null)) Engine.destroyQueue.Add(obj); }
        public static void DontDestroyOnLoad(Object obj)
        {
            var c = obj as Component;
            var go = c != null ? c.gameObject : obj as GameObject;
            if (go != null) go.keptOnLoad = true;
        }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        bool activeSelf_ = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            AddComponent<Transform>();
        }

        public bool activeSelf { get { return activeSelf_; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelf_) return false;
                var p = transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }
        public void SetActive(bool value) { activeSelf_ = value; if (value) Engine.Wake(); }
        public GameObject gameObject { get { return this; } }

        public Transform transform { get { return (Transform)components[0]; } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Engine.Added(c);
            return c;
        }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }

        public void SendMessage(string methodName) { Engine.Send(this, methodName, null, false, true); }
        public void SendMessage(string methodName, object value) { Engine.Send(this, methodName, value, true, true); }

        /// <summary>The first active, not destroyed object of that name.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public Collider collider { get { return gameObject.collider; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
    }

    public class Transform : Component
    {
        Vector3 localPosition_;
        Transform parent_;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parent_; }
            set { var p = position; parent_ = value; position = p; }
        }
        public Vector3 localPosition { get { return localPosition_; } set { localPosition_ = value; } }
        public Vector3 position
        {
            // A child's world position is only the parent's position plus its local position.
            // Unlike Unity, the parent's rotation and scale play no part.
            get { return parent_ == null ? localPosition_ : parent_.position + localPosition_; }
            set { localPosition_ = parent_ == null ? value : value - parent_.position; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public override Bounds bounds
        {
            get
            {
                var s = transform.localScale;
                // Scale enters the size but rotation never does, unlike Unity, where a rotated box
                // gets the larger world-axis bounds that enclose it.
                return new Bounds(transform.position + center, new Vector3(size.x * Mathf.Abs(s.x), size.y * Mathf.Abs(s.y), size.z * Mathf.Abs(s.z)));
            }
        }
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        /// <summary>Drawn size in world units (pixels); the host sets it as the sprite would.</summary>
        public Vector3 size = new Vector3(100, 100, 0);
        public Bounds bounds { get { return new Bounds(transform.position, size); } }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>Every clip played, in order, for the host to read.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();
        /// <summary>
        /// isPlaying stays true until Stop or Pause, unlike Unity, where a clip that does not loop
        /// stops playing when it ends.
        /// </summary>
        public void Play() { isPlaying = true; played.Add(clip); }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public class Texture { public int width, height; }
    public class Texture2D : Texture { }

    public class WebCamTexture : Texture
    {
        /// <summary>Cameras of the device: set by the host.</summary>
        public static WebCamDevice[] devices = new WebCamDevice[0];
        /// <summary>Every texture that started playing, for the host to read.</summary>
        public static readonly List<WebCamTexture> played = new List<WebCamTexture>();
        public int requestedFPS;
        public bool isPlaying { get; private set; }
        public WebCamTexture(int requestedWidth, int requestedHeight, int requestedFPS)
        {
            width = requestedWidth; height = requestedHeight; this.requestedFPS = requestedFPS;
        }
        public void Play()
        {
            if (devices.Length == 0) throw new InvalidOperationException("no camera on this device");
            isPlaying = true;
            played.Add(this);
        }
        public void Stop() { isPlaying = false; }
    }

    public struct WebCamDevice
    {
        public string name;
        public WebCamDevice(string name) { this.name = name; }
    }

    public class GUIStyle { }

    public class Camera : Behaviour
    {
        static Camera main_;
        /// <summary>An orthographic camera: one world unit is one pixel, the screen's origin at the world's.</summary>
        public static Camera main
        {
            get
            {
                // A camera is made on first use and kept across loads, unlike Unity, whose
                // Camera.main is null when no camera tagged MainCamera exists.
                if (main_ == null)
                {
                    var go = new GameObject("Main Camera");
                    go.transform.position = new Vector3(0, 0, -10);
                    DontDestroyOnLoad(go);
                    main_ = go.AddComponent<Camera>();
                }
                return main_;
            }
        }
        public Vector3 WorldToScreenPoint(Vector3 p) { return new Vector3(p.x, p.y, p.z - transform.position.z); }
        public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3(p.x, p.y, p.z + transform.position.z); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal float resumeAt;
        internal int startFrame;
        internal bool finished;
    }
}
