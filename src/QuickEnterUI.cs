using UnityEngine;

/// <summary>
/// The quick entry window: an activity's name, its time and the button that enters it; or the
/// walk to an NPC.
/// </summary>
public class QuickEnterUI : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel timeLabel;

    private int activityId;

    public static void OpenActive(int id)
    {
        ActivityReference reference = Global.activity_mgr.GetReference(id);
        if (reference == null)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.ACTIVITY_NOT_EXIST);
            return;
        }
        GameObject go = WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.QuickEnterUI, true, true, true);
        QuickEnterUI ui = go.GetComponent<QuickEnterUI>();
        ui.activityId = id;
        ui.nameLabel.text = reference.Name;
        ui.timeLabel.text = reference.TimeString;
    }

    public static void OpenNPCChat(int npcId)
    {
        AutoMove.GotoNpc(npcId);
    }

    void OnEnter()
    {
        gameObject.SetActive(false);
        ActivityUIOpener.GotoActivityByID(activityId);
    }

    void OnClose()
    {
        gameObject.SetActive(false);
    }
}
