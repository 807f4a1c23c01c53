/*
 * Checks the log captured by the shared Host to confirm that loading the plug-in wrote its loaded
 * message. It also checks that exactly one prefix sits on each of six game methods, and that each
 * prefix is declared in a type nested inside Plugin.
 */
using System.Linq;
using System.Reflection;
using GameplayEntities;
using HarmonyLib;
using noiseCloneFixes;
using Xunit;

namespace tests;

[Collection("plug-in")]
public class LoadTests(Host host)
{
    [Fact]
    public void AwakeLogsAndPrefixesTheSixGameMethods()
    {
        // The bracketed form comes from ManualLogSource: the level first, then the name taken from
        // the plug-in's BepInPlugin attribute.
        Assert.Contains("[Debug:noiseCloneFixes Plug-In] noiseCloneFixes is loaded", host.Log);
        MethodInfo[] patched =
        {
            typeof(BallEntity).GetMethod(nameof(BallEntity.AddExtraBallVisuals)),
            typeof(CandyPlayerModel).GetMethod(nameof(PlayerModel.SetEntityVisuals)),
            typeof(BagPlayerModel).GetMethod(nameof(PlayerModel.SetEntityVisuals)),
            typeof(GrafPlayerModel).GetMethod(nameof(PlayerModel.SetEntityVisuals)),
            typeof(BossPlayerModel).GetMethod(nameof(PlayerModel.SetEntityVisuals)),
            typeof(JPLELOFJOOH).GetMethod(nameof(JPLELOFJOOH.MHOHIACFLOH)),
        };
        foreach (MethodInfo method in patched)
            Assert.Equal(typeof(Plugin), Harmony.GetPatchInfo(method).Prefixes.Single().PatchMethod.DeclaringType.DeclaringType);
    }
}
