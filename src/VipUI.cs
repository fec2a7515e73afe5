using UnityEngine;

/// <summary>
/// The VIP window.
/// </summary>
public class VipUI : MonoBehaviour
{
    public static GameObject ShowUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.VipUI, true, true, true);
    }
}
