/*
 * After ProcessTile handles a tile, deletes any Flag child from that floor so a processed tile no
 * longer shows a flag.
 */
using HarmonyLib;
using System;
using UnityEngine;

namespace MinesweeperFlag.MainPatch
{
    [HarmonyPatch(typeof(scnMinesweeper))]
    [HarmonyPatch("ProcessTile")]
    static class RemoveSelectFloorFlag
    {
        static void Postfix(int index,scnMinesweeper __instance)
        {

            scrFloor[] floors = (scrFloor[])AccessTools.Field(typeof(scnMinesweeper), "floors").GetValue(__instance);

            scrFloor floor = floors[index];

            Transform existingFlag = floor.transform.Find("Flag");

            // Unity destroys the object at the end of the frame.
            if (existingFlag != null)
                UnityEngine.Object.Destroy(existingFlag.gameObject);

        }
    }
}
