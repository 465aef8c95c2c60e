// Stand-in for Unity's engine, not Unity itself: the built-in components the game's scripts use.
// Nothing is rendered or heard: each keeps the state that the scripts set and read back.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float farClipPlane = 1000;
        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get { return GameObject.all.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled); }
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// In this stub isPlaying stays true after Play or PlayOneShot until Stop is called,
        /// whereas in Unity it turns false once the clip finishes playing.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { isPlaying = true; }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetTrigger(string name) { parameters[name] = true; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out bool v) && v; }
    }

    public class AnimationState { public float speed = 1; }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public AnimationState this[string name]
        {
            // A name with no state gets a new state with speed 1 in this stub, whereas Unity
            // returns null for a clip the Animation does not hold.
            get { return states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState(); }
        }
    }

    public class Material : Object
    {
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
        public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out Vector2 v) ? v : Vector2.zero; }
    }

    public class Renderer : Component { public Material material = new Material(); }

    public static class RenderSettings { public static Material skybox; }

    public class Sprite : Object { }
    public class Canvas : Behaviour { }
    public class Collider : Component { }
    public class Rigidbody : Component { }
    public class Collision { public GameObject gameObject; }

    /// <summary>No navmesh, no obstacles: while enabled it moves its object straight toward the
    /// destination at speed each frame.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public bool autoBraking = true;
        Vector3? target;
        public Vector3 destination { get { return target ?? transform.position; } set { target = value; pathPending = true; } }
        /// <summary>A new destination's path is found at the agent's next update.</summary>
        public bool pathPending { get; private set; }
        public bool SetDestination(Vector3 target) { destination = target; return true; }
        public float remainingDistance { get { return Vector3.Distance(transform.position, destination); } }
        void Update() { pathPending = false; transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
    }

    /// <summary>The value stays between minValue and maxValue, as in Unity.</summary>
    public class Slider : Behaviour
    {
        float min, max = 1, v;
        public float minValue { get { return min; } set { min = value; this.value = v; } }
        public float maxValue { get { return max; } set { max = value; this.value = v; } }
        public float value { get { return v; } set { v = System.Math.Clamp(value, min, max); } }
    }

    public class Button : Behaviour { public bool interactable = true; }
    public class Image : Behaviour { public Sprite sprite; }
}
