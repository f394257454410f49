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
        var active = new Pawn("active", map, false);
        var sick = new Pawn("sick", map, false, "Flu");
        var known = new Pawn_RelationsTracker(active, new Pawn("dead", map, true), new Pawn("away", null, false),
            new Pawn("frozen", map, false, "CryoFrozen"), sick, null).PawnsKnown;
        Assert.Equal(new[] { active, sick }, known);
        Assert.True(SafeRelationsPatch.IsFrozenOrInactive(null));
    }
}
