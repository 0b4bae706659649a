// Stand-in for the Unity engine: the members that src/ and the example call, and a plain loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => default;
    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion
{
    public static Quaternion identity => default;
}

public class PhysicMaterial { }

public record WaitForSeconds(float seconds);

public record Collision(Component collider);

public class Object
{
    /// <summary>
    /// Unlike Unity, the copy is active even when the original is not, and its components are
    /// shallow copies apart from a fresh Transform.
    /// </summary>
    public static Transform Instantiate(Transform original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject();
        foreach (var component in original.gameObject.components.Where(c => c != original))
        {
            var clone = (Component)component.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        copy.transform.position = position;
        return copy.transform;
    }
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public List<Component> components = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform;

    public GameObject()
    {
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SetActive(bool value) => activeSelf = value;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Collider collider => (Collider)GetComponent(typeof(Collider));
    public Component GetComponent(Type type) => gameObject.components.FirstOrDefault(type.IsInstanceOfType);
    public bool CompareTag(string tag) => gameObject.tag == tag;
    internal object Call(string method) => GetType().GetMethod(method)?.Invoke(this, null);
}

public class Transform : Component
{
    public Vector3 position;
}

public class Collider : Component
{
    public PhysicMaterial material;
}

public class Rigidbody : Component
{
    public bool isKinematic;
    public Vector3 velocity;
    /// <summary>
    /// Adds the force straight to velocity, ignoring mass and time step, unlike Unity's default
    /// force mode.
    /// </summary>
    public void AddForce(Vector3 force) => velocity = new(velocity.x + force.x, velocity.y + force.y, velocity.z + force.z);
}

public class MonoBehaviour : Component
{
    static float time;
    static Dictionary<IEnumerator, float> waiting = new();
    bool started;

    public static void StartCoroutine(IEnumerator routine)
    {
        // A null yield throws here, whereas Unity resumes such a coroutine the next frame.
        if (routine.MoveNext())
            waiting[routine] = time + ((WaitForSeconds)routine.Current).seconds;
    }

    // Start once, then FixedUpdate, for each script of an active object; then due coroutines go on.
    public static void Step(float seconds)
    {
        foreach (var script in GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
        {
            if (!script.started && (script.started = true) && script.Call("Start") is IEnumerator routine)
                StartCoroutine(routine);
            script.Call("FixedUpdate");
        }
        time += seconds;
        foreach (var routine in waiting.Where(w => w.Value <= time).Select(w => w.Key).ToList())
        {
            waiting.Remove(routine);
            StartCoroutine(routine);
        }
    }
}
