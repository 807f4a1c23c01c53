/*
 * Serves as the xUnit collection fixture for the "plug-in" collection; its constructor loads the
 * plug-in once while capturing console output into Log, which LoadTests checks. Capture swaps
 * Console.Out for a buffer around an action and returns what was written, and Model builds a
 * player model the same way the example program does.
 */
using System;
using System.IO;
using GameplayEntities;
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
            // Console.Out is restored in finally, so a failing action does not leave later output
            // going to the buffer.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static T Model<T>(Character character, CharacterVariant variant) where T : PlayerModel, new()
    {
        T model = new GameObject(character.ToString()).AddComponent<T>();
        model.player = new ALDOKEMAOMB(character, variant);
        // Character and variant are set before SetEntityVisuals, which reads them to look up the
        // model table.
        model.character = character;
        model.variant = variant;
        model.SetEntityVisuals();
        return model;
    }
}

[CollectionDefinition("plug-in")]
public class PluginCollection : ICollectionFixture<Host>
{
}
