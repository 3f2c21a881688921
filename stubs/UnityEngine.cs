// A plain stand-in for the Unity engine: frames at a fixed 60 a second, input and triggers that the
// host reports, and the few components the scripts call. No rendering, physics or sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public const int fps = 60;
    public static int frame;
    internal static readonly List<GameObject> objects = new();
    internal static readonly HashSet<Component> started = new();
    internal static readonly List<(Component script, string method, int due)> invokes = new();

    // One frame: Start where new, what the host reports (physics, a click), Update on active objects,
    // the due Invokes, then a pending scene load.
    public static void Step(Action report = null)
    {
        frame++;
        var live = objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();
        foreach (var c in live.Where(started.Add)) Send(c, "Start");
        report?.Invoke();
        foreach (var c in live) Send(c, "Update");
        var due = invokes.Where(i => i.due <= frame).ToList();
        invokes.RemoveAll(due.Contains);
        foreach (var i in due) Send(i.script, i.method);
        Input.was = new(Input.held.Keys);
        SceneManagement.SceneManager.Apply();
    }

    internal static void Send(Component c, string method, params object[] args) =>
        c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 forward => new(0, 0, 1);
    /// <summary>
    /// A zero vector gives NaN here; Unity's normalized returns zero for a vector this short.
    /// </summary>
    public Vector3 normalized => this * (1 / MathF.Sqrt(x * x + y * y + z * z));
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
}

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public enum KeyCode { UpArrow }

// The host sets what is held this frame: axes by name, keys by their KeyCode's name.
public static class Input
{
    public static Dictionary<string, float> held = new();
    internal static HashSet<string> was = new();
    public static float GetAxis(string name) => held.GetValueOrDefault(name);
    public static bool GetButtonDown(string name) => held.ContainsKey(name) && !was.Contains(name);
    public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
    public static bool GetKeyUp(KeyCode key) => was.Contains(key.ToString()) && !held.ContainsKey(key.ToString());
}

public static class Application
{
    public static bool hasQuit;
    public static void Quit()
    {
        hasQuit = true;
        Console.WriteLine("quit");
    }
}

public class SerializeField : Attribute { }

public class GameObject
{
    public string name, tag;
    public bool activeSelf = true;
    public readonly Transform transform = new();
    public readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        Engine.objects.Add(this);
    }

    public static GameObject Find(string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value)
    {
        if (activeSelf != value) Console.WriteLine($"{name} {(value ? "shown" : "hidden")}");
        activeSelf = value;
    }

    public void SendMessage(string method, params object[] args)
    {
        // A component without the method is skipped silently; Unity's SendMessage logs an error
        // when no receiver is found.
        foreach (var c in components) Engine.Send(c, method, args);
    }
}

public class Transform
{
    public Vector3 position, eulerAngles;

    /// <summary>
    /// Only the y angle turns in this stub; Unity's Rotate applies all three.
    /// </summary>
    public void Rotate(float x, float y, float z) => eulerAngles.y += y;

    // Turns the vector about the up axis by the facing.
    public Vector3 TransformDirection(Vector3 v)
    {
        float a = eulerAngles.y * MathF.PI / 180, cos = MathF.Cos(a), sin = MathF.Sin(a);
        return new(v.x * cos + v.z * sin, v.y, v.z * cos - v.x * sin);
    }
}

public class Component
{
    public GameObject gameObject;
    /// <summary>
    /// Engine.Step ignores this flag, so a disabled script still gets Start and Update, which Unity
    /// skips.
    /// </summary>
    public bool enabled = true;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time) =>
        Engine.invokes.Add((this, methodName, Engine.frame + (int)MathF.Round(time * Engine.fps)));
}

public class Collider : Component { }

public class CharacterController : Collider
{
    // Moves by speed, in units a second, for one frame, on the ground.
    public void SimpleMove(Vector3 speed) => transform.position += new Vector3(speed.x, 0, speed.z) * (1f / Engine.fps);
}

public class Animator : Component
{
    readonly Dictionary<string, bool> bools = new();
    public bool GetBool(string name) => bools.GetValueOrDefault(name);

    public void SetBool(string name, bool value)
    {
        if (GetBool(name) != value) Console.WriteLine($"{gameObject.name}: {name} = {value}");
        bools[name] = value;
    }
}

public class AudioClip { public string name; }

public class AudioSource : Component
{
    public readonly List<AudioClip> played = new();

    public void PlayOneShot(AudioClip clip)
    {
        played.Add(clip);
        Console.WriteLine($"{gameObject.name}: plays {clip.name}");
    }
}

public class AudioEchoFilter : Component { public float wetMix; }
