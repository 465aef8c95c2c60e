// Stand-in for Unity's engine, not Unity itself: the frame loop, life cycle, coroutines, time,
// PlayerPrefs and scene names. Host is no Unity API: it is how the example and the tests play the
// engine's part (advance frames, clear everything).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        const float Frame = 1f / 60;
        internal static double now;
        static int frame;

        class Routine { public MonoBehaviour owner; public IEnumerator body; public double resumeAt; public int frame; }
        static List<Routine> routines = new List<Routine>();
        static List<KeyValuePair<double, Object>> doomed = new List<KeyValuePair<double, Object>>();

        /// <summary>Runs frames of 1/60 s: Awake, Start, Update, then coroutines and timed destroys.</summary>
        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                frame++;
                // Each frame lasts exactly 1/60 s scaled by timeScale, unlike Unity, where
                // deltaTime follows real frame time.
                Time.deltaTime = Frame * Time.timeScale;
                now += Time.deltaTime;
                foreach (Behaviour b in Live())
                    if (!b.awake && b.gameObject.activeInHierarchy) { b.awake = true; Call(b, "Awake"); }
                foreach (Behaviour b in Live())
                    if (b.awake && !b.started && b.isActiveAndEnabled) { b.started = true; Call(b, "Start"); }
                foreach (Behaviour b in Live())
                    if (b.started && b.isActiveAndEnabled) Call(b, "Update");
                foreach (Routine r in routines.ToList())
                    if (r.frame < frame && now >= r.resumeAt) Resume(r);
                foreach (var d in doomed.Where(d => now >= d.Key).ToList()) { doomed.Remove(d); Destroy(d.Value); }
            }
        }

        public static void Seconds(float seconds) { Frames((int)Math.Ceiling(seconds / Frame)); }

        /// <summary>Destroys every object and resets time, PlayerPrefs and the loaded scene.</summary>
        public static void Clear()
        {
            foreach (GameObject g in GameObject.all.ToList()) Destroy(g);
            routines.Clear();
            doomed.Clear();
            now = 0;
            Time.timeScale = 1;
            PlayerPrefs.DeleteAll();
            SceneManagement.SceneManager.LoadScene("");
        }

        static List<Behaviour> Live() { return GameObject.all.SelectMany(g => g.components).OfType<Behaviour>().ToList(); }

        internal static void Call(object target, string method, params object[] args)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;
            target.GetType().GetMethod(method, all)?.Invoke(target, args);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Resume(r);
        }

        static void Resume(Routine r)
        {
            r.frame = frame;
            if (!r.owner || !r.owner.gameObject.activeInHierarchy || !r.body.MoveNext()) { routines.Remove(r); return; }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.resumeAt = now + (wait == null ? 0 : wait.seconds);
        }

        /// <summary>Calls OnDisable on the running behaviours of scope that the change stops.</summary>
        internal static void Change(IEnumerable<Behaviour> scope, Action change)
        {
            List<Behaviour> running = scope.Where(b => b.awake && b.isActiveAndEnabled).ToList();
            change();
            foreach (Behaviour b in running)
                if (!b.isActiveAndEnabled) Call(b, "OnDisable");
        }

        internal static void Destroy(Object obj, float t) { doomed.Add(new KeyValuePair<double, Object>(now + t, obj)); }

        /// <summary>
        /// The object goes at once and OnDestroy is not called, unlike Unity, which calls OnDestroy
        /// and removes the object at the end of the frame.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            Component c = obj as Component;
            if (!obj) return;
            if (go)
            {
                List<GameObject> tree = go.Tree().ToList();
                Change(go.Behaviours(), () =>
                {
                    foreach (GameObject g in tree)
                    {
                        g.destroyed = true;
                        g.components.ForEach(x => x.destroyed = true);
                        GameObject.all.Remove(g);
                    }
                });
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (c)
                Change(new[] { c }.OfType<Behaviour>(), () => { c.destroyed = true; c.gameObject.components.Remove(c); });
            else obj.destroyed = true;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get { return (float)Host.now; } }
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class Random
    {
        static System.Random rng = new System.Random();
        public static int Range(int min, int max) { return rng.Next(min, max); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and Save does nothing, so nothing is kept between runs,
        /// unlike Unity, which stores them on disk.
        /// </summary>
        static Dictionary<string, object> prefs = new Dictionary<string, object>();
        static T Get<T>(string key, T none) { return prefs.TryGetValue(key, out object v) && v is T t ? t : none; }
        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        public static void Save() { }
        public static void DeleteAll() { prefs.Clear(); }
    }

    public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

    public static class Application
    {
        /// <summary>
        /// Always LinuxPlayer here; Unity reports the platform that is running.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    /// <summary>Scenes are not written: loading one records its name and loads no objects.</summary>
    public static class SceneManager
    {
        static Scene active;
        public static void LoadScene(string sceneName) { active.name = sceneName; }
        public static Scene GetActiveScene() { return active; }
    }
}
