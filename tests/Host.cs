using System;
using System.IO;
using noiseCloneFixes;
using UnityEngine;
using Xunit;

namespace tests;

public class Host
{
    public Host()
    {
        Log = Capture(() => new GameObject("BepInEx_Manager").AddComponent<Plugin>());
    }

    public string Log { get; }

    public static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}

[CollectionDefinition("plug-in")]
public class PluginCollection : ICollectionFixture<Host>
{
}
