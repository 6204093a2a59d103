// Stand-in for the Unity engine: game objects that hold components, and nothing drawn.
namespace UnityEngine;
public class Object
{
    public string name;
    /// <summary>
    /// Only a null check, unlike Unity, where a destroyed object also converts to false.
    /// </summary>
    public static implicit operator bool(Object obj) => obj is not null;
}
public class Component : Object
{
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}
public class MonoBehaviour : Component;
public class ScriptableObject : Object;
public class GameObject : Object
{
    readonly List<Component> components = [];
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}
public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
}
