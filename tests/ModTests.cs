/*
 * xUnit tests drive the mod through the stubs. A static field loads and enables it once for all
 * tests. Each test's constructor reloads the minesweeper scene, which empties the stub's collider
 * list so earlier tests' tiles aren't hit. Click sets the pressed button and asks scrController
 * whether input got through. The stub returns true for any set button, so a false result can only
 * come from the mod. A flag is read as a child transform named Flag.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityModManagerNet;
using Xunit;

public class ModTests
{
    static readonly UnityModManager.ModEntry Mod = Program.LoadMod();

    public ModTests()
    {
        SceneManager.LoadScene("scnMinesweeper");
    }

    static bool Click(int button)
    {
        Input.buttonDown = button;
        return new scrController().ValidInputWasTriggered();
    }

    static Transform Flag(scrFloor tile) => tile.transform.Find("Flag");

    [Fact]
    public void RightClickTogglesTheFlagOfTheTileUnderTheMouse()
    {
        scrFloor tile = Program.MakeTile("Floor0", 0);
        scrFloor other = Program.MakeTile("Floor1", 1);

        Assert.False(Click(1));
        // The flag's SpriteRenderer must show exactly the bytes of flag.png in the mod's Path.
        Assert.Equal(File.ReadAllBytes(Path.Combine(Mod.Path, "flag.png")), Flag(tile).gameObject.GetComponent<SpriteRenderer>().sprite.texture.data);
        Assert.Null(Flag(other));
        // A second right-click on the same tile removes its flag.
        Assert.False(Click(1));
        Assert.Null(Flag(tile));
    }

    [Fact]
    public void LeftClicksOtherScenesAndTheDisabledModReachTheGame()
    {
        scrFloor tile = Program.MakeTile("Floor0", 0);
        Assert.True(Click(0));
        Mod.OnToggle(Mod, false);
        Assert.True(Click(1));
        Mod.OnToggle(Mod, true);
        Assert.Null(Flag(tile));
        SceneManager.LoadScene("scnLevelSelect");
        Assert.True(Click(1));
    }

    [Fact]
    public void FlaggedSelectedTileSkipsUpdateUntilThePlanetMoves()
    {
        // The tile is under the mouse, and selectedFloor defaults to 0, so the flag lands on the
        // selected tile.
        scnMinesweeper scene = new scnMinesweeper { floors = new[] { Program.MakeTile("Floor0", 0) } };
        Click(1);

        scene.Update();
        Assert.Equal(0, scene.framesUpdated);
        new scrPlanet().SwitchChosen();
        // Of these two Update calls after SwitchChosen, only one runs the body.
        scene.Update();
        scene.Update();
        Assert.Equal(1, scene.framesUpdated);
        scene.readySetGo = true;
        scene.Update();
        Assert.Equal(2, scene.framesUpdated);
    }

    [Fact]
    public void ProcessTileLiftsTheFlagOfThatTileOnly()
    {
        // Both tiles sit at x 0, so one right-click flags both, and ProcessTile(1) must lift only
        // the second.
        scnMinesweeper scene = new scnMinesweeper { floors = new[] { Program.MakeTile("Floor0", 0), Program.MakeTile("Floor1", 0) } };
        Click(1);

        scene.ProcessTile(1);
        Assert.NotNull(Flag(scene.floors[0]));
        Assert.Null(Flag(scene.floors[1]));
    }
}
