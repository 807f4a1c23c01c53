/*
 * Builds one player model per case through Host.Model and checks the visuals and fields that each
 * model's SetEntityVisuals is expected to add while the plug-in is loaded. The cases pick variants
 * whose model table entries differ: a DLC entry, the Naked variant with material mode 3, and plain
 * ones. Each check therefore traces back to the table and to the skeleton paths built under the
 * main model.
 */
using GameplayEntities;
using UnityEngine;
using Xunit;

namespace tests;

[Collection("plug-in")]
public class PlayerModelTests
{
    /// <summary>
    /// Special03 is a Lair entry for Candy, so its legs come from that bundle, and Naked expects
    /// mode 3.
    /// </summary>
    [Theory]
    [InlineData(CharacterVariant.Special03, 0, "Lair")]
    [InlineData(CharacterVariant.Default, 0, null)]
    [InlineData(CharacterVariant.Naked, 3, null)]
    public void CandyFindsItsHeadBonesAndPicksItsLegModeByVariant(CharacterVariant variant, int mode, string bundle)
    {
        CandyPlayerModel candy = Host.Model<CandyPlayerModel>(Character.Candy, variant);

        AOOJOMIECLD legs = candy.GetVisual("runLegsVisual").model;
        // The legs expect a pixel height of 74 in every case; an entry without DLC leaves the
        // bundle null, so its name reads as null.
        Assert.Equal((74, mode, bundle), (legs.AFPIBJADFLD, (int)legs.mode, legs.EDKLFODCINA?.name));
        // The head bones must be direct children of centerhead, which is where the candy skeleton
        // paths put hat and jaw1 to jaw4.
        Transform centerhead = candy.headTf.Find("centerhead");
        Assert.Equal(new[] { "hat", "jaw1", "jaw2", "jaw3", "jaw4" }, new[] { candy.hatTf.name, candy.jaw1Tf.name, candy.jaw2Tf.name, candy.jaw3Tf.name, candy.jaw4Tf.name });
        Assert.All(new[] { candy.hatTf, candy.jaw1Tf, candy.jaw2Tf, candy.jaw3Tf, candy.jaw4Tf }, bone => Assert.Same(centerhead, bone.parent));
        Assert.Equal("tauntPropbone1", candy.tauntHatTf.name);
    }

    /// <summary>
    /// Special02 and Special04 get their own shadow models, and mode 3 comes only with Naked.
    /// </summary>
    [Theory]
    [InlineData(CharacterVariant.Special02, "shadowMetal", 1)]
    [InlineData(CharacterVariant.Special04, "shadowTengu", 1)]
    [InlineData(CharacterVariant.Naked, "shadow", 3)]
    [InlineData(CharacterVariant.Alt05, "shadow", 1)]
    public void BagPicksItsShadowByVariantAndItsSkinRenderersByName(CharacterVariant variant, string shadow, int mode)
    {
        BagPlayerModel bag = Host.Model<BagPlayerModel>(Character.Bag, variant);

        Visual shadowVisual = bag.GetVisual("shadowVisual");
        Assert.Equal((shadow, mode), (shadowVisual.model.model, (int)shadowVisual.model.mode));
        // The shadow is expected to have no parent at all.
        Assert.Null(shadowVisual.gameObject.transform.parent);
        // The bag skeleton adds a Renderer to mesh1_MainRenderer and mesh1Outline because their
        // names end in Renderer or Outline; since both sit under main, AddBaseVisuals also gathers
        // them into skinRenderers.
        Assert.Equal("mesh1_MainRenderer", bag.GetVisual("main").secondaryRenderer.name);
        Assert.Equal("mesh1Outline", bag.mainOutlineRenderer.name);
        Assert.Contains(bag.GetVisual("main").secondaryRenderer, bag.skinRenderers);
        Assert.Contains(bag.mainOutlineRenderer, bag.skinRenderers);
    }

    /// <summary>
    /// Graf Special03 is a HitNRun entry, so its piece comes from that bundle.
    /// </summary>
    [Theory]
    [InlineData(CharacterVariant.Special03, "pieceModelNurse", 0, "HitNRun")]
    [InlineData(CharacterVariant.Naked, "pieceModel", 3, null)]
    [InlineData(CharacterVariant.Alt07, "pieceModel", 0, null)]
    public void GrafPicksItsPieceByVariantAndColoursItsPaintBlob(CharacterVariant variant, string piece, int mode, string bundle)
    {
        GrafPlayerModel graf = Host.Model<GrafPlayerModel>(Character.Graf, variant);

        AOOJOMIECLD pieceData = graf.GetVisual("pieceVisual").model;
        Assert.Equal((piece, mode, bundle), (pieceData.model, (int)pieceData.mode, pieceData.EDKLFODCINA?.name));
        // The blob colour is picked by the variant's number; in this stub Alt07 is 7, which gives
        // the grey 84, 84, 84 at full alpha.
        Assert.Equal(graf.outfitEffectColors[(int)variant], graf.GetVisual("paintBlobVisual").color);
        // Both the piece and the blob are expected to be detached.
        Assert.Null(graf.GetVisual("pieceVisual").gameObject.transform.parent);
        Assert.Null(graf.GetVisual("paintBlobVisual").gameObject.transform.parent);
    }

    /// <summary>
    /// Naked expects mode 3 and no FNDGCLEDHAD on the main renderer, while Special03 expects mode 0
    /// and the component.
    /// </summary>
    [Theory]
    [InlineData(CharacterVariant.Naked, 3, false)]
    [InlineData(CharacterVariant.Special03, 0, true)]
    public void BossHangsItsFlamesOnItsLegs(CharacterVariant variant, int mode, bool component)
    {
        BossPlayerModel boss = Host.Model<BossPlayerModel>(Character.Boss, variant);

        Transform main = boss.GetVisual("main").gameObject.transform;
        foreach ((string flame, string leg) in new[] { ("boostFlameL", "root/leg1l/leg2l"), ("boostFlameR", "root/leg1r/leg2r") })
        {
            Transform flameTf = boss.GetVisual(flame).gameObject.transform;
            // Each flame must be parented to the lower leg bone that the boss skeleton builds
            // under main.
            Assert.Same(main.Find(leg), flameTf.parent);
            // Vector3 compares field by field here, so the offset must be exactly (-0.5, 0, 0).
            Assert.Equal(Vector3.left * 0.5f, flameTf.localPosition);
            // The stub Quaternion keeps the angles passed to Euler, so this checks the 270 degree
            // turn about z exactly as it was given.
            Assert.Equal(new Vector3(0f, 0f, 270f), flameTf.localRotation.eulerAngles);
            Assert.Equal(mode, (int)boss.GetVisual(flame).model.mode);
        }
        // NEBGBODHHCG passes 40 as the pixel height, falling back to the Default entry when the
        // variant has none, so pxHeight must be 80.
        Assert.Equal(2 * JPLELOFJOOH.NEBGBODHHCG(Character.Boss, variant).AFPIBJADFLD, boss.pxHeight);
        // GetComponent looks only at the main renderer's own object.
        Assert.Equal(component, boss.GetVisual("main").mainRenderer.gameObject.GetComponent<FNDGCLEDHAD>() != null);
    }
}
