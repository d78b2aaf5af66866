/*
 * Records each planet switch in the shared planetMoved flag that IgnoreFlagTile consumes.
 */
using HarmonyLib;
using UnityEngine;

namespace MinesweeperFlag.MainPatch
{
    [HarmonyPatch(typeof(scrPlanet))]
    [HarmonyPatch("SwitchChosen")]
    static class UpdateOnPlanetChange
    {
        static void Postfix()
        {
            Main.planetMoved = true;
        }
    }
}
