using UnityEngine;

/// <summary>
/// The soul temple window.
/// </summary>
public class SoulFactoryUI : MonoBehaviour
{
    public static GameObject OpenSoulFactoryUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.SoulFactoryUI, true, true, true);
    }
}
