/*
 * Mod entry point: Load stores the mod entry, registers the toggle handler and decodes flag.png
 * from the mod folder into the texture used for every flag sprite. Enabling the mod creates a
 * Harmony instance keyed by the mod id and applies all patches in this assembly; disabling removes
 * them. planetMoved is state shared between patches: the planet-switch patch sets it and the
 * minesweeper Update patch clears it.
 */
using System.Reflection;
using UnityEngine;
using UnityModManagerNet;
using HarmonyLib;
using System.IO;

namespace MinesweeperFlag
{
    static class Main
    {
        internal static UnityModManager.ModEntry Mod;
        static Harmony _harmony;



        public static Texture2D FlagIcon;
        internal static bool IsEnabled { get; private set; }

        private static void Load(UnityModManager.ModEntry modEntry)
        {
            Mod = modEntry;
            Mod.OnToggle = OnToggle;

            // The 1x1 size is a placeholder, since LoadImage resizes the texture to the decoded
            // PNG.
            FlagIcon = new Texture2D(1, 1);

            BinaryReader reader = new BinaryReader(new FileStream(Path.Combine(modEntry.Path, "flag.png"), FileMode.Open));

            FlagIcon.LoadImage(reader.ReadBytes((int)reader.BaseStream.Length));

        }

        // Called when the mod is turned to on/off.
        // With this function you control what the mod does (in this case, 
        // create the Harmony instance and patch/unpatch the mod)
        static bool OnToggle(UnityModManager.ModEntry modEntry, bool value)
        {
            IsEnabled = value;

            if (value)
                Start();
            else
                Stop(modEntry);

            return true;
        }

        static void Start()
        {
            _harmony = new Harmony(Mod.Info.Id);
            _harmony.PatchAll(Assembly.GetExecutingAssembly());
        }

        static bool Stop(UnityModManager.ModEntry modEntry)
        {
            // Unpatching by id removes only patches registered under this mod's id.
            _harmony.UnpatchAll(Mod.Info.Id);
            _harmony = null;

            return true;
        }


        /// <summary>
        /// Set true after a planet switch so IgnoreFlagTile lets one Update through on a flagged
        /// tile.
        /// </summary>
        public static bool planetMoved=false;
    }
}
