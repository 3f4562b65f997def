// A stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class SerializeFieldAttribute : Attribute { }
public struct Vector2 { }
public enum KeyCode { Mouse0 }
public enum CursorLockMode { Locked }
public static class Cursor { public static CursorLockMode lockState; }
public static class Time { public static float deltaTime = 0.02f; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max); }

public static class Input
{
    public static Dictionary<string, float> axes = [];
    /// <summary>
    /// Holds until changed, so GetKeyDown stays true on every frame, unlike Unity, where it is true
    /// only on the frame the key goes down.
    /// </summary>
    public static KeyCode? pressed;
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static float GetAxisRaw(string axisName) => GetAxis(axisName);
    public static bool GetKeyDown(KeyCode key) => pressed == key;
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + -1 * b;
    public static Vector3 operator *(float d, Vector3 a) => new(d * a.x, d * a.y, d * a.z);
    public static Vector3 operator *(Vector3 a, float d) => d * a;
    public Vector3 normalized => this * (1 / MathF.Sqrt(x * x + y * y + z * z));
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

/// <summary>
/// Stores Euler angles as given, so -75 stays -75, whereas Unity reports eulerAngles in the range 0
/// to 360.
/// </summary>
public record struct Quaternion(Vector3 eulerAngles) { public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z)); }

public class Object
{
    public static List<GameObject> scene = [];
    /// <summary>
    /// Removes the object at once, whereas Unity defers destruction to the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => scene.Remove(obj);
    public static Transform Instantiate(Transform original, Vector3 position, Quaternion rotation)
    {
        // Copies only component types (Skip(1) drops the Transform), so field values and children
        // are not cloned, unlike Unity's Instantiate.
        var copy = new GameObject(original.gameObject.name, [.. original.gameObject.components.Skip(1).Select(component => component.GetType())]);
        (copy.transform.position, copy.transform.rotation) = (position, rotation);
        scene.Add(copy);
        return copy.transform;
    }
}

public class GameObject : Object
{
    public string name, tag;
    public List<Component> components;
    public List<GameObject> children = [];
    public Transform transform => (Transform)components[0];
    public GameObject(string name, params Type[] components)
    {
        this.name = name;
        this.components = [new Transform(), .. components.Select(type => (Component)Activator.CreateInstance(type))];
        this.components.ForEach(component => component.gameObject = this);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    public T GetComponentInChildren<T>() => gameObject.children.SelectMany(child => child.components).OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    Vector3 radians => rotation.eulerAngles * (MathF.PI / 180);
    public Vector3 forward => new(MathF.Sin(radians.y) * MathF.Cos(radians.x), -MathF.Sin(radians.x), MathF.Cos(radians.y) * MathF.Cos(radians.x));
    public Vector3 right => new(MathF.Cos(radians.y), 0, -MathF.Sin(radians.y));
}

public class MonoBehaviour : Component { }
public class Camera : Component { }
public class Collider : Component { }
public class Rigidbody : Component { public Vector3 velocity; }
public class Collision { public Collider collider; }
