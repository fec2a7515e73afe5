using UnityEngine;

/// <summary>
/// The offline arena window, shown again when the player comes back from an arena fight.
/// </summary>
public class OfflineArena : MonoBehaviour
{
    public static GameObject OnHandleOfflineArena()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.OfflineArena, true, true, true);
    }
}
