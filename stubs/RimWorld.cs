// Stand-in for RimWorld and Unity, and the game's start of the mod.
using System;
using RimWorld;
using UnityEngine;
using Verse;

// Runs the mod's static constructor, then turns each argument "head:degree" into a pawn,
// non-humanlike when head is empty, with an optional Beauty trait of that degree, resolves its
// graphics and prints the head path.
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BeautyAndUgly.BeautyAndUglyMain).TypeHandle);
foreach (var arg in args)
{
    var parts = arg.Split(':');
    var pawn = new Pawn { Name = arg, RaceProps = new() { Humanlike = parts[0] != "" }, story = new() { HeadGraphicPath = parts[0] } };
    if (parts.Length > 1)
    {
        pawn.story.traits.allTraits.Add(new() { def = TraitDef.Named("Beauty"), Degree = int.Parse(parts[1]) });
    }
    var graphics = new PawnGraphicSet { pawn = pawn };
    graphics.ResolveAllGraphics();
    Console.WriteLine(graphics.headGraphic.path);
}

namespace UnityEngine
{
    public struct Vector2 { public static Vector2 one; }
    public class Texture2D { }
}

namespace RimWorld
{
    public class TraitDef { public static string Named(string name) => name; }
    public class Trait { public string def; public int Degree; }
    public class TraitSet { public System.Collections.Generic.List<Trait> allTraits = new(); public Trait GetTrait(string def) => allTraits.Find(t => t.def == def); }
    public class Pawn_StoryTracker { public string HeadGraphicPath; public object SkinColor; public TraitSet traits = new(); }
}

namespace Verse
{
    public class StaticConstructorOnStartup : Attribute { }
    public class Graphic_Multi { public string path; }
    public class RaceProperties { public bool Humanlike; }
    public class Pawn { public string Name; public RaceProperties RaceProps; public Pawn_StoryTracker story; }
    public class ShaderDatabase { public static object CutoutSkin; }
    public class GraphicDatabase { public static Graphic_Multi Get<T>(string path, object shader, Vector2 size, object color) => new() { path = path }; }
    public class ContentFinder<T> where T : new() { public static T Get(string path, bool reportFailure) => System.IO.File.Exists($"Textures/{path}.png") ? new T() : default; }
    public class Log { public static void Warning(string text, bool once) => Console.WriteLine(text); }
    public class PawnGraphicSet { public Pawn pawn; public Graphic_Multi headGraphic, desiccatedHeadGraphic; public static object RottingColor; public void ResolveAllGraphics() => headGraphic = new() { path = pawn.story.HeadGraphicPath }; }
}
