// Stand-in for the Unity engine: the members the scripts call, and the frames that run them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine;

public static class Engine
{
    internal static List<GameObject> scene = new();

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (MonoBehaviour c in scene.Where(o => o.active).ToArray().SelectMany(o => o.components.ToArray()))
        {
            if (!c.started)
            {
                c.started = true;
                c.Call("Start");
            }
            c.Call("Update");
            foreach (var r in c.routines.ToArray())
            {
                if (r.Item2 <= Time.time && c.routines.Remove(r)) c.StartCoroutine(r.Item1);
            }
        }
    }
}

public class GameObject
{
    internal List<MonoBehaviour> components = new();
    internal bool active = true;

    public GameObject() => Engine.scene.Add(this);

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T c = new T { gameObject = this };
        components.Add(c);
        if (active) c.Enable();
        return c;
    }

    /// <summary>
    /// Deactivating calls no OnDisable here, unlike Unity.
    /// </summary>
    public void SetActive(bool value)
    {
        bool shown = value && !active;
        active = value;
        if (shown) components.ForEach(c => c.Enable());
    }
}

public class MonoBehaviour
{
    public GameObject gameObject;
    internal bool awoken, started;
    internal List<(IEnumerator, float)> routines = new();

    /// <summary>
    /// Only non-public methods are found here, whereas Unity calls Awake, Start, Update and
    /// OnEnable whatever their access.
    /// </summary>
    internal void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);

    internal void Enable()
    {
        if (!awoken)
        {
            awoken = true;
            Call("Awake");
        }
        Call("OnEnable");
    }

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext()) routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
    }

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Removal is immediate here, while Unity destroys after the current Update loop.
    /// </summary>
    public static void Destroy(GameObject o) => Engine.scene.Remove(o);
}

public class RectTransform : MonoBehaviour
{
    public Vector3 localScale;
}

public class Texture
{
    public int width, height;
}

public class Texture2D : Texture { }

public class Sprite
{
    /// <summary>
    /// Texture, rect and pivot are ignored here, whereas Unity builds the sprite from them.
    /// </summary>
    public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new();
}

public record struct Rect(float x, float y, float width, float height);

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => new(0, 0, 0);
    public static Vector3 one => new(1, 1, 1);

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
}

public static class Mathf
{
    public static float Min(float a, float b) => Math.Min(a, b);
}

public static class Time
{
    public static float time, deltaTime;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);

    public static void LogError(object message) => Console.WriteLine("Error: " + message);
}

public static class Application
{
    /// <summary>
    /// Unity gives a per-application folder; this gives the working directory.
    /// </summary>
    public static string persistentDataPath => Environment.CurrentDirectory;

    public static void OpenURL(string url) => Console.WriteLine("Open " + url);
}

public class WaitForEndOfFrame { }

public record WaitForSeconds(float seconds);

public static class JsonUtility
{
    private static JsonSerializerOptions options = new() { IncludeFields = true };

    public static string ToJson(object o) => JsonSerializer.Serialize(o, o.GetType(), options);

    public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
}
