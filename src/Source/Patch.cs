/*
 * After startup every Harmony patch in the assembly is applied, so the postfix runs whenever a
 * pawn's graphics are resolved; for humanlike pawns with the Beauty trait it swaps the head
 * graphic for a texture set chosen by trait degree, logging a warning when that set is absent.
 */
using HarmonyLib;
using RimWorld;
using UnityEngine;
using Verse;

namespace BeautyAndUgly
{
    [StaticConstructorOnStartup]
    public class BeautyAndUglyMain
    {
        static BeautyAndUglyMain()
        {
            var harmony = new Harmony("com.BeautyAndUgly.patch");
            harmony.PatchAll();
        }
    }

    [HarmonyPatch(typeof(PawnGraphicSet))]
    [HarmonyPatch("ResolveAllGraphics")]
    internal class HeadPatch
    {
        private static void Postfix(ref PawnGraphicSet __instance)
        {
            // humanlikeのみ
            if (!__instance.pawn.RaceProps.Humanlike) return;

            // 美醜を持ってなければreturn
            Trait trait = __instance.pawn.story.traits.GetTrait(TraitDef.Named("Beauty"));
            if (trait == null) return; 

            // 面相反映
            string graphicPath = $"{__instance.pawn.story.HeadGraphicPath}_Beauty{trait.Degree}";
            __instance.headGraphic.path = graphicPath;
            // Only the south-facing texture is probed; passing false makes a missing texture
            // return null instead of logging an error.
            if (ContentFinder<Texture2D>.Get($"{graphicPath}_south", false) !=  null)
            {
                __instance.headGraphic = GraphicDatabase.Get<Graphic_Multi>(graphicPath
                , ShaderDatabase.CutoutSkin, Vector2.one, __instance.pawn.story.SkinColor);
                __instance.desiccatedHeadGraphic = GraphicDatabase.Get<Graphic_Multi>(graphicPath
                , ShaderDatabase.CutoutSkin, Vector2.one, PawnGraphicSet.RottingColor);
            }
            else
            {
                Log.Warning($"Can not find Ugly or Beauty Head Texture for {__instance.pawn.Name}", false);
            }
        }
    }

}
