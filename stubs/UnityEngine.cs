// Stand-in for the Unity engine: the members the scripts call, and a frame loop that the host runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public class Object
{
    public string name;
    internal bool dead;

    public static bool operator ==(Object a, Object b) => a is null || a.dead ? b is null || b.dead : ReferenceEquals(a, b);
    public static bool operator !=(Object a, Object b) => !(a == b);

    public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();

    public static T[] FindObjectsOfType<T>() =>
        GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.comps.Prepend<object>(g)).OfType<T>().ToArray();

    /// <summary>
    /// Only GameObject originals work here, and a component original throws an invalid cast; Unity
    /// instead clones that component's GameObject and returns the copied component.
    /// </summary>
    public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)(Object)Clone((GameObject)(Object)original, parent);

    static GameObject Clone(GameObject original, Transform parent)
    {
        GameObject copy = new GameObject(original.name);
        copy.transform.parent = parent;
        copy.SetActive(original.activeSelf);
        // Fields are copied shallowly, so references to objects in the original tree still point
        // there, unlike Unity, which remaps them to the clone.
        copy.comps.AddRange(original.comps.Skip(1).Select(c => c.Copy(copy)));
        foreach (Transform child in original.transform.kids)
            Clone(child.gameObject, copy.transform);
        return copy;
    }

    /// <summary>
    /// Removal happens at once here and only GameObjects are accepted, whereas Unity defers
    /// destruction to the end of the frame and can destroy a single component.
    /// </summary>
    public static void Destroy(Object o)
    {
        GameObject g = (GameObject)o;
        foreach (Transform child in g.transform.kids.ToArray())
            Destroy(child.gameObject);
        g.transform.parent = null;
        g.dead = true;
        g.comps.ForEach(c => c.dead = true);
        GameObject.all.Remove(g);
    }

    public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).keep = true;
}

public class GameObject : Object
{
    internal static List<GameObject> all = new List<GameObject>();
    internal List<Component> comps = new List<Component>();
    internal bool keep;

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        all.Add(this);
    }

    public bool activeSelf { get; private set; } = true;
    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
    public Transform transform => (Transform)comps[0];
    public GameObject gameObject => this;

    /// <summary>
    /// No OnEnable or OnDisable is called here, unlike Unity.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => comps.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        T c = new T { gameObject = this };
        comps.Add(c);
        return c;
    }

    public static GameObject Find(string name) => FindObjectsOfType<GameObject>().FirstOrDefault(g => g.name == name);

    public void SendMessage(string method, object value) => comps.ToList().ForEach(c => c.Call(method, value));
}

public class Component : Object
{
    internal bool awoke, started;
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal Component Copy(GameObject owner)
    {
        Component c = (Component)MemberwiseClone();
        c.gameObject = owner;
        c.awoke = c.started = false;
        return c;
    }

    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform : Component
{
    public Vector3 localScale = Vector3.one, position, eulerAngles;
    internal List<Transform> kids = new List<Transform>();
    Transform p;

    public Transform parent { get => p; set { p?.kids.Remove(this); p = value; p?.kids.Add(this); } }

    public int childCount => kids.Count;
    public Transform GetChild(int index) => kids[index];
}

public class MonoBehaviour : Component
{
    public void Invoke(string method, float time) => Engine.invokes.Add((this, method, Time.time + time));

    public void StartCoroutine(IEnumerator routine)
    {
        Routine r = new Routine { owner = this, steps = routine };
        if (r.Step())
            Engine.routines.Add(r);
    }

    public void StopAllCoroutines() => Engine.routines.RemoveAll(r => r.owner == this);
}

class Routine
{
    internal MonoBehaviour owner;
    internal IEnumerator steps;
    Func<bool> ready;

    internal bool Step()
    {
        if (owner == null)
            return false;
        if (ready != null && !ready())
            return true;
        if (!steps.MoveNext())
            return false;
        ready = (steps.Current as YieldInstruction)?.ready;
        return true;
    }
}

public class YieldInstruction
{
    internal Func<bool> ready;
}

public class WaitForSeconds : YieldInstruction
{
    public WaitForSeconds(float seconds) { float end = Time.time + seconds; ready = () => Time.time >= end; }
}

public class WaitForSecondsRealtime : YieldInstruction
{
    public WaitForSecondsRealtime(float seconds) { float end = Time.realtimeSinceStartup + seconds; ready = () => Time.realtimeSinceStartup >= end; }
}

public class AsyncOperation : YieldInstruction
{
    public bool isDone, allowSceneActivation = true;
    public float progress;
    internal int scene;
    public AsyncOperation() { ready = () => isDone; }
}

public static class Engine
{
    public static bool quit;
    internal static int pending = -1;
    internal static AsyncOperation loading;
    internal static List<Routine> routines = new List<Routine>();
    internal static List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

    public static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 60) && !quit; i++)
            Frame();
    }

    static void Frame()
    {
        Time.time += Time.deltaTime;
        Time.realtimeSinceStartup += 1 / 60f;
        if (loading != null && (loading.progress = Math.Min(0.9f, loading.progress + 0.02f)) >= 0.9f && loading.allowSceneActivation)
        {
            pending = loading.scene;
            loading.isDone = true;
            loading.progress = 1;
            loading = null;
        }
        if (pending >= 0)
        {
            Unload(g => !g.keep);
            int scene = pending;
            pending = -1;
            SceneManagement.SceneManager.scenes[scene]();
        }
        // Awake runs in the next frame here, not as soon as the object is created or loaded as in
        // Unity.
        Each(b => !b.awoke, b => { b.awoke = true; b.Call("Awake"); });
        Each(b => !b.started, b => { b.started = true; b.Call("Start"); });
        Each(b => Time.timeScale > 0, b => b.Call("FixedUpdate"));
        Each(b => true, b => b.Call("Update"));
        foreach (var i in invokes.Where(i => Time.time >= i.time).ToList())
        {
            invokes.Remove(i);
            if (i.owner != null)
                i.owner.Call(i.method);
        }
        foreach (Routine r in routines.ToList())
            if (routines.Contains(r) && !r.Step())
                routines.Remove(r);
    }

    static void Each(Func<MonoBehaviour, bool> which, Action<MonoBehaviour> act)
    {
        foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
            if (b != null && which(b))
                act(b);
    }

    static void Unload(Func<GameObject, bool> which) => GameObject.all.Where(g => g.transform.parent == null && which(g)).ToList().ForEach(Object.Destroy);

    internal static void Quit()
    {
        Unload(g => true);
        routines.Clear();
        invokes.Clear();
        loading = null;
        Time.timeScale = 1;
        quit = true;
    }
}

public static class Time
{
    public static float timeScale = 1, time, realtimeSinceStartup;
    public static float deltaTime => timeScale / 60f;
}

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory and are lost when the process ends, unlike Unity, which saves
    /// them to disk.
    /// </summary>
    static Dictionary<string, int> ints = new Dictionary<string, int>();
    public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int v) ? v : defaultValue;
    public static void SetInt(string key, int value) => ints[key] = value;
    public static void DeleteAll() => ints.Clear();
}

public static class Random
{
    static System.Random random = new System.Random();
    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Mathf
{
    public static int RoundToInt(float f) => (int)Math.Round(f);
    public static float Clamp01(float f) => Math.Clamp(f, 0, 1);

    /// <summary>
    /// There is no maxSpeed limit and no overshoot guard here, unlike Unity's version.
    /// </summary>
    public static float SmoothDamp(float current, float target, ref float velocity, float smoothTime)
    {
        float w = 2 / smoothTime, dt = Time.deltaTime, d = current - target, c = velocity + w * d, e = MathF.Exp(-w * dt);
        velocity = (velocity - w * c * dt) * e;
        return target + (d + c * dt) * e;
    }
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => new Vector3(0, 0, 0);
    public static Vector3 one => new Vector3(1, 1, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
}

public struct Color
{
    public float r, g, b, a;
    public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static Color white => new Color(1, 1, 1);
    /// <summary>
    /// Prints hex such as #FF0000FF here, unlike Unity, which prints RGBA(...) with decimals.
    /// </summary>
    public override string ToString() => "#" + string.Concat(new[] { r, g, b, a }.Select(v => Mathf.RoundToInt(v * 255).ToString("X2")));
}

public struct Color32
{
    public byte r, g, b, a;
    public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
}

public class Sprite : Object { }

public class AudioClip : Object { }

public class SpriteRenderer : Component
{
    public Sprite sprite;
    public Color color = Color.white;
}

public class AudioSource : Component
{
    public AudioClip clip;
    public bool loop;
    public float volume = 1;
    public void Play() { }
    public void PlayOneShot(AudioClip clip) { }
}

public class Collision2D { }

public static class Application
{
    public static void Quit() => Engine.Quit();
    /// <summary>
    /// Only logs the address here instead of opening it.
    /// </summary>
    public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
}

public static class Debug
{
    public static bool isDebugBuild => true;
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Social
{
    public static SocialPlatforms.ISocialPlatform Active;
    public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
}
