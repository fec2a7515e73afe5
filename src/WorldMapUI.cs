using UnityEngine;

/// <summary>
/// The world map window.
/// </summary>
public class WorldMapUI : MonoBehaviour
{
    public static GameObject OpenWorldMapUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.WorldMapUI, true, true, true);
    }
}
