// Stand-in for the game's player models of Candy, Bag, Graf and Boss.
using System;
using System.Linq;
using UnityEngine;

namespace GameplayEntities;

public class CandyPlayerModel : PlayerModel
{
    public Transform tauntHatTf;
    public Transform hatTf;
    public Transform jaw1Tf;
    public Transform jaw2Tf;
    public Transform jaw3Tf;
    public Transform jaw4Tf;

    public override void SetEntityVisuals()
    {
        base.SetEntityVisuals();
    }
}

public class BagPlayerModel : PlayerModel
{
    public Renderer mainOutlineRenderer;

    public override void SetEntityVisuals()
    {
        base.SetEntityVisuals();
    }
}

public class GrafPlayerModel : PlayerModel
{
    public Color32[] outfitEffectColors = Enumerable.Range(0, Enum.GetValues(typeof(CharacterVariant)).Length).Select(i => new Color32((byte)(i * 12), (byte)(i * 12), (byte)(i * 12), 255)).ToArray();

    public override void SetEntityVisuals()
    {
        base.SetEntityVisuals();
    }
}

public class BossPlayerModel : PlayerModel
{
    public int pxHeight;

    public override void SetEntityVisuals()
    {
        base.SetEntityVisuals();
    }
}
