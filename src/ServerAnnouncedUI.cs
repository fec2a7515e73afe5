using UnityEngine;

/// <summary>
/// The server announcement window.
/// </summary>
public class ServerAnnouncedUI : MonoBehaviour
{
    public static GameObject OpenServerAnnounced()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.ServerAnnouncedUI, true, true, true);
    }

    /// <summary>
    /// The window's close button.
    /// </summary>
    void Close()
    {
        gameObject.SetActive(false);
    }
}
