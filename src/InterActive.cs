using UnityEngine;

/// <summary>
/// The social window: friends, and the mail tab.
/// </summary>
public class InterActive : MonoBehaviour
{
    public GameObject mailTab;

    public static GameObject OpenInterActive()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.InterActive, true, true, true);
    }

    public static void OpenMailTab()
    {
        OpenInterActive().GetComponent<InterActive>().mailTab.SetActive(true);
    }
}
