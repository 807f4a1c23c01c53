// Stand-in for the Unity engine's Transform: parent, children by name and local pose.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component, IEnumerable
{
    private readonly List<Transform> children = new List<Transform>();
    private Transform parentTransform;

    public Vector3 localPosition;
    public Quaternion localRotation;

    public Transform parent
    {
        get => parentTransform;
        // Only relinks the children; Unity's setter also adjusts the local pose so the world pose
        // stays the same.
        set
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }
    }

    public Transform Find(string path)
    {
        Transform found = this;
        foreach (string childName in path.Split('/'))
        {
            found = found.children.Find(child => child.name == childName);
            if (found == null)
                return null;
        }
        return found;
    }

    public IEnumerator GetEnumerator()
    {
        return children.GetEnumerator();
    }
}
