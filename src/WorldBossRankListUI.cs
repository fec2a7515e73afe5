using UnityEngine;

/// <summary>
/// The world boss ranking window.
/// </summary>
public class WorldBossRankListUI : MonoBehaviour
{
    public static GameObject OpenUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.WorldBossRankListUI, true, true, true);
    }
}
