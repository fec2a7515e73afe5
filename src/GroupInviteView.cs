using UnityEngine;

/// <summary>
/// The window of the groups' invitations.
/// </summary>
public class GroupInviteView : MonoBehaviour
{
    public static GameObject OpenGroupInviteUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.GroupInviteView, true, true, true);
    }
}
