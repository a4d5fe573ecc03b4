// A plain stand-in for the Unity engine, with only what this project uses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Numeric = System.Numerics;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    public static float Distance(Vector2 a, Vector2 b) => new Numeric.Vector2(a.x - b.x, a.y - b.y).Length();

    public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta) =>
        current + new Vector2(target.x - current.x, target.y - current.y) * MathF.Min(1, maxDistanceDelta / Distance(current, target));
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public static implicit operator Vector3(Numeric.Vector3 v) => new(v.X, v.Y, v.Z);
    /// <summary>
    /// Prints only x and y, unlike Unity, which shows all three in parentheses.
    /// </summary>
    public override string ToString() => $"{x:F2} {y:F2}";
}

public record struct Quaternion(Numeric.Quaternion value)
{
    public static Quaternion identity => Euler(0, 0, 0);
    const float degree = MathF.PI / 180;

    public static Quaternion Euler(float x, float y, float z) =>
        new Quaternion(Numeric.Quaternion.CreateFromYawPitchRoll(y * degree, x * degree, z * degree));

    public static Vector3 operator *(Quaternion rotation, Vector3 v) => Numeric.Vector3.Transform(new(v.x, v.y, v.z), rotation.value);
}

public static class Time
{
    /// <summary>
    /// Fixed at 0.02 here, unlike Unity, where it is the length of the last frame.
    /// </summary>
    public const float deltaTime = 0.02f;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Input
{
    public static Dictionary<string, float> axes = [];
    public static HashSet<string> buttons = [];
    public static float GetAxisRaw(string name) => axes.GetValueOrDefault(name);
    /// <summary>
    /// True here for every frame the name stays in buttons, unlike Unity, which reports only the
    /// frame the button went down.
    /// </summary>
    public static bool GetButtonDown(string name) => buttons.Contains(name);
}

public class RequireComponent(Type type) : Attribute
{
    public Type type = type;
}

public class Object
{
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        var source = original as GameObject ?? (original as Component).gameObject;
        var copy = (GameObject)source.MemberwiseClone();
        var map = new Dictionary<Object, Object> { [source] = copy };
        copy.components = source.components.ConvertAll(c => (Component)(map[c] = (Object)c.MemberwiseClone()));
        foreach (var (component, field) in copy.components.SelectMany(c => c.GetType().GetFields(Engine.Members), (c, f) => (c, f)))
        {
            if (field.GetValue(component) is Object value && map.TryGetValue(value, out var own))
            {
                field.SetValue(component, own);
            }
        }
        (copy.transform.position, copy.transform.rotation) = (position, rotation);
        Engine.objects.Add(copy);
        return (T)map[original];
    }

    public static void Destroy(Object obj, float t = 0) => Engine.Later(t, () => _ = obj is Component c ? c.gameObject.components.Remove(c) : Engine.objects.Remove((GameObject)obj));
}

public class GameObject : Object
{
    public string tag;
    public List<Component> components = [];
    /// <summary>
    /// A new GameObject stays out of the scene in this stub until Instantiate copies it into
    /// Engine.objects, unlike Unity, which puts it in the active scene at once.
    /// </summary>
    public GameObject() => AddComponent<Transform>();
    public Transform transform => GetComponent<Transform>();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.tag == tag);

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Quaternion localRotation { get => rotation; set => rotation = value; }
    public Vector3 up => rotation * Vector3.up;
    public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
}

public class Rigidbody2D : Component
{
    /// <summary>
    /// Only moves its object here, with no gravity, mass or collision response, unlike Unity's
    /// bodies, which fall under gravity by default.
    /// </summary>
    public Vector2 velocity;
}

// A circle of radius 0.5 about its object.
public class Collider2D : Component
{
    public bool isTrigger;
}

public record Collision2D(GameObject gameObject);

public class MonoBehaviour : Component
{
    public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Later(time, () =>
    {
        if (Engine.objects.Contains(gameObject))
        {
            GetType().GetMethod(methodName, Engine.Members).Invoke(this, null);
            InvokeRepeating(methodName, repeatRate, repeatRate);
        }
    });
}

public static class Engine
{
    public const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    public static List<GameObject> objects = [];
    public static int frame;
    static HashSet<GameObject> started = [];
    static List<(int due, Action run)> timers = [];
    static HashSet<(Collider2D, Collider2D)> touching = [];

    public static void Clear() => (objects, started, timers, touching, frame) = ([], [], [], [], 0);

    public static void Later(float seconds, Action run) => timers.Add((frame + (int)MathF.Round(seconds / Time.deltaTime), run));

    public static void Frame()
    {
        objects.FindAll(started.Add).ForEach(o => Send(o, "Start"));
        var all = objects.ToList();
        all.ForEach(o => Send(o, "FixedUpdate"));
        all.SelectMany(o => o.components.OfType<Rigidbody2D>()).ToList()
            .ForEach(body => body.transform.position = body.velocity * Time.deltaTime + body.transform.position);
        var colliders = all.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
        foreach (var (a, b) in colliders.SelectMany(a => colliders.Where(b => b != a), (a, b) => (a, b)))
        {
            if (Vector2.Distance(a.transform.position, b.transform.position) > 1)
            {
                touching.Remove((a, b));
            }
            else if (touching.Add((a, b)))
            {
                bool trigger = a.isTrigger || b.isTrigger;
                Send(a.gameObject, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? b : new Collision2D(b.gameObject));
            }
        }
        all.ForEach(o => Send(o, "Update"));
        frame++;
        var due = timers.FindAll(t => t.due <= frame);
        timers.RemoveAll(t => t.due <= frame);
        due.ForEach(t => t.run());
    }

    static void Send(GameObject o, string message, params object[] args) =>
        o.components.ForEach(c => c.GetType().GetMethod(message, Members)?.Invoke(c, args));
}
