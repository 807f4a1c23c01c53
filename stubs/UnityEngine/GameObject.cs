// Stand-in for the Unity engine's GameObject: a name, a Transform and attached components.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject : Object
{
    private readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = Attach(new Transform());
    }

    public Transform transform { get; }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = Attach(new T());
        // Only Awake runs, at once; Unity would also call OnEnable and later Start, which this
        // stub never calls.
        typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        return component;
    }

    public T GetComponent<T>() where T : Component
    {
        return components.OfType<T>().FirstOrDefault();
    }

    public T[] GetComponentsInChildren<T>() where T : Component
    {
        return components.OfType<T>().Concat(transform.Cast<Transform>().SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();
    }

    private T Attach<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}
