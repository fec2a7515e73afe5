using UnityEngine;

/// <summary>
/// The chat window.
/// </summary>
public class ChatUI : MonoBehaviour
{
    public static GameObject OpenChatMianFace()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.ChatUI, true, true, true);
    }

    public UILabel privateTarget;

    /// <summary>
    /// Opens the chat on a private talk with the player of that name.
    /// </summary>
    public static void takePlayerToChat(string name)
    {
        OpenChatMianFace().GetComponent<ChatUI>().privateTarget.text = name;
    }
}
