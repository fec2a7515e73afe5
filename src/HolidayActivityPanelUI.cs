/*
 * Opens the holiday activities window through WindowControl's coexistence-checked show call,
 * returning the window's game object to the caller.
 */
using UnityEngine;

/// <summary>
/// The holiday activities window.
/// </summary>
public class HolidayActivityPanelUI : MonoBehaviour
{
    public static GameObject OpenHolidayActivityPanelUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.HolidayActivityPanelUI, true, true, true);
    }
}
