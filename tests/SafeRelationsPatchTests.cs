/*
 * Runs SafeRelationsPatch's static constructor, then checks which pawns PawnsKnown still yields on
 * the stub tracker and that IsFrozenOrInactive counts null as inactive.
 */
using System.Runtime.CompilerServices;
using RimWorld;
using Verse;
using Xunit;

public class SafeRelationsPatchTests
{
    [Fact]
    public void PawnsKnownLeavesOutInactivePawns()
    {
        RuntimeHelpers.RunClassConstructor(typeof(SafeRelationsPatch).TypeHandle);
        var map = new Map();
        // Of six pawns and a null, only active, carried (MapHeld set, no Map) and sick (hediff
        // other than CryoFrozen) should remain.
        Assert.Equal("active carried sick", string.Join(" ", new Pawn_RelationsTracker(new Pawn("active", map, false),
            new Pawn("dead", map, true), new Pawn("away", null, false), new Pawn("carried", null, false) { MapHeld = map },
            new Pawn("frozen", map, false, "CryoFrozen"), new Pawn("sick", map, false, "Flu"), null).PawnsKnown));
        Assert.True(SafeRelationsPatch.IsFrozenOrInactive(null));
    }
}
