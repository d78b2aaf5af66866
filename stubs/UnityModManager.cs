// Stand-in for Unity Mod Manager's mod entry.
using System;

namespace UnityModManagerNet
{
    public class UnityModManager
    {
        public class ModInfo
        {
            public string Id;
        }

        public class ModEntry
        {
            public string Path;
            public ModInfo Info;
            public Func<ModEntry, bool, bool> OnToggle;
        }
    }
}
