// Stand-in for the game's model art: placeholder skeletons, the child paths below each model.
using System.Collections.Generic;
using UnityEngine;

namespace GameplayEntities;

public static class Skeletons
{
    private const string CandyHead = "root/sp1/sp2/sp3/sp4/sp5/neck/head/centerhead/";

    private static readonly Dictionary<string, string[]> paths = new Dictionary<string, string[]>
    {
        ["graf"] = new[] { "root/s1/s2/s3/shldr/arm1r/arm2r/elbowr/arm3r/arm4r/handr/ballHolder", "root/s1/s2/s3/neck/head" },
        ["bag"] = new[] { "root/s1/s2/s3/shldl/arm1l/arm2l/elbowl/arm3l/arm4l/handl/ballHolder", "root/s1/s2/s3/flap/neck", "mesh1_MainRenderer", "mesh1Outline" },
        ["candy"] = new[] { "root/sp1/sp2/sp3/sp4/sp5/shldl/arm1l/elbowl/arm2l/arm3l/handl/ballHolder", CandyHead + "hat", CandyHead + "jaw1", CandyHead + "jaw2", CandyHead + "jaw3", CandyHead + "jaw4", "tauntPropbone1" },
        ["boss"] = new[] { "root/sp1/sp2/sp3/arm1r/arm2r/arm3r/handr/ballHolder", "root/sp1/sp2/sp3/head", "root/leg1l/leg2l", "root/leg1r/leg2r" },
        ["candyBall"] = new[] { "centerhead/hat001" },
        ["candyBallStrait"] = new[] { "centerhead/hat001" }
    };

    public static void Build(Transform model, string modelName)
    {
        if (!paths.TryGetValue(modelName, out string[] modelPaths))
            return;
        foreach (string path in modelPaths)
        {
            Transform parent = model;
            foreach (string childName in path.Split('/'))
                parent = parent.Find(childName) ?? AddChild(parent, childName);
        }
    }

    private static Transform AddChild(Transform parent, string childName)
    {
        GameObject child = new GameObject(childName);
        child.transform.parent = parent;
        if (childName.EndsWith("Renderer") || childName.EndsWith("Outline"))
            child.AddComponent<Renderer>();
        return child.transform;
    }
}
