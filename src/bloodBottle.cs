using UnityEngine;

/// <summary>
/// The HP bottle window, where bottles are bought.
/// </summary>
public class bloodBottle : MonoBehaviour
{
    public static GameObject OpenHpBottleUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.bloodBottle, true, true, true);
    }
}
