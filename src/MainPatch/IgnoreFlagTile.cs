/*
 * Skips the minesweeper scene's Update while the selected floor carries a Flag child, so a flagged
 * tile is passed over until a planet switch is recorded.
 */
using HarmonyLib;
using UnityEngine;

namespace MinesweeperFlag.MainPatch
{
    [HarmonyPatch(typeof(scnMinesweeper))]
    [HarmonyPatch("Update")]
    static class IgnoreFlagTile
    {
        static bool Prefix(scnMinesweeper __instance)
        {
            bool readySetGo = (bool)AccessTools.Field(typeof(scnMinesweeper), "readySetGo").GetValue(__instance);

            // During the ready-set-go phase the original always runs and no flag is checked.
            if (readySetGo)
                return true;
            int selectedFloor = (int)AccessTools.Field(typeof(scnMinesweeper), "selectedFloor").GetValue(__instance);
            scrFloor[] floors = (scrFloor[])AccessTools.Field(typeof(scnMinesweeper), "floors").GetValue(__instance);

            scrFloor floor=floors[selectedFloor];

            Transform existingFlag = floor.transform.Find("Flag");

            if (existingFlag != null && !Main.planetMoved)
                return false;
            else
            {
                // Cleared on every pass, so one planet switch releases at most one Update.
                Main.planetMoved= false;
                return true;
            }
        }
    }
}
