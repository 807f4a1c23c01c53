// Stand-in for the Unity engine's Object, Component and Behaviour.
namespace UnityEngine;

public class Object
{
    public virtual string name { get; set; }
}

public class Component : Object
{
    public GameObject gameObject;

    public override string name { get => gameObject.name; set => gameObject.name = value; }
}

public class Behaviour : Component
{
}

public class MonoBehaviour : Behaviour
{
}

public class Renderer : Component
{
}
