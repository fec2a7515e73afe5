using UnityEngine;

/// <summary>
/// The quest window.
/// </summary>
public class TaskMianFaceUI : MonoBehaviour
{
    public enum TaskType
    {
        Current,
        Missed,
    }

    public static TaskType CurrentTab;

    /// <summary>
    /// Shows a tab: the quests accepted, or those the player may accept.
    /// </summary>
    public static void SetTab(TaskType tab)
    {
        CurrentTab = tab;
    }

    public static GameObject OpenTaskMianFace()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.TaskMianFaceUI, true, true, true);
    }
}
