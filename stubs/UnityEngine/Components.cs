// Stands in for the Unity engine: built-in components (renderers, colliders, camera, animation, audio, particles, physics bodies).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Renderer, collider, camera, animation, audio, particle and physics components whose state
    /// lives in fields, with timing read from Time and nothing drawn, simulated or heard.
    /// </summary>
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }

    public class Renderer : Component
    {
        Material[] m_materials = new Material[0];
        public bool enabled { get; set; } = true;
        public bool castShadows { get; set; }
        public bool receiveShadows { get; set; }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool isVisible { get { return enabled && gameObject != null && gameObject.activeInHierarchy; } }
        /// <summary>
        /// A zero-size box at the transform in this stub, unlike Unity, which gives the world
        /// bounds of what is rendered.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public Material sharedMaterial { get { return m_materials.Length > 0 ? m_materials[0] : null; } set { m_materials = new[] { value }; } }
        public Material material
        {
            get
            {
                // Hands back the shared material itself in this stub, unlike Unity, which first
                // replaces it with a copy owned by this renderer.
                if (m_materials.Length == 0 || Object.IsNull(m_materials[0])) m_materials = new[] { new Material((Shader)null) };
                return m_materials[0];
            }
            set { m_materials = new[] { value }; }
        }
        public Material[] sharedMaterials { get { return (Material[])m_materials.Clone(); } set { m_materials = value ?? new Material[0]; } }
        /// <summary>
        /// The array is new but holds the same Material objects, unlike Unity, which instances a
        /// copy of each.
        /// </summary>
        public Material[] materials { get { return (Material[])m_materials.Clone(); } set { m_materials = value ?? new Material[0]; } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh { get; set; } }
    public class LineRenderer : Renderer
    {
        internal Vector3[] m_positions = new Vector3[2];
        internal float m_startWidth = 1, m_endWidth = 1;
        internal Color m_startColor = Color.white, m_endColor = Color.white;
        public bool useWorldSpace { get; set; } = true;
        public void SetVertexCount(int n) { Array.Resize(ref m_positions, n); }
        public void SetPosition(int i, Vector3 p) { if (i >= m_positions.Length) Array.Resize(ref m_positions, i + 1); m_positions[i] = p; }
        public void SetWidth(float start, float end) { m_startWidth = start; m_endWidth = end; }
        public void SetColors(Color start, Color end) { m_startColor = start; m_endColor = end; }
    }
    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        public Mesh mesh { get { return sharedMesh ?? (sharedMesh = new Mesh()); } set { sharedMesh = value; } }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds { get { Vector3 s = Vector3.Scale(size, transform.lossyScale); return new Bounds(transform.TransformPoint(center), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z))); } }
    }
    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public override Bounds bounds { get { return Round(transform, center, radius, radius * 2f); } }
        internal static Bounds Round(Transform t, Vector3 center, float radius, float height)
        {
            Vector3 s = t.lossyScale;
            float r = radius * Math.Max(Math.Abs(s.x), Math.Abs(s.z)) * 2f;
            return new Bounds(t.TransformPoint(center), new Vector3(r, Math.Max(r, height * Math.Abs(s.y)), r));
        }
    }
    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public override Bounds bounds { get { return SphereCollider.Round(transform, center, radius, height); } }
    }
    public class MeshCollider : Collider { public Mesh sharedMesh { get; set; } }
    public class CharacterController : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public override Bounds bounds { get { return SphereCollider.Round(transform, center, radius, height); } }
        public bool isGrounded { get; internal set; }
        public Vector3 velocity { get; internal set; }
        // A downward move stops on the top of a solid (non-trigger) collider under the controller: the ground.
        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 from = transform.position, to = from + motion;
            isGrounded = false;
            if (motion.y < 0f)
                foreach (Collider c in Object.FindObjectsOfType<Collider>())
                {
                    Bounds b = c.bounds;
                    // Only the x extent of a collider is tested, and sideways or upward moves pass
                    // through everything, unlike Unity's full collision sweep.
                    if (c == this || !c.enabled || c.isTrigger || c is CharacterController || to.x < b.min.x || to.x > b.max.x || from.y < b.max.y - 0.001f || to.y > b.max.y) continue;
                    to.y = b.max.y;
                    isGrounded = true;
                }
            transform.position = to;
            velocity = Time.deltaTime > 0 ? (to - from) / Time.deltaTime : Vector3.zero;
            return isGrounded ? CollisionFlags.Below : CollisionFlags.None;
        }
        /// <summary>
        /// Applies no gravity and always returns false, unlike Unity, which adds gravity and
        /// returns whether the controller is grounded.
        /// </summary>
        public bool SimpleMove(Vector3 speed) { Move(speed * Time.deltaTime); return false; }
    }

    public class Rigidbody : Component
    {
        public float mass { get; set; } = 1f;
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float drag { get; set; }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
        /// <summary>
        /// Velocity changes at once and Rigidbody itself never moves the body by it, unlike Unity,
        /// which integrates forces during physics steps.
        /// </summary>
        public void AddForce(Vector3 f, ForceMode mode)
        {
            if (isKinematic) return;
            float m = mass > 0 ? mass : 1f;
            switch (mode)
            {
                case ForceMode.Force: velocity += f / m * Time.fixedDeltaTime; break;
                case ForceMode.Acceleration: velocity += f * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += f / m; break;
                default: velocity += f; break;
            }
        }
        public void MovePosition(Vector3 p) { transform.position = p; }
        public void MoveRotation(Quaternion q) { transform.rotation = q; }
        public void Sleep() { velocity = Vector3.zero; }
        public void WakeUp() { }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (var go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    var c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { return Array.FindAll(FindObjectsOfType<Camera>(), c => c.enabled); } }
        public static int allCamerasCount { get { return allCameras.Length; } }

        float m_aspect = -1f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public int eventMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public RenderTexture targetTexture { get; set; }
        public bool useOcclusionCulling { get; set; } = true;
        public Rect pixelRect
        {
            get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); }
            set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
        }
        public float pixelWidth { get { return pixelRect.width; } }
        public float pixelHeight { get { return pixelRect.height; } }
        public float aspect
        {
            get { if (m_aspect > 0) return m_aspect; Rect p = pixelRect; return p.height > 0 ? p.width / p.height : 1f; }
            set { m_aspect = value; }
        }
        public void ResetAspect() { m_aspect = -1f; }
        public void Render() { }

        Vector2 HalfSize(float dist)
        {
            float h = orthographic ? orthographicSize : dist * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(h * aspect, h);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector2 hs = HalfSize(v.z);
            Transform t = transform;
            return t.position + t.right * ((v.x * 2f - 1f) * hs.x) + t.up * ((v.y * 2f - 1f) * hs.y) + t.forward * v.z;
        }
        public Vector3 WorldToViewportPoint(Vector3 w)
        {
            Transform t = transform;
            Vector3 d = w - t.position;
            float z = Vector3.Dot(d, t.forward);
            Vector2 hs = HalfSize(z);
            float x = hs.x != 0 ? Vector3.Dot(d, t.right) / hs.x : 0, y = hs.y != 0 ? Vector3.Dot(d, t.up) / hs.y : 0;
            return new Vector3((x + 1f) * 0.5f, (y + 1f) * 0.5f, z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 s)
        {
            Rect p = pixelRect;
            return new Vector3(p.width > 0 ? (s.x - p.x) / p.width : 0, p.height > 0 ? (s.y - p.y) / p.height : 0, s.z);
        }
        public Vector3 ViewportToScreenPoint(Vector3 v)
        {
            Rect p = pixelRect;
            return new Vector3(p.x + v.x * p.width, p.y + v.y * p.height, v.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(ScreenToViewportPoint(s)); }
        public Vector3 WorldToScreenPoint(Vector3 w) { return ViewportToScreenPoint(WorldToViewportPoint(w)); }
        public Ray ViewportPointToRay(Vector3 v)
        {
            if (orthographic) return new Ray(ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane)), transform.forward);
            Vector3 o = transform.position;
            return new Ray(o, ViewportToWorldPoint(new Vector3(v.x, v.y, 1f)) - o);
        }
        public Ray ScreenPointToRay(Vector3 s) { return ViewportPointToRay(ScreenToViewportPoint(s)); }
    }

    public class AnimationState : TrackedReference
    {
        internal Animation m_owner;
        internal float m_started = -1f;
        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public float weight { get; set; }
        public bool enabled { get; set; }
        public int layer { get; set; }
        public WrapMode wrapMode { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
        public float normalizedTime { get { return length > 0 ? time / length : 0f; } set { time = value * length; } }
        internal bool playing
        {
            get
            {
                if (m_started < 0) return false;
                if (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever) return true;
                float elapsed = (Time.time - m_started) * Math.Abs(speed);
                return elapsed < length - time || Time.frameCount == m_frame;
            }
        }
        internal int m_frame;
    }
    public class TrackedReference { }

    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> m_states = new List<AnimationState>();
        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool animatePhysics { get; set; }
        public AnimationState this[string name] { get { return State(name, true); } }
        AnimationState State(string name, bool create)
        {
            if (name == null) return null;
            var s = m_states.Find(x => x.name == name);
            if (s == null && create)
            {
                var c = clip != null && clip.name == name ? clip : new AnimationClip { name = name };
                s = new AnimationState { m_owner = this, name = name, clip = c, wrapMode = wrapMode };
                m_states.Add(s);
            }
            return s;
        }
        public void AddClip(AnimationClip c, string newName)
        {
            var s = State(newName, true);
            s.clip = c;
        }
        public void RemoveClip(string name) { m_states.RemoveAll(s => s.name == name); }
        public int GetClipCount() { return m_states.Count + (clip != null && State(clip.name, false) == null ? 1 : 0); }
        public AnimationClip GetClip(string name) { return State(name, false)?.clip; }
        public bool isPlaying { get { return m_states.Exists(s => s.playing); } }
        public bool IsPlaying(string name) { var s = State(name, false); return s != null && s.playing; }
        public bool Play() { return clip != null ? Play(clip.name) : m_states.Count > 0 && Play(m_states[0].name); }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
        /// <summary>
        /// The mode is ignored, every state stops, and an unknown name gets a new empty clip and
        /// true, unlike Unity, which returns false when no such clip exists.
        /// </summary>
        public bool Play(string name, PlayMode mode)
        {
            foreach (var o in m_states) o.m_started = -1f;
            var s = State(name, true);
            s.m_started = Time.time; s.m_frame = Time.frameCount; s.time = 0; s.enabled = true; s.weight = 1f;
            return true;
        }
        /// <summary>
        /// Switches at once with no blend, unlike Unity's fade.
        /// </summary>
        public void CrossFade(string name) { Play(name); }
        public void CrossFade(string name, float fadeLength) { Play(name); }
        public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name); }
        /// <summary>
        /// Starts at once instead of waiting for the current clip to end as in Unity.
        /// </summary>
        public AnimationState PlayQueued(string name) { Play(name); return this[name]; }
        public void Stop() { foreach (var s in m_states) { s.m_started = -1f; s.enabled = false; } }
        public void Stop(string name) { var s = State(name, false); if (s != null) { s.m_started = -1f; s.enabled = false; } }
        public void Rewind() { foreach (var s in m_states) s.time = 0; }
        public void Rewind(string name) { var s = State(name, false); if (s != null) s.time = 0; }
        public void Sample() { }
        public IEnumerator GetEnumerator()
        {
            if (clip != null) State(clip.name, true);
            return m_states.ToArray().GetEnumerator();
        }
    }

    public class AudioSource : Behaviour
    {
        float m_started = -1f;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }
        public bool isPlaying
        {
            get { return m_started >= 0 && (loop || Time.time - m_started < (clip != null ? clip.length : 0f)); }
        }
        public void Play() { m_started = Time.time; }
        public void Play(ulong delay) { Play(); }
        /// <summary>
        /// Does nothing in this stub, so isPlaying stays unchanged.
        /// </summary>
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
        public void Stop() { m_started = -1f; }
        /// <summary>
        /// Acts like Stop here, so a later Play restarts timing, unlike Unity, which keeps the
        /// playback position.
        /// </summary>
        public void Pause() { m_started = -1f; }
        public static void PlayClipAtPoint(AudioClip c, Vector3 p) { }
    }
    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public class ParticleSystem : Component
    {
        float m_started = -1f;
        bool m_paused;
        public float startLifetime { get; set; } = 5f;
        public Color startColor { get; set; } = Color.white;
        public float startSize { get; set; } = 1f;
        public float startSpeed { get; set; } = 5f;
        public float startDelay { get; set; }
        public float duration { get; set; } = 5f;
        public float playbackSpeed { get; set; } = 1f;
        public float time { get; set; }
        public bool loop { get; set; } = true;
        public bool playOnAwake { get; set; } = true;
        public bool enableEmission { get; set; } = true;
        public float emissionRate { get; set; } = 10f;
        public int maxParticles { get; set; } = 1000;
        /// <summary>
        /// Always 0: no particles are spawned, and Clear, Simulate and Emit below do nothing.
        /// </summary>
        public int particleCount { get { return 0; } }
        public bool isPlaying { get { return m_started >= 0 && !m_paused && (loop || Time.time - m_started < duration); } }
        public bool isPaused { get { return m_paused; } }
        public bool isStopped { get { return !isPlaying && !m_paused; } }
        ParticleSystem[] Tree(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this }; }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { foreach (var p in Tree(withChildren)) { p.m_started = Time.time; p.m_paused = false; } }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { foreach (var p in Tree(withChildren)) { p.m_started = -1f; p.m_paused = false; } }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { foreach (var p in Tree(withChildren)) p.m_paused = true; }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { }
        public void Emit(int count) { }
        public bool IsAlive() { return IsAlive(true); }
        public bool IsAlive(bool withChildren)
        {
            foreach (var p in Tree(withChildren))
                if (p.m_started >= 0 && (p.loop || Time.time - p.m_started < p.duration + p.startLifetime)) return true;
            return false;
        }
    }
    public class ParticleRenderer : Renderer { }
    public class ParticleSystemRenderer : Renderer { }
    public class TrailRenderer : Renderer { public float time { get; set; } = 5f; }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
    }
}
