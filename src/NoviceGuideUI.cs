using UnityEngine;

/// <summary>
/// The novice guide: the action being taught (GuideActionType), and the arrow with its text that
/// points at what to press. Pressing the arrow does what it points at.
/// </summary>
public class NoviceGuideUI : MonoBehaviour
{
    public enum ArrowDir
    {
        LEFT,
        RIGHT,
        UP,
        DOWN,
    }

    public UILabel textLabel;

    private static int action = -1;
    private GameObject target;
    private string method;
    private GameObject receiver;

    /// <summary>
    /// Starts teaching an action; -1 ends the guide.
    /// </summary>
    public static void SetNoviceAction(int guideAction)
    {
        action = guideAction;
        if (action < 0)
        {
            WindowControl.CloseWindow((int)WindowControl.Win_ID.NoviceGuideUI);
        }
    }

    public static bool IsDoNoviceGuideAction(int guideAction)
    {
        return action == guideAction;
    }

    public static bool IsDoNoviceGuideOrFuncOpen()
    {
        return action >= 0;
    }

    public static void SetGuideUI_static(Camera camera, GameObject target, string method, GameObject receiver, ArrowDir dir, bool mask, string text, bool show)
    {
        GameObject go = WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.NoviceGuideUI, false, false, show);
        NoviceGuideUI ui = go.GetComponent<NoviceGuideUI>();
        ui.target = target;
        ui.method = method;
        ui.receiver = receiver;
        ui.textLabel.text = text;
        if (target != null)
        {
            go.transform.position = target.transform.position;
        }
    }

    void OnClick()
    {
        gameObject.SetActive(false);
        if (receiver != null)
        {
            receiver.SendMessage(method, SendMessageOptions.DontRequireReceiver);
        }
    }
}
