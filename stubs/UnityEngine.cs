// A plain stand-in for the Unity engine: only the members that the scripts and the start call, and no renderer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    protected static List<GameObject> scene = new List<GameObject>();

    // A field pointing at a component of the original points at the copy's own.
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject("") { tag = original.tag };
        copy.transform.position = position;
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        foreach (var c in copy.components)
        {
            c.gameObject = copy;
            foreach (var f in c.GetType().GetFields())
                if (f.GetValue(c) is Component r && r.gameObject == original)
                    f.SetValue(c, copy.components[original.components.IndexOf(r)]);
        }
        return copy;
    }

    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it after the current frame.
    /// </summary>
    public static void Destroy(GameObject gameObject) => scene.Remove(gameObject);
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new Transform();
    internal List<Component> components = new List<Component>();

    /// <summary>
    /// The name is ignored here, unlike Unity, which keeps it.
    /// </summary>
    public GameObject(string name) => scene.Add(this);

    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.tag == tag).ToArray();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    /// <summary>
    /// Only a non-public method of this component is called and a missing one throws, unlike Unity,
    /// which calls it on every script of the GameObject.
    /// </summary>
    public void SendMessage(string methodName) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
}

public class MonoBehaviour : Component { }

public class Transform
{
    public Vector3 position;

    public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
}

public class Camera : Component
{
    public static Camera main;
    public float orthographicSize = 5;
}

public class TextAsset : Object { public string text; }

public static class Resources
{
    public static T Load<T>(string path) where T : TextAsset
    {
        var file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Assets", "Resources"), path + ".*").FirstOrDefault();
        return file == null ? null : (T)new TextAsset { text = File.ReadAllText(file) };
    }
}

public static class Application
{
    public static event Action quitting;

    public static void Quit() => quitting?.Invoke();
}

public static class Input
{
    public static bool mouseButtonDown, mouseButton;
    public static float scrollWheel;
    public static Vector3 mousePosition;

    /// <summary>
    /// The button number and axis name are ignored, unlike Unity, which reads each separately.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => mouseButtonDown;
    public static bool GetMouseButton(int button) => mouseButton;
    public static float GetAxis(string axisName) => scrollWheel;
}

/// <summary>
/// Fixed here, unlike Unity, where it varies per frame.
/// </summary>
public static class Time { public static float deltaTime = 0.02f; }

public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max); }

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => default;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion { public static Quaternion identity; }

public record struct Color(float r, float g, float b)
{
    public static Color black => new Color(0, 0, 0);
    public static Color green => new Color(0, 1, 0);
}

public class Shader { public static Shader Find(string name) => new Shader(); }

public class Material
{
    public Material(Shader shader) { }
}

public class LineRenderer : Component
{
    Vector3[] positions = new Vector3[2];
    public int sortingOrder;
    public Material material;
    public Color startColor, endColor;
    public float startWidth, endWidth;

    public void SetPosition(int index, Vector3 position) => positions[index] = position;
    public Vector3 GetPosition(int index) => positions[index];
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
    public static void LogError(object message) => Console.Error.WriteLine(message);
}
