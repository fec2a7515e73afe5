using UnityEngine;

/// <summary>
/// The prestige ranking window.
/// </summary>
public class PrestigeRankUI : MonoBehaviour
{
    public static GameObject OpenUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.PrestigeRankUI, true, true, true);
    }
}
