// Plain stand-in for the Unity engine, served by no registry: only what src/, example and tests call.
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 zero => new Vector3(0, 0, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Color
{
    /// <summary>
    /// Both stay all zero here, unlike Unity's red and blue.
    /// </summary>
    public static Color red, blue;
}

public class GameObject
{
    public string tag;
    public Transform transform = new Transform();
    internal List<Component> components = new List<Component>();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        if (component is Collider collider)
            Physics.colliders.Add(collider);
        return component;
    }

    // As the engine calls Start.
    public void SendMessage(string methodName)
    {
        foreach (var component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component { }

public class Transform
{
    public Vector3 position, forward = new Vector3(0, 0, 1);
    /// <summary>
    /// Same as position, since this stub has no parenting; in Unity localPosition is relative to
    /// the parent.
    /// </summary>
    public Vector3 localPosition { get => position; set => position = value; }
}

public class Rigidbody : Component
{
    public Vector3 velocity, force;
    /// <summary>
    /// Only sums the pushes in force; velocity and position never change, whereas Unity applies the
    /// force in its physics step.
    /// </summary>
    public void AddForce(Vector3 force) => this.force += force;
}

public class Collider : Component { }

public class Collision { }

public struct Ray
{
    public Vector3 origin, direction;
    public Ray(Vector3 origin, Vector3 direction) => (this.origin, this.direction) = (origin, direction * (1 / direction.magnitude));
}

public struct RaycastHit
{
    public Collider collider;
}

public static class Physics
{
    internal static List<Collider> colliders = new List<Collider>();

    // The nearest collider whose centre lies ahead within maxDistance and 0.5 of the ray.
    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo = default;
        foreach (var collider in colliders)
        {
            Vector3 toCentre = collider.transform.position - ray.origin;
            float along = toCentre.x * ray.direction.x + toCentre.y * ray.direction.y + toCentre.z * ray.direction.z;
            if (along > 0 && along <= maxDistance && (toCentre - ray.direction * along).magnitude <= 0.5f)
            {
                hitInfo.collider = collider;
                maxDistance = along;
            }
        }
        return hitInfo.collider != null;
    }
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
    /// <summary>
    /// Draws nothing, unlike Unity, which shows the ray in the Scene view.
    /// </summary>
    public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
}

// The keyboard: the example fills the axes.
public static class Input
{
    public static Dictionary<string, float> axes = new Dictionary<string, float>();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Random
{
    // Reversed bounds give a value between the two.
    public static int Range(int min, int max) => System.Random.Shared.Next(Math.Min(min, max), Math.Max(min, max));
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
}
