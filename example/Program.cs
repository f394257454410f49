/*
 * Console demo of the mod: it runs the mod's startup classes, then builds a relations tracker
 * knowing an active pawn, a mapless pawn, a pawn with a "Frozen" hediff and a null, and prints
 * what PawnsKnown yields.
 */
#:project ../src/SafeRelations.csproj
#:property PublishAot=false
// The game's part: run the [StaticConstructorOnStartup] classes, then read PawnsKnown.
using System.Runtime.CompilerServices;
using RimWorld;
using Verse;

// Passing false skips inherited attributes, and RunClassConstructor runs each static constructor
// at most once, as the game does at load.
foreach (var type in typeof(SafeRelationsPatch).Assembly.GetTypes().Where(t => t.IsDefined(typeof(StaticConstructorOnStartup), false)))
    RuntimeHelpers.RunClassConstructor(type.TypeHandle);
var map = new Map();
Console.WriteLine(string.Join(", ", new Pawn_RelationsTracker(new Pawn("Active", map, false),
    new Pawn("Away", null, false), new Pawn("Frozen", map, false, "Frozen"), null).PawnsKnown));
