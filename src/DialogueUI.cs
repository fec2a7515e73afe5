using UnityEngine;

/// <summary>
/// The story dialogue window of the first dungeon.
/// </summary>
public class DialogueUI : MonoBehaviour
{
    public static GameObject OpenDialogueUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.DialogueUI, true, true, true);
    }
}
