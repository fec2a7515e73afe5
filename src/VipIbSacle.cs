using UnityEngine;

/// <summary>
/// The VIP discount shop window.
/// </summary>
public class VipIbSacle : MonoBehaviour
{
    public static GameObject ShowUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.VipIbSacle, true, true, true);
    }
}
