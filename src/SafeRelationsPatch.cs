/*
 * At startup, adds a Harmony postfix to the PawnsKnown property getter. The postfix replaces each
 * non-null result with a list of pawns that are non-null, alive, spawned or held by a spawned
 * parent, and not judged frozen or stored. Any exception during setup is logged instead of
 * propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RimWorld;
using Verse;
using HarmonyLib;

[StaticConstructorOnStartup]
public static class SafeRelationsPatch
{
    static SafeRelationsPatch()
    {
        try
        {
            var harmony = new Harmony("com.yourname.safepawnrelations");
            var targetMethod = AccessTools.PropertyGetter(typeof(Pawn_RelationsTracker), nameof(Pawn_RelationsTracker.PawnsKnown));
            if (targetMethod == null)
            {
                Log.Warning("SafeRelationsPatch: 找不到 Pawn_RelationsTracker.PawnsKnown 属性，跳过 patch！");
                return;
            }
            harmony.Patch(targetMethod, postfix: new HarmonyMethod(typeof(SafeRelationsPatch), nameof(PawnsKnown_Postfix)));
            Log.Message("SafeRelationsPatch: Patch 成功应用！");
        }
        catch (Exception ex)
        {
            Log.Error("SafeRelationsPatch 初始化失败: " + ex);
        }
    }

    public static void PawnsKnown_Postfix(ref IEnumerable<Pawn> __result)
    {
        if (__result == null) return;
        // ToList runs the filter once, so callers that enumerate the result repeatedly see one
        // fixed snapshot.
        __result = __result.Where(p =>
            p != null &&
            !p.Dead &&
            p.SpawnedOrAnyParentSpawned &&
            !IsFrozenOrInactive(p)
        ).ToList();
    }

    public static bool IsFrozenOrInactive(Pawn pawn)
    {
        if (pawn == null) return true;
        // Uses a plain substring test on each hediff def name. A null health, hediffSet or hediffs
        // reference yields false.
        bool isCryoFrozen = pawn.health?.hediffSet?.hediffs?.Any(h =>
            h.def.defName.Contains("Cryo") || h.def.defName.Contains("Frozen")
        ) == true;
        // An unspawned pawn held on no map is treated as stored away.
        bool isStoredInternal = !pawn.Spawned && pawn.MapHeld == null;
        return isCryoFrozen || isStoredInternal;
    }
}
