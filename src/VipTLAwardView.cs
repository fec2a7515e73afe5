using UnityEngine;

/// <summary>
/// The window of the limited-time VIP level-up awards.
/// </summary>
public class VipTLAwardView : MonoBehaviour
{
    public static GameObject OpenUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.VipTLAwardView, true, true, true);
    }
}
