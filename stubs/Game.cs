// Stand-in for the game's classes that the mod patches or reads.
using System.Runtime.CompilerServices;
using UnityEngine;

public class scrFloor : MonoBehaviour
{
}

public class scrPlanet : MonoBehaviour
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SwitchChosen()
    {
    }
}

public class scrController : MonoBehaviour
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ValidInputWasTriggered() => Input.buttonDown != null;
}

public class scnMinesweeper : MonoBehaviour
{
    public bool readySetGo;
    public int selectedFloor;
    public scrFloor[] floors;
    public int framesUpdated;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update()
    {
        framesUpdated++;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ProcessTile(int index)
    {
    }
}

public static class SA_Gameobject
{
    public static Sprite ToSprite(Texture2D texture) => new Sprite { texture = texture };
}
