// The host's part: loads and enables the mod, then right-clicks a tile.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityModManagerNet;

public static class Program
{
    public static UnityModManager.ModEntry LoadMod()
    {
        UnityModManager.ModEntry mod = new UnityModManager.ModEntry { Path = AppDomain.CurrentDomain.BaseDirectory };
        mod.Info = new UnityModManager.ModInfo { Id = "MinesweeperFlag" };
        // Type.GetType gives null if the MinesweeperFlag assembly can't be found, and the chained
        // GetMethod call then throws. Load must assign OnToggle, because the next line calls it.
        Type.GetType("MinesweeperFlag.Main, MinesweeperFlag")
            .GetMethod("Load", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { mod });
        mod.OnToggle(mod, true);
        return mod;
    }

    public static scrFloor MakeTile(string name, float x)
    {
        GameObject tile = new GameObject(name);
        tile.transform.localPosition = new Vector3(x, 0, 0);
        // The stub raycast finds tiles only through this collider. At x 0 the tile lies under the
        // default mouse position of 0, 0, 0.
        tile.AddComponent<Collider2D>();
        return tile.AddComponent<scrFloor>();
    }

    static void Main()
    {
        LoadMod();
        // LoadScene empties the stub's collider list, so it must run before MakeTile or the new
        // tile could never be hit.
        SceneManager.LoadScene("scnMinesweeper");
        scrFloor tile = MakeTile("Floor0", 0);
        // Button 1 is the right mouse button.
        Input.buttonDown = 1;
        new scrController().ValidInputWasTriggered();
        Console.WriteLine("Floor0 carries its flag: " + (tile.transform.Find("Flag") != null));
    }
}
