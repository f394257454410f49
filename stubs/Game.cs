// A plain stand-in for the game's types, written from the mod's calls.
using System;
using System.Collections.Generic;

namespace Verse
{
    public class StaticConstructorOnStartup : Attribute
    {
    }

    public static class Log
    {
        public static void Message(string text) => Console.WriteLine(text);
        public static void Warning(string text) => Console.WriteLine(text);
        public static void Error(string text) => Console.WriteLine(text);
    }

    public class Map
    {
    }

    public class HediffDef
    {
        public string defName;
    }

    public class Hediff
    {
        public HediffDef def;
    }

    public class HediffSet
    {
        public List<Hediff> hediffs = new List<Hediff>();
    }

    public class Pawn_HealthTracker
    {
        public HediffSet hediffSet = new HediffSet();
    }

    public class Pawn
    {
        readonly string label;
        public Pawn_HealthTracker health = new Pawn_HealthTracker();
        /// <summary>
        /// MapHeld is a plain settable field here, whereas RimWorld derives it from whatever holds
        /// the pawn.
        /// </summary>
        public Map MapHeld;

        public Pawn(string label, Map map, bool dead, params string[] hediffDefNames)
        {
            this.label = label;
            MapHeld = Map = map;
            Dead = dead;
            foreach (var name in hediffDefNames) health.hediffSet.hediffs.Add(new Hediff { def = new HediffDef { defName = name } });
        }

        public bool Dead { get; }
        public Map Map { get; }
        public bool Spawned => Map != null;
        public bool SpawnedOrAnyParentSpawned => MapHeld != null;
        public override string ToString() => label;
    }
}

namespace RimWorld
{
    public class Pawn_RelationsTracker
    {
        /// <summary>
        /// PawnsKnown just returns the passed array, nulls included, instead of gathering pawns
        /// from relations as RimWorld does.
        /// </summary>
        public Pawn_RelationsTracker(params Verse.Pawn[] known) => PawnsKnown = known;

        public IEnumerable<Verse.Pawn> PawnsKnown { get; }
    }
}
