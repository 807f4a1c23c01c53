// Stand-in for BepInEx 5's log source: writes each line to standard output.
using System;

namespace BepInEx.Logging;

public class ManualLogSource
{
    public ManualLogSource(string sourceName)
    {
        SourceName = sourceName;
    }

    public string SourceName { get; }

    public void LogDebug(object data)
    {
        Console.WriteLine($"[Debug:{SourceName}] {data}");
    }

    public void LogInfo(object data)
    {
        Console.WriteLine($"[Info:{SourceName}] {data}");
    }
}
