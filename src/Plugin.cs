/*
 * Replaces several game methods with Harmony prefixes that rebuild the visuals themselves and
 * return false, so the original methods never run. Awake stores the plugin logger in the static
 * Log property and then applies each nested patch class. The JPLELOFJOOH.MHOHIACFLOH prefix
 * rebuilds the JPLELOFJOOH.LKIFMPEFNGB table, adding alternate, Naked and extra special entries.
 * The per-character prefixes and the ball prefix fetch model data through JPLELOFJOOH.NEBGBODHHCG.
 * When the player's variant is Naked, they pass the cast value 3 in place of 0 or 1. The ball
 * prefix scans all players and creates only the cuff, bubble and candy-ball visuals that the
 * characters present need.
 */
using BepInEx;
using BepInEx.Logging;
using GameplayEntities;
using HarmonyLib;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;
using System.Reflection.Emit;
using LLHandlers;

namespace noiseCloneFixes;

[BepInPlugin("us.talrotec.plugins.llb.noiseCloneFixes", "noiseCloneFixes Plug-In", "1.0.1.0")]
[BepInDependency("org.example.plugins.llb.llbml", BepInDependency.DependencyFlags.HardDependency)]
[BepInDependency("org.example.plugins.llb.modmenu", BepInDependency.DependencyFlags.SoftDependency)]
[BepInProcess("LLBlaze.exe")]
public class Plugin : BaseUnityPlugin
{
    /// <summary>
    /// Static so the nested patch classes and PatchUtils can log. It is null until Awake assigns
    /// it, so neither should log before the plugin has woken.
    /// </summary>
    public static ManualLogSource Log { get; private set; }

    private void Awake()
    {
        // Assigned before any patch is applied, so a patch that logs never meets a null Log.
        Log = this.Logger;
        Log.LogDebug("fixes your noise clones");
        // The Harmony id repeats the plugin GUID. Each following call applies only the patch
        // attributes declared in the one nested class it names.
        var harmony = new Harmony("us.talrotec.plugins.llb.noiseCloneFixes");
        harmony.PatchAll(typeof(BallEntityAddExtraBallVisualsPatch));
        harmony.PatchAll(typeof(CandyPlayerModelSetEntityVisualsPatch));
        harmony.PatchAll(typeof(BagPlayerModelSetEntityVisualsPatch));
        harmony.PatchAll(typeof(GrafPlayerModelSetEntityVisualsPatch));
        harmony.PatchAll(typeof(BossPlayerModelSetEntityVisualsPatch));
        harmony.PatchAll(typeof(JPLELOFJOOHMHOHIACFLOHPatch));
        Log.LogDebug("noiseCloneFixes is loaded");
    }

    private void Start()
    {
    }
    
    public static class PatchUtils
    {
        /// <summary>
        /// Writes instructions to Log at debug level, one line each, as "index: instruction". Both
        /// bounds are inclusive: from = 2, to = 4 prints indices 2, 3 and 4. The default to = -1 is
        /// replaced by the count, so the loop simply runs to the end. Counting and then iterating
        /// walks the sequence twice.
        /// </summary>
        public static void LogInstructions(IEnumerable<CodeInstruction> instructions, int from = 0, int to = -1)
        {
            int i = 0;
            if (to == -1)
                to = instructions.Count();
            foreach (var ci in instructions)
            {
                // Skipped instructions still advance i, so printed indices stay positions in the
                // whole sequence rather than in the printed slice.
                if(i < from)
                {
                    i++;
                    continue;
                }
                if (i > to)
                    break;
                Log.LogDebug(i + ": " + ci);
                i++;
            }
        }
        /// <summary>
        /// Logs a single instruction's opcode and operand at info level, not debug, so it shows
        /// even when debug output is filtered.
        /// </summary>
        public static void LogInstruction(CodeInstruction ci)
        {
            Log.LogInfo($"OpCode: {ci.opcode} | Operand: {ci.operand}");
        }
    }

    private class BallEntityAddExtraBallVisualsPatch
    {
        /// <summary>
        /// Fully replaces AddExtraBallVisuals: the prefix builds every extra ball visual itself and
        /// returns false. The glow, grind, shock and bunt effects are always created. Candy balls,
        /// the bubble and the cuff variants are created only for characters present among the
        /// players.
        /// </summary>
        [HarmonyPatch(typeof(BallEntity), nameof(BallEntity.AddExtraBallVisuals))]
        [HarmonyPrefix]
        public static bool AddExtraBallVisuals_Prefix(BallEntity __instance, float shock_scale)
        {
            // The glow sprite is scaled to 0.64 of standardScale. It gets render queue 1999, the
            // highest used here, so under Unity's lower-first ordering it draws after the grind,
            // shock and bubble (1998) and the bunt effect (1900).
            __instance.SetVisualSprite("glowVisual", "serveGlowEffect_1", false, false, new JKMAAHELEMF(200, 200), default(JKMAAHELEMF), 0f, true, 0f, Layer.Foreground, default(Color32));
            __instance.GetVisual("glowVisual").SetScale(Vector3.one * 0.64f * __instance.standardScale);
            __instance.GetVisual("glowVisual").SetAllMaterialsRenderQueue(1999);
            // Frame indices 0 to 15 make a 16-frame loop; shock uses 12 frames and bunt 5. The
            // game's own HHBCPNCDNDH.NKKIFJJEPOL helper converts the rate argument (20, 20 and
            // 30).
            List<int> glowFrames = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
            __instance.AddSpriteAnim("glow", glowFrames, HHBCPNCDNDH.NKKIFJJEPOL(20), true, true);
            // Each animated effect starts in the "off" animation, so nothing shows until the game
            // plays it.
            __instance.PlayAnim("off", "glowVisual");
            __instance.SetVisualSprite("grindVisual", "ballGrind", false, false, new JKMAAHELEMF(256, 256), default(JKMAAHELEMF), 0f, true, 0f, Layer.Foreground, default(Color32));
            __instance.GetVisual("grindVisual").SetAllMaterialsRenderQueue(1998);
            __instance.SetVisualSprite("shockVisual", "spark_circle_sheet", false, false, new JKMAAHELEMF(200, 200), default(JKMAAHELEMF), 0f, true, 0f, Layer.Foreground, default(Color32));
            // Unlike glow and bunt, the shock size comes straight from the shock_scale argument
            // and is not multiplied by standardScale.
            __instance.GetVisual("shockVisual").SetScale(Vector3.one * shock_scale);
            List<int> shockFrames = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
            __instance.AddSpriteAnim("shock", shockFrames, HHBCPNCDNDH.NKKIFJJEPOL(20), true, true);
            __instance.PlayAnim("off", "shockVisual");
            __instance.GetVisual("shockVisual").SetAllMaterialsRenderQueue(1998);
            __instance.SetVisualSprite("buntVisual", "buntEffect", false, false, new JKMAAHELEMF(128, 128), default(JKMAAHELEMF), 0f, true, 0f, Layer.Foreground, default(Color32));
            Visual visual = __instance.GetVisual("buntVisual");
            visual.SetScale(Vector3.one * 0.6f * __instance.standardScale);
            visual.SetAllMaterialsRenderQueue(1900);
            List<int> buntFrames = new List<int> { 0, 1, 2, 3, 4 };
            __instance.AddSpriteAnim("bunt", buntFrames, HHBCPNCDNDH.NKKIFJJEPOL(30), true, true);
            __instance.PlayAnim("off", "buntVisual");
            bool skate = false;
            bool cop_normal = false;
            bool cop_detective = false;
            bool cop_lucha = false;
            // A set, so two Candy players with the same variant share one ball model. For example,
            // two Candy players on one variant plus a third on another give two models and a
            // two-slot hatTf array.
            HashSet<CharacterVariant> candies = new HashSet<CharacterVariant>();
            // The delegate runs once per player, as the flag logic here relies on. The flags only
            // ever go from false to true, so the order of players does not matter.
            ALDOKEMAOMB.ICOCPAFKCCE(delegate (ALDOKEMAOMB player)
            {
                if (player.JPMBNEEFOJH() == Character.Candy)
                    candies.Add(player.AIINAIDBHJI);
                if (player.JPMBNEEFOJH() == Character.Skate)
                    skate = true;
                // cop_normal becomes true for any player who is not Cop. It also becomes true for
                // a Cop whose variant is neither in the Lucha DLC nor Special01/Special02.
                if (player.JPMBNEEFOJH() != Character.Cop)
                    cop_normal = true;
                else if (EPCDKLCABNC.LEMKFOAAMKA(Character.Cop, player.AIINAIDBHJI) == DLC.Lucha)
                    cop_lucha = true;
                else if (player.AIINAIDBHJI == CharacterVariant.Special01 || player.AIINAIDBHJI == CharacterVariant.Special02)
                    cop_detective = true;
                else
                    cop_normal = true;
            });
            // Cleared before refilling, so candyballs holds exactly the names created by this
            // call.
            __instance.candyballs.Clear();
            // Sized from the deduplicated set, so hat_idx runs from 0 to candies.Count - 1 and
            // every slot is written exactly once.
            __instance.hatTf = new Transform[candies.Count];
            int hat_idx = 0;
            foreach (CharacterVariant cv in candies)
            {
                // The name embeds the variant's integer value; a variant whose value is 3 yields
                // "candyBall3Visual". This keeps each Candy variant's ball a distinct visual.
                string model_name = "candyBall" + (int)cv + "Visual";
                AOOJOMIECLD model_data = JPLELOFJOOH.NEBGBODHHCG(Character.Candy, cv);
                DLC dlc = EPCDKLCABNC.LEMKFOAAMKA(Character.Candy, cv);
                // Only the first material of the player's own model data is reused for the ball,
                // so its colouring follows that variant.
                string mat = model_data.KGFMPDNFIEC()[0];
                AOOJOMIECLD data;
                // The Lair DLC check comes first, so a Lair variant gets the Saturn ball even if
                // it is also Special01 or Special02. Naked alone passes the cast value 3 instead
                // of 0.
                if (dlc == DLC.Lair)
                    data = AOOJOMIECLD.HCFBCKBLLAH(dlc, "candyBallSaturn", new string[] { mat }, 1f, 0, (FKBHNEMDBMK)0);
                else if (cv == CharacterVariant.Special01 || cv == CharacterVariant.Special02)
                    data = AOOJOMIECLD.HCFBCKBLLAH(Character.Candy, "candyBallStrait", new string[] { mat }, 1f, 0, (FKBHNEMDBMK)0);
                else if (cv == CharacterVariant.Naked)
                    data = AOOJOMIECLD.HCFBCKBLLAH(Character.Candy, "candyBall", new string[] { mat }, 1f, 0, (FKBHNEMDBMK)3);
                else
                    data = AOOJOMIECLD.HCFBCKBLLAH(Character.Candy, "candyBall", new string[] { mat }, 1f, 0, (FKBHNEMDBMK)0);
                // Variants from a DLC get a Bundle for that DLC on the model data; base-game
                // variants keep whatever HCFBCKBLLAH set.
                if (dlc != DLC.NONE)
                    data.EDKLFODCINA = new Bundle(dlc);
                __instance.SetVisualModel(model_name, data, true, true);
                __instance.GetVisual(model_name).flipMode = FlipMode.FlipVertical;
                __instance.candyballs.Add(model_name);
                // Unity's Transform.Find returns null when the path is missing, so a ball model
                // without "centerhead/hat001" leaves a null entry in hatTf.
                __instance.hatTf[hat_idx] = __instance.GetVisual(model_name).gameObject.transform.Find("centerhead/hat001");
                ++hat_idx;
            }
            if (skate)
            {
                // The bubble sprite is created only when a Skate player is present. It is scaled
                // to a flat 0.7, not scaled by standardScale.
                __instance.SetVisualSprite("bubbleVisual", "bubble", false, false, new JKMAAHELEMF(256, 256), default(JKMAAHELEMF), 0f, true, 0f, Layer.Foreground, default(Color32));
                __instance.SetScale(0.7f, "bubbleVisual");
                __instance.GetVisual("bubbleVisual").flipMode = FlipMode.FlipVertical;
                __instance.GetVisual("bubbleVisual").SetAllMaterialsRenderQueue(1998);
            }
            if (cop_normal)
            {
                // Each cuff variant is built only when its flag is set. All three share "cuffMat",
                // a scale of 0.84 × standardScale, vertical flipping and the "off" start
                // animation.
                __instance.SetVisualModel("cuffVisual", AOOJOMIECLD.EGOPOAJDFAJ("cuff", new string[] { "cuffMat" }, 1f, 0, 0), false, true);
                __instance.GetVisual("cuffVisual").flipMode = FlipMode.FlipVertical;
                __instance.SetScale(0.84f * __instance.standardScale, "cuffVisual");
                __instance.PlayAnim("off", "cuffVisual");
            }
            if (cop_detective)
            {
                __instance.SetVisualModel("cuffDetectiveVisual", AOOJOMIECLD.EGOPOAJDFAJ("cuffDetective", new string[] { "cuffMat" }, 1f, 0, 0), false, true);
                __instance.GetVisual("cuffDetectiveVisual").flipMode = FlipMode.FlipVertical;
                __instance.SetScale(0.84f * __instance.standardScale, "cuffDetectiveVisual");
                __instance.PlayAnim("off", "cuffDetectiveVisual");
            }
            if (cop_lucha)
            {
                AOOJOMIECLD cuffLuchaData = AOOJOMIECLD.HCFBCKBLLAH(DLC.Lucha, "cuffLucha", new string[] { "cuffMat" }, 1f, 0, (FKBHNEMDBMK)0);
                // The Lucha cuff takes its bundle from BundleType.BallEntityVisuals rather than
                // from the DLC, unlike the candy balls above.
                cuffLuchaData.EDKLFODCINA = new Bundle(BundleType.BallEntityVisuals);
                __instance.SetVisualModel("cuffLuchaVisual", cuffLuchaData, false, true);
                __instance.GetVisual("cuffLuchaVisual").flipMode = FlipMode.FlipVertical;
                __instance.SetScale(0.84f * __instance.standardScale, "cuffLuchaVisual");
                __instance.PlayAnim("off", "cuffLuchaVisual");
            }
            return false;
        }
    }

    private class GrafPlayerModelSetEntityVisualsPatch
    {
        /// <summary>
        /// Replaces GrafPlayerModel.SetEntityVisuals. It builds the main model and then the
        /// paint-blob and piece visuals. Both are detached from the model's hierarchy so they stay
        /// where they are placed in world space rather than following the character.
        /// </summary>
        [HarmonyPatch(typeof(GrafPlayerModel), nameof(GrafPlayerModel.SetEntityVisuals))]
        [HarmonyPrefix]
        public static bool SetEntityVisuals_Prefix(GrafPlayerModel __instance)
        {
            // The model data for this character and variant supplies the standard scale and,
            // through KGFMPDNFIEC, the materials reused by the piece model below.
            AOOJOMIECLD data = JPLELOFJOOH.NEBGBODHHCG(__instance.character, __instance.variant);
            __instance.standardScale = data.OGMOEKPOBBP;
            __instance.SetVisualModel("main", data, false, true);
            // The ball is held at the right hand's "ballHolder"; Bag and Candy use the left hand.
            __instance.throwingHand = __instance.GetVisual("main").gameObject.transform.Find("root/s1/s2/s3/shldr/arm1r/arm2r/elbowr/arm3r/arm4r/handr/ballHolder");
            __instance.AddBaseVisuals();
            // The blob colour is looked up by the variant's integer value, so outfitEffectColors
            // needs an entry at that index. A Naked variant outside the array's range throws here.
            __instance.SetVisualSprite("paintBlobVisual", "ToxicBubble", false, false, new JKMAAHELEMF(100, 100), default(JKMAAHELEMF), 0f, true, 0f, Layer.Foreground, __instance.outfitEffectColors[(int)__instance.variant]);
            __instance.GetVisual("paintBlobVisual").flipMode = FlipMode.FlipVertical;
            __instance.PlayAnim("off", "paintBlobVisual");
            __instance.GetVisual("paintBlobVisual").gameObject.transform.parent = null;
            AOOJOMIECLD pieceData;
            // The piece model is chosen from player.AIINAIDBHJI, while the main model above came
            // from __instance.variant. Special03/04 take the HitNRun nurse piece, and Naked passes
            // the cast value 3.
            if (__instance.player.AIINAIDBHJI == CharacterVariant.Special03 || __instance.player.AIINAIDBHJI == CharacterVariant.Special04)
            {
                pieceData = AOOJOMIECLD.HCFBCKBLLAH(DLC.HitNRun, "pieceModelNurse", data.KGFMPDNFIEC(), 1f, 0, (FKBHNEMDBMK)0);
            }
            else if (__instance.player.AIINAIDBHJI == CharacterVariant.Naked)
            {
                pieceData = AOOJOMIECLD.HCFBCKBLLAH(Character.Graf, "pieceModel", data.KGFMPDNFIEC(), 1f, 0, (FKBHNEMDBMK)3);
            }
            else
            {
                pieceData = AOOJOMIECLD.HCFBCKBLLAH(Character.Graf, "pieceModel", data.KGFMPDNFIEC(), 1f, 0, (FKBHNEMDBMK)0);
            }
            __instance.SetVisualModel("pieceVisual", pieceData, false, false);
            __instance.GetVisual("pieceVisual").flipMode = FlipMode.FlipVertical;
            __instance.PlayAnim("off", "pieceVisual");
            __instance.GetVisual("pieceVisual").gameObject.transform.parent = null;
            __instance.headTf = __instance.GetVisual("main").gameObject.transform.Find("root/s1/s2/s3/neck/head");
            return false;
        }
    }

    private class BagPlayerModelSetEntityVisualsPatch
    {
        /// <summary>
        /// Replaces BagPlayerModel.SetEntityVisuals. It builds the main model, a detached shadow
        /// model chosen by variant, and then re-picks the outline and secondary renderers by name
        /// from skinRenderers.
        /// </summary>
        [HarmonyPatch(typeof(BagPlayerModel), nameof(BagPlayerModel.SetEntityVisuals))]
        [HarmonyPrefix]
        public static bool SetEntityVisuals_Prefix(BagPlayerModel __instance)
        {
            AOOJOMIECLD data = JPLELOFJOOH.NEBGBODHHCG(__instance.character, __instance.variant);
            __instance.standardScale = data.OGMOEKPOBBP;
            __instance.SetVisualModel("main", data, false, true);
            __instance.throwingHand = __instance.GetVisual("main").gameObject.transform.Find("root/s1/s2/s3/shldl/arm1l/arm2l/elbowl/arm3l/arm4l/handl/ballHolder");
            __instance.AddBaseVisuals();
            __instance.headTf = __instance.GetVisual("main").gameObject.transform.Find("root/s1/s2/s3/flap/neck");
            // Every shadow branch uses scale 0.39 and cast value 1, except Naked, which uses 3.
            // Special01/02 get the metal shadow and Special03/04 the tengu shadow.
            if (__instance.player.AIINAIDBHJI == CharacterVariant.Special01 || __instance.player.AIINAIDBHJI == CharacterVariant.Special02)
                __instance.SetVisualModel("shadowVisual", AOOJOMIECLD.HCFBCKBLLAH(Character.Bag, "shadowMetal", data.KGFMPDNFIEC(), 0.39f, 0, (FKBHNEMDBMK)1), false, false);
            else if (__instance.player.AIINAIDBHJI == CharacterVariant.Special03 || __instance.player.AIINAIDBHJI == CharacterVariant.Special04)
                __instance.SetVisualModel("shadowVisual", AOOJOMIECLD.HCFBCKBLLAH(Character.Bag, "shadowTengu", data.KGFMPDNFIEC(), 0.39f, 0, (FKBHNEMDBMK)1), false, false);
            else if (__instance.player.AIINAIDBHJI == CharacterVariant.Naked)
                __instance.SetVisualModel("shadowVisual", AOOJOMIECLD.HCFBCKBLLAH(Character.Bag, "shadow", data.KGFMPDNFIEC(), 0.39f, 0, (FKBHNEMDBMK)3), false, false);
            else
                __instance.SetVisualModel("shadowVisual", AOOJOMIECLD.HCFBCKBLLAH(Character.Bag, "shadow", data.KGFMPDNFIEC(), 0.39f, 0, (FKBHNEMDBMK)1), false, false);
            __instance.GetVisual("shadowVisual").flipMode = FlipMode.FlipVertical;
            __instance.PlayAnim("off", "shadowVisual");
            __instance.GetVisual("shadowVisual").gameObject.transform.parent = null;
            // mainRenderer is assigned first as a fallback, so secondaryRenderer is never left
            // unset when no skin renderer matches the names below.
            __instance.GetVisual("main").secondaryRenderer = __instance.GetVisual("main").mainRenderer;
            // When several renderers match a name list, the last one in skinRenderers wins.
            // mainOutlineRenderer is left untouched when none of the outline names appear.
            foreach (Renderer r in __instance.skinRenderers)
            {
                if (r.name == "mesh1Outline" || r.name == "mesh1MetalOutline" || r.name == "mesh1TenguOutline")
                {
                    __instance.mainOutlineRenderer = r;
                }
                if (r.name == "mesh1Metal_MainRenderer" || r.name == "mesh1_MainRenderer" || r.name == "mesh1Tengu_MainRenderer")
                {
                    __instance.GetVisual("main").secondaryRenderer = r;
                }
            }
            return false;
        }
    }

    private class CandyPlayerModelSetEntityVisualsPatch
    {
        /// <summary>
        /// Replaces CandyPlayerModel.SetEntityVisuals. It builds the main model and the
        /// running-legs model, then looks up the head, taunt-hat, hat and four jaw bones by path.
        /// </summary>
        [HarmonyPatch(typeof(CandyPlayerModel), nameof(CandyPlayerModel.SetEntityVisuals))]
        [HarmonyPrefix]
        public static bool SetEntityVisuals_Prefix(CandyPlayerModel __instance)
        {
            AOOJOMIECLD data = JPLELOFJOOH.NEBGBODHHCG(__instance.character, __instance.variant);
            __instance.standardScale = data.OGMOEKPOBBP;
            __instance.SetVisualModel("main", data, false, true);
            // The two branches differ only in the cast value, 3 for Naked and 0 otherwise. The
            // legs use the main model's materials, standardScale and the fixed argument 74, and
            // get a DLC Bundle when the variant belongs to one.
            if (__instance.player.AIINAIDBHJI == CharacterVariant.Naked)
            {
                AOOJOMIECLD legData = AOOJOMIECLD.HCFBCKBLLAH(Character.Candy, "runLegs", data.KGFMPDNFIEC(), __instance.standardScale, 74, (FKBHNEMDBMK)3);
                DLC dlc = EPCDKLCABNC.LEMKFOAAMKA(Character.Candy, __instance.player.AIINAIDBHJI);
                if (dlc != DLC.NONE)
                    legData.EDKLFODCINA = new Bundle(dlc);
                __instance.SetVisualModel("runLegsVisual", legData, false, true);
            }
            else
            {
                AOOJOMIECLD legData = AOOJOMIECLD.HCFBCKBLLAH(Character.Candy, "runLegs", data.KGFMPDNFIEC(), __instance.standardScale, 74, (FKBHNEMDBMK)0);
                DLC dlc = EPCDKLCABNC.LEMKFOAAMKA(Character.Candy, __instance.player.AIINAIDBHJI);
                if (dlc != DLC.NONE)
                    legData.EDKLFODCINA = new Bundle(dlc);
                __instance.SetVisualModel("runLegsVisual", legData, false, true);
            }
            __instance.throwingHand = __instance.GetVisual("main").gameObject.transform.Find("root/sp1/sp2/sp3/sp4/sp5/shldl/arm1l/elbowl/arm2l/arm3l/handl/ballHolder");
            // The main transform is fetched once and reused for the bone lookups that follow
            // AddBaseVisuals.
            Transform t_main = __instance.GetVisual("main").gameObject.transform;
            __instance.AddBaseVisuals();
            __instance.headTf = t_main.Find("root/sp1/sp2/sp3/sp4/sp5/neck/head");
            __instance.tauntHatTf = t_main.Find("tauntPropbone1");
            // headTf is dereferenced without a check, so a model lacking the head path throws
            // here. The hat and jaw lookups only return null when their bones are missing.
            Transform t_centerhead = __instance.headTf.Find("centerhead");
            __instance.hatTf = t_centerhead.Find("hat");
            __instance.jaw1Tf = t_centerhead.Find("jaw1");
            __instance.jaw2Tf = t_centerhead.Find("jaw2");
            __instance.jaw3Tf = t_centerhead.Find("jaw3");
            __instance.jaw4Tf = t_centerhead.Find("jaw4");
            return false;
        }

    }

    private class BossPlayerModelSetEntityVisualsPatch
    {
        /// <summary>
        /// Replaces BossPlayerModel.SetEntityVisuals. It builds the main model and two boost-flame
        /// models attached to the leg bones, then adds base visuals and the head bone.
        /// </summary>
        [HarmonyPatch(typeof(BossPlayerModel), nameof(BossPlayerModel.SetEntityVisuals))]
        [HarmonyPrefix]
        public static bool SetEntityVisuals_Prefix(BossPlayerModel __instance)
        {
            AOOJOMIECLD data = JPLELOFJOOH.NEBGBODHHCG(__instance.character, __instance.variant);
            __instance.standardScale = data.OGMOEKPOBBP;
            // pxHeight is twice the model data's AFPIBJADFLD value; for example, 40 gives 80.
            __instance.pxHeight = data.AFPIBJADFLD * 2;
            __instance.SetVisualModel("main", data, false, true);
            __instance.throwingHand = __instance.GetVisual("main").gameObject.transform.Find("root/sp1/sp2/sp3/arm1r/arm2r/arm3r/handr/ballHolder");
            // The Naked and other branches are identical except for the cast value, 3 versus 0.
            // Any change to flame placement must be made in both.
            if (__instance.player.AIINAIDBHJI == CharacterVariant.Naked)
            {
                __instance.SetVisualModel("boostFlameL", AOOJOMIECLD.HCFBCKBLLAH(Character.Boss, "boostFlame", data.KGFMPDNFIEC(), 0.6f, 0, (FKBHNEMDBMK)3), false, true);
                // Parenting to the lower left leg makes the flame move with it. The local offset
                // of (-0.5, 0, 0) and the 270° Z rotation are in that bone's space.
                __instance.GetVisual("boostFlameL").gameObject.transform.parent = __instance.GetVisual("main").gameObject.transform.Find("root/leg1l/leg2l").gameObject.transform;
                __instance.GetVisual("boostFlameL").gameObject.transform.localPosition = Vector3.left * 0.5f;
                __instance.GetVisual("boostFlameL").gameObject.transform.localRotation = Quaternion.Euler(0f, 0f, 270f);
                __instance.SetVisualModel("boostFlameR", AOOJOMIECLD.HCFBCKBLLAH(Character.Boss, "boostFlame", data.KGFMPDNFIEC(), 0.6f, 0, (FKBHNEMDBMK)3), false, true);
                __instance.GetVisual("boostFlameR").gameObject.transform.parent = __instance.GetVisual("main").gameObject.transform.Find("root/leg1r/leg2r").gameObject.transform;
                __instance.GetVisual("boostFlameR").gameObject.transform.localPosition = Vector3.left * 0.5f;
                __instance.GetVisual("boostFlameR").gameObject.transform.localRotation = Quaternion.Euler(0f, 0f, 270f);
            }
            else
            {
                __instance.SetVisualModel("boostFlameL", AOOJOMIECLD.HCFBCKBLLAH(Character.Boss, "boostFlame", data.KGFMPDNFIEC(), 0.6f, 0, (FKBHNEMDBMK)0), false, true);
                __instance.GetVisual("boostFlameL").gameObject.transform.parent = __instance.GetVisual("main").gameObject.transform.Find("root/leg1l/leg2l").gameObject.transform;
                __instance.GetVisual("boostFlameL").gameObject.transform.localPosition = Vector3.left * 0.5f;
                __instance.GetVisual("boostFlameL").gameObject.transform.localRotation = Quaternion.Euler(0f, 0f, 270f);
                __instance.SetVisualModel("boostFlameR", AOOJOMIECLD.HCFBCKBLLAH(Character.Boss, "boostFlame", data.KGFMPDNFIEC(), 0.6f, 0, (FKBHNEMDBMK)0), false, true);
                __instance.GetVisual("boostFlameR").gameObject.transform.parent = __instance.GetVisual("main").gameObject.transform.Find("root/leg1r/leg2r").gameObject.transform;
                __instance.GetVisual("boostFlameR").gameObject.transform.localPosition = Vector3.left * 0.5f;
                __instance.GetVisual("boostFlameR").gameObject.transform.localRotation = Quaternion.Euler(0f, 0f, 270f);
            }
            __instance.AddBaseVisuals();
            __instance.headTf = __instance.GetVisual("main").gameObject.transform.Find("root/sp1/sp2/sp3/head");
            // This check uses __instance.variant, not player.AIINAIDBHJI as the branch above does;
            // Special03/04 get an extra FNDGCLEDHAD component on the main renderer's GameObject.
            if (__instance.variant == CharacterVariant.Special03 || __instance.variant == CharacterVariant.Special04)
                __instance.GetVisual("main").mainRenderer.gameObject.AddComponent<FNDGCLEDHAD>();
            return false;
        }
    }

    private class JPLELOFJOOHMHOHIACFLOHPatch
    {
        /// <summary>
        /// Replaces MHOHIACFLOH. It rebuilds the static LKIFMPEFNGB table: each original entry is
        /// copied in order, followed straight after by the entries derived from it. Afterwards the
        /// static array holds the longer list.
        /// </summary>
        [HarmonyPatch(typeof(JPLELOFJOOH), nameof(JPLELOFJOOH.MHOHIACFLOH))]
        [HarmonyPrefix]
        public static bool MHOHIACFLOH_Prefix(JPLELOFJOOH __instance)
        {
            List<JPLELOFJOOH.NCBHPNHFLAJ> mappings = new List<JPLELOFJOOH.NCBHPNHFLAJ>();
            for (int i = 0; i < JPLELOFJOOH.LKIFMPEFNGB.Length; i++)
            {
                JPLELOFJOOH.NCBHPNHFLAJ og_map = JPLELOFJOOH.LKIFMPEFNGB[i];
                mappings.Add(og_map);
                // Each Default entry spawns one alternate per enum value from Alt01 up to, but not
                // including, Naked. Then comes one Naked entry, and finally a Special05 entry
                // through HIDKOLCMMGJ.
                if (og_map.AIINAIDBHJI == CharacterVariant.Default)
                {
                    int itr = 0;
                    // This relies on the numeric order of CharacterVariant: every value between
                    // Alt01 and Naked gets an entry.
                    for (CharacterVariant cv = CharacterVariant.Alt01; cv < CharacterVariant.Naked; cv++)
                    {
                        string[] mats = new string[og_map.MJJFEAGJICG.Length];
                        for (int j = 0; j < mats.Length; j++)
                        {
                            // Only the first material gets a suffix, numbered from zero in two
                            // digits: Alt01 gets "_Alt00" and Alt02 gets "_Alt01". The other
                            // materials are copied unchanged.
                            if (j == 0)
                                mats[j] = og_map.MJJFEAGJICG[j] + "_Alt" + itr.ToString("00");
                            else
                                mats[j] = og_map.MJJFEAGJICG[j];
                        }
                        // Alternates are always tagged DLC.NONE, whatever the DLC of the Default
                        // entry.
                        mappings.Add(new JPLELOFJOOH.NCBHPNHFLAJ(og_map.LALEEFJMMLH, cv, og_map.BADNNNCEKEF, mats, og_map.MIGKFLKFCIJ, DLC.NONE));
                        ++itr;
                    }
                    // Both branches build the same Naked entry, with "ScreenSpaceNoiseOverlayMat"
                    // and cast value 3. That entry is what the Naked branches of the model patches
                    // rely on.
                    if (og_map.LALEEFJMMLH == Character.Bag)
                    {
                        mappings.Add(new JPLELOFJOOH.NCBHPNHFLAJ(og_map.LALEEFJMMLH, CharacterVariant.Naked, og_map.BADNNNCEKEF, "ScreenSpaceNoiseOverlayMat", (FKBHNEMDBMK)3));
                    }
                    else
                    {
                        mappings.Add(new JPLELOFJOOH.NCBHPNHFLAJ(og_map.LALEEFJMMLH, CharacterVariant.Naked, og_map.BADNNNCEKEF, "ScreenSpaceNoiseOverlayMat", (FKBHNEMDBMK)3));
                    }

                    JPLELOFJOOH.HIDKOLCMMGJ(mappings, og_map, CharacterVariant.Special05);
                }
                else if (og_map.AIINAIDBHJI == CharacterVariant.Special01 || og_map.AIINAIDBHJI == CharacterVariant.Special02)
                {
                    JPLELOFJOOH.HIDKOLCMMGJ(mappings, og_map, CharacterVariant.Special06);
                }
                else if (og_map.AIINAIDBHJI == CharacterVariant.Special03 || og_map.AIINAIDBHJI == CharacterVariant.Special04)
                {
                    JPLELOFJOOH.HIDKOLCMMGJ(mappings, og_map, CharacterVariant.Special07);
                }
            }
            // The new array is assigned only after the loop, so the loop reads the original table
            // throughout and never sees its own additions.
            JPLELOFJOOH.LKIFMPEFNGB = mappings.ToArray();
            return false;
        }
    }
}
