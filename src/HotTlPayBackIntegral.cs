using UnityEngine;

/// <summary>
/// The window of the pay-back integral.
/// </summary>
public class HotTlPayBackIntegral : MonoBehaviour
{
    public static GameObject ShowTLPayBackIntegral()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.HotTlPayBackIntegral, true, true, true);
    }
}
