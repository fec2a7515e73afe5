using UnityEngine;

/// <summary>
/// The little assistant window, which lists what the player can do today.
/// </summary>
public class LittleAssistantUI : MonoBehaviour
{
    public static GameObject OpenUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.LittleAssistantUI, true, true, true);
    }
}
