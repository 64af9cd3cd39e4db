// Stands in for Unity: the types that the scripts use, and Engine, which loads scenes and runs frames.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static Dictionary<string, Action> Scenes = new();
    public static List<GameObject> Objects = new();
    public static string Scene;
    static List<(IEnumerator routine, int wake)> routines = new();
    static int frame;

    public static void Load(string name)
    {
        Objects.Clear();
        routines.Clear();
        Scenes[Scene = name]();
        Send("Start");
    }

    public static void Run(float seconds)
    {
        for (int n = Frames(seconds); n > 0; n--)
        {
            frame++;
            Send("FixedUpdate");
            var due = routines.FindAll(r => r.wake <= frame);
            routines.RemoveAll(due.Contains);
            // Coroutines resume after FixedUpdate and before Update here, while Unity resumes
            // WaitForSeconds after Update.
            due.ForEach(r => Resume(r.routine));
            Send("Update");
        }
    }

    public static void Resume(IEnumerator routine)
    {
        // Only WaitForSeconds may be yielded: yielding null throws InvalidCastException here,
        // whereas Unity waits one frame.
        if (routine.MoveNext()) routines.Add((routine, frame + Frames(((WaitForSeconds)routine.Current).seconds)));
    }

    public static void Call(object target, string method, object[] args) => target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);

    static int Frames(float seconds) => (int)MathF.Round(seconds / 0.02f);
    public static void Send(string method, params object[] args) =>
        Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList().ForEach(c => Call(c, method, args));
}

public class GameObject
{
    public string name, tag;
    public bool activeSelf = true;
    List<Component> components = new();
    public GameObject(string name) { this.name = name; Engine.Objects.Add(this); }
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public IEnumerable<T> GetComponents<T>() => components.OfType<T>();
}

public class Component
{
    public GameObject gameObject;
    public string name => gameObject.name;
    public T GetComponent<T>() => gameObject.GetComponents<T>().FirstOrDefault();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
    public void InvokeRepeating(string method, float time, float repeatRate) => StartCoroutine(Repeat(method, time, repeatRate));

    IEnumerator Repeat(string method, float wait, float repeatRate)
    {
        for (; ; wait = repeatRate)
        {
            yield return new WaitForSeconds(wait);
            Engine.Call(this, method, null);
        }
    }
}

public record WaitForSeconds(float seconds);
public record struct Color(float r, float g, float b) { public static Color red = new(1, 0, 0); }
public class Collider : Component { }
public class Collision { public Collider collider; }
public class Material { public Color color = new(1, 1, 1); }
public class Renderer : Component { public Material material = new(); }

public class Rigidbody : Component { public Vector3 velocity; public void AddForce(Vector3 force) => velocity += force * 0.02f; }
/// <summary>
/// An unset axis gives 0 here, unlike Unity, which throws for an axis not in its input settings;
/// values are also unsmoothed.
/// </summary>
public static class Input { public static Dictionary<string, float> axes = new(); public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName); }
public static class Application { public static bool isPlaying = true; public static void Quit() => isPlaying = false; }

public static class Random
{
    public static Color ColorHSV(float h0, float h1, float s0, float s1, float v0, float v1)
    {
        float h = Range(h0, h1) * 6, s = Range(s0, s1), v = Range(v0, v1);
        float Channel(int n) => v - v * s * Math.Clamp(Math.Min((n + h) % 6, 4 - (n + h) % 6), 0, 1);
        return new(Channel(5), Channel(3), Channel(1));
    }

    static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}
