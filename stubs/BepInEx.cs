// Stand-in for BepInEx 5's plug-in attributes and base class.
using System;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx;

[AttributeUsage(AttributeTargets.Class)]
public class BepInPlugin : Attribute
{
    /// <summary>
    /// This stub keeps only the name; BepInEx also stores guid and version as GUID and Version.
    /// </summary>
    public BepInPlugin(string guid, string name, string version)
    {
        Name = name;
    }

    public string Name { get; }
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class BepInDependency : Attribute
{
    public enum DependencyFlags
    {
        HardDependency = 1,
        SoftDependency = 2
    }

    public BepInDependency(string guid, DependencyFlags flags)
    {
    }
}

[AttributeUsage(AttributeTargets.Class)]
public class BepInProcess : Attribute
{
    public BepInProcess(string processName)
    {
    }
}

public abstract class BaseUnityPlugin : MonoBehaviour
{
    protected BaseUnityPlugin()
    {
        var info = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
        Logger = new ManualLogSource(info.Name);
    }

    protected ManualLogSource Logger { get; }
}
