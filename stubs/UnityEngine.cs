// A plain stand-in for the Unity engine: only what the scripts in src/, the start and the tests
// call, each keeping what it did where it can be read back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 operator -(Vector3 v) => new(-v.x, -v.y, -v.z);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public override string ToString() => $"({x}, {y}, {z})";
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component { public Vector3 forward = new Vector3(0, 0, 1); }

public class Collider : Component { }

public class AudioSource : Component
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public class Rigidbody : Component
{
    // The sum of the forces given: no physics step spends them here.
    public Vector3 force;
    public void AddForce(Vector3 f) => force = new Vector3(force.x + f.x, force.y + f.y, force.z + f.z);
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
}

public class GameObject
{
    public string name, tag = "Untagged";
    public bool activeSelf = true;
    public readonly Transform transform;
    internal readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        Engine.objects.Add(this);
        transform = AddComponent<Transform>();
    }

    public GameObject gameObject => this;
    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    public Component AddComponent(Type type)
    {
        var component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
    public static GameObject Find(string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);
}

public static class Application
{
    public static string loadedLevelName;

    // There are no scene files: loading a level records its name.
    public static void LoadLevel(string name) => loadedLevelName = name;
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Input { public static bool anyKey; }

public static class Random
{
    public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
}

public class WaitForSeconds
{
    public readonly float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

// The engine's own part, for the start and the tests: the scene, messages by name, and a clock.
public static class Engine
{
    internal static readonly List<GameObject> objects = new();
    static readonly List<(float at, IEnumerator routine)> waiting = new();
    static float time;

    public static void Reset()
    {
        objects.Clear();
        waiting.Clear();
        time = 0;
        Application.loadedLevelName = null;
        Input.anyKey = false;
    }

    // Calls the named method of each script, private or not, as the engine does.
    public static void Send(GameObject target, string message, Collider other = null)
    {
        foreach (var script in target.components.OfType<MonoBehaviour>())
        {
            var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var args = method?.GetParameters().Length == 1 ? new object[] { other } : null;
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    internal static void Run(IEnumerator routine)
    {
        if (routine.MoveNext())
            waiting.Add((time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
    }

    // Lets seconds pass, resuming each coroutine, in order, at the moment its wait is over.
    public static void Wait(float seconds)
    {
        float end = time + seconds;
        while (waiting.Count > 0 && waiting.MinBy(w => w.at) is var next && next.at <= end)
        {
            waiting.Remove(next);
            time = next.at;
            Run(next.routine);
        }
        time = end;
    }
}
