// Stand-in for the Unity engine: only what the game's scripts call, and Engine, the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    /// <summary>
    /// Only a null reference gives false here, while in Unity a destroyed object also tests false.
    /// </summary>
    public static implicit operator bool(Object o) => o != null;
    public static Object FindObjectOfType(Type type) => Engine.Components().FirstOrDefault(type.IsInstanceOfType);
    public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    public static void print(object message) => Debug.Log(message);
    public void StartCoroutine(string methodName) => Engine.Step((IEnumerator)Engine.Call(this, methodName));
}

public class GameObject : Object
{
    public string tag;
    public Transform transform;
    public bool activeSelf = true;
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Engine.Scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T GetComponentInChildren<T>() where T : Component => GetComponent<T>() ?? Engine.Scene.Where(g => g.transform.parent == transform).Select(g => g.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

    /// <summary>
    /// Deactivating sends no OnDisable, and only this object's own components get OnEnable, whereas
    /// Unity sends OnDisable and also reaches active children.
    /// </summary>
    public void SetActive(bool value)
    {
        bool enabling = value && !activeSelf;
        activeSelf = value;
        if (enabling)
            SendMessage("OnEnable");
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components.ToList())
            Engine.Call(component, methodName, value);
    }
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 localScale;
}

public class Collider2D : Component { }

public class AudioSource : Behaviour
{
    public void Play() => Debug.Log("playing " + gameObject.name);
}

public record struct Vector3(float x, float y, float z);

public record struct Color(float r, float g, float b)
{
    public static Color gray => new(.5f, .5f, .5f);
}

public record WaitForSeconds(float seconds);

public static class Mathf
{
    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public static class Time
{
    public static float deltaTime;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory for the process, unlike Unity's PlayerPrefs, which saves them to
    /// disk.
    /// </summary>
    static Dictionary<string, int> ints = new();
    public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value) => ints[key] = value;
}

// Frame sends Start once, then Update, then resumes the coroutines whose wait is over.
public static class Engine
{
    public static List<GameObject> Scene = new();
    static HashSet<MonoBehaviour> started = new();
    static List<(IEnumerator routine, float wait)> routines = new();

    public static void NewScene()
    {
        Scene.Clear();
        routines.Clear();
    }

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (var behaviour in Behaviours().Where(started.Add))
            Call(behaviour, "Start");
        foreach (var behaviour in Behaviours())
            Call(behaviour, "Update");
        var due = routines.Select(r => (r.routine, wait: r.wait - deltaTime)).ToList();
        routines = due.Where(r => r.wait > 0).ToList();
        foreach (var r in due.Where(r => r.wait <= 0))
            Step(r.routine);
    }

    /// <summary>
    /// Only each object's own activeSelf counts, so a child of an inactive parent still runs,
    /// whereas Unity goes by activeInHierarchy.
    /// </summary>
    internal static IEnumerable<Component> Components() => Scene.Where(g => g.activeSelf).SelectMany(g => g.components);
    static List<MonoBehaviour> Behaviours() => Components().OfType<MonoBehaviour>().Where(b => b.enabled).ToList();

    internal static void Step(IEnumerator routine)
    {
        if (routine.MoveNext())
            routines.Add((routine, (routine.Current as WaitForSeconds)?.seconds ?? 0));
    }

    internal static object Call(object target, string methodName, object value = null)
    {
        var method = target.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        return method?.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
    }
}
