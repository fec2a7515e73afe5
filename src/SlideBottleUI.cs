using UnityEngine;

/// <summary>
/// The drifting bottle window.
/// </summary>
public class SlideBottleUI : MonoBehaviour
{
    public static GameObject OpenSlideBottleUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.SlideBottleUI, true, true, true);
    }
}
