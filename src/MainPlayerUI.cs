using UnityEngine;

/// <summary>
/// The player's window, with the bag.
/// </summary>
public class MainPlayerUI : MonoBehaviour
{
    public static GameObject OpenBagUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.MainPlayerUI, true, true, true);
    }
}
